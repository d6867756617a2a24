using UnityEngine;

/// <summary>
/// Game-wide settings, loaded from Resources as "GameSettings".
/// </summary>
public class GameSettings : ScriptableObject
{
	public float timeScale = 1f;
}
