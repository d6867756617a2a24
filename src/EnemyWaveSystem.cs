using UnityEngine;

/// <summary>
/// The enemy waves; levelComplete is set when the last wave is beaten, and the level controller
/// clears it.
/// </summary>
public class EnemyWaveSystem : MonoBehaviour
{
	public static bool levelComplete;
}
