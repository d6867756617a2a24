/*
 * Keeps persistent player state in PlayerPrefs: coins, selected player and gun, owned guns,
 * purchased items, ammo, four watch-video counters, first-run, tutorial and graphics settings.
 * Each getter reads its key and falls back to a default when the key is absent. Each setter writes
 * its key without calling PlayerPrefs.Save, so the value is written to disk only when Save is
 * called elsewhere or when Unity saves on quit. Instance creates one object on first access and
 * reuses it after that. The class holds no data of its own, so all state lives in PlayerPrefs.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
	private static GameData instance;

	private GameData ()
	{

	}

	public static GameData Instance {
		get {
			if (instance == null) {
				// The object is created with new rather than AddComponent, so it is attached to no
				// GameObject; its methods only read and write PlayerPrefs.
				instance = new GameData ();
			}
			return instance;
		}
	}

	public int GetCoins ()
	{
		// Stored under "coins"; the shop, the video store, purchases and the rating reward share it.
		return PlayerPrefs.GetInt ("coins", 0);
	}

	public void SetCoins (int coins)
	{
		PlayerPrefs.SetInt ("coins", coins);
	}

	public int GetPlayer ()
	{
		return PlayerPrefs.GetInt ("Player", 0);
	}
	public int GetCurrentGunIndex ()
	{
		return PlayerPrefs.GetInt ("currentGun", 0);
	}
	public void SetCurrentGunIndex (int gunIdex)
	{
		PlayerPrefs.SetInt ("currentGun", gunIdex);
	}

	public void SetPlayer (int playerIndex)
	{
		PlayerPrefs.SetInt ("Player", playerIndex);
	}


	public int GetGuns ()
	{
		// Defaults to -1 rather than 0 when the key has never been written.
		return PlayerPrefs.GetInt ("Guns", -1);
	}

	public void SetGuns (int GunIndex)
	{
		PlayerPrefs.SetInt ("Guns", GunIndex);
	}


	public void DeleteData ()
	{
		PlayerPrefs.DeleteKey ("coins");
		PlayerPrefs.DeleteKey ("Guns");
		// This removes the array key used by SetPurchasedItemList. The separate "purchaseItem" int
		// used by SetPurchasedPlayer, and the player, gun, video and setting keys, are left in
		// place.
		PlayerPrefs.DeleteKey ("PurchasedItem");
		PlayerPrefs.DeleteKey ("Ammo");
	}

	public int GetPurchasedPlayer ()
	{
		return PlayerPrefs.GetInt ("purchaseItem", 0);
	}

	public void SetPurchasedPlayer (int itemId)
	{
		PlayerPrefs.SetInt ("purchaseItem", itemId);
	}

	public int[] GetPurchaseItemList ()
	{
		return PlayerPrefsX.GetIntArray ("PurchasedItem", 0, 1);
	}

	public void SetPurchasedItemList (int[] items)
	{
		PlayerPrefsX.SetIntArray ("PurchasedItem", items);
	}

	public int getAmmo ()
	{
		return PlayerPrefs.GetInt ("Ammo", 0);
	}

	public void SetAmmo (int ammo)
	{
		PlayerPrefs.SetInt ("Ammo", ammo);
	}

	/// <summary>
	/// Each of the four watch-video counters has its own key, and each defaults to 0.
	/// </summary>
	public int GetWatchVideo1 ()
	{
		return PlayerPrefs.GetInt("GetWatchVideo1", 0);
	}
	public int GetWatchVideo2 ()
	{
		return PlayerPrefs.GetInt("GetWatchVideo2", 0);
	}
	public int GetWatchVideo3 ()
	{
		return PlayerPrefs.GetInt("GetWatchVideo3", 0);
	}
	public int GetWatchVideo4 ()
	{
		return PlayerPrefs.GetInt("GetWatchVideo4", 0);
	}
	public void SetWatchVideo1 (int value)
	{
		PlayerPrefs.SetInt("GetWatchVideo1", value);
	}
	public void SetWatchVideo2 (int value)
	{
		PlayerPrefs.SetInt("GetWatchVideo2", value);
	}
	public void SetWatchVideo3 (int value)
	{
		PlayerPrefs.SetInt("GetWatchVideo3", value);
	}
	public void SetWatchVideo4 (int value)
	{
		PlayerPrefs.SetInt("GetWatchVideo4", value);
	}
	public int GetFirestTimeRun ()
	{
		return PlayerPrefs.GetInt("isFirstTimeRun", 0);
	}
	public void SetFirstTimeRun (int value)
	{
		PlayerPrefs.SetInt("isFirstTimeRun", value);
	}

	public int GetToutial()
	{
		return PlayerPrefs.GetInt("Toturial", 0);
	}
	public void SetToutial(int num)
	{
		PlayerPrefs.SetInt("Toturial", num);
	}

	public int GetGraphicLevel()
	{
		return PlayerPrefs.GetInt("GraphicSetting", 0);
	}
	public void SetGraphicLevel(int num)
	{
		PlayerPrefs.SetInt("GraphicSetting", num);
	}
}
