// Stand-in for the AppLovin SDK's Unity plug-in: preloads and loads make an ad ready, showing one
// uses it up, and its events reach the listener object's onAppLovinEventReceived by SendMessage.
using UnityEngine;

public static class AppLovin
{
	public static string sdkKey;

	private static string listener;

	private static bool interstitialReady;

	private static bool rewardedReady;

	public static void SetSdkKey(string key)
	{
		sdkKey = key;
	}

	public static void InitializeSdk()
	{
		AdLog.Add("AppLovin.InitializeSdk " + sdkKey);
	}

	public static void SetUnityAdListener(string gameObjectName)
	{
		listener = gameObjectName;
	}

	public static void PreloadInterstitial()
	{
		interstitialReady = true;
	}

	public static bool HasPreloadedInterstitial()
	{
		return interstitialReady;
	}

	public static void ShowInterstitial()
	{
		interstitialReady = false;
		AdLog.Add("AppLovin.ShowInterstitial");
		Send("DISPLAYEDINTER");
		Send("HIDDENINTER");
	}

	public static void LoadRewardedInterstitial()
	{
		rewardedReady = true;
	}

	public static bool IsIncentInterstitialReady()
	{
		return rewardedReady;
	}

	/// <summary>
	/// A watched rewarded ad: it begins, its reward (one coin) is approved, and it stops.
	/// </summary>
	public static void ShowRewardedInterstitial()
	{
		rewardedReady = false;
		AdLog.Add("AppLovin.ShowRewardedInterstitial");
		Send("VIDEOBEGAN");
		Send("REWARDAPPROVEDINFO|1|coins");
		Send("VIDEOSTOPPED");
	}

	public static void ShowAd(float x, float y)
	{
		AdLog.Add("AppLovin.ShowAd " + x + " " + y);
	}

	public static void HideAd()
	{
		AdLog.Add("AppLovin.HideAd");
	}

	private static void Send(string ev)
	{
		GameObject target = listener == null ? null : GameObject.Find(listener);
		if (target)
		{
			target.SendMessage("onAppLovinEventReceived", ev);
		}
	}

	internal static void Reset()
	{
		sdkKey = listener = null;
		interstitialReady = rewardedReady = false;
	}
}
