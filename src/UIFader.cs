using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the full-screen Image on its object: FadeOut covers the screen, FadeIn uncovers it. The
/// delay and duration are real time, so a paused game still fades.
/// </summary>
public class UIFader : MonoBehaviour
{
	public enum FADE
	{
		FadeIn,
		FadeOut
	}

	public void Fade(FADE fadeType, float duration, float delay)
	{
		StopAllCoroutines();
		StartCoroutine(FadeRoutine(fadeType == FADE.FadeOut ? 1f : 0f, duration, delay));
	}

	private IEnumerator FadeRoutine(float targetAlpha, float duration, float delay)
	{
		Image image = GetComponent<Image>();
		float startTime = Time.realtimeSinceStartup + delay;
		while (Time.realtimeSinceStartup < startTime)
		{
			yield return null;
		}
		float startAlpha = image.color.a;
		float progress = 0f;
		while (progress < 1f)
		{
			progress = Math.Min(1f, (Time.realtimeSinceStartup - startTime) / duration);
			image.color = new Color(image.color.r, image.color.g, image.color.b, startAlpha + (targetAlpha - startAlpha) * progress);
			yield return null;
		}
	}
}
