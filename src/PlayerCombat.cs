using UnityEngine;

/// <summary>
/// The player's fighting; lvlfailed is set when the player dies, and the level controller clears it.
/// </summary>
public class PlayerCombat : MonoBehaviour
{
	public static bool lvlfailed;
}
