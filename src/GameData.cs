using UnityEngine;

/// <summary>
/// Instance is built with new rather than AddComponent, so it is attached to no GameObject. The
/// methods only read and write PlayerPrefs.
/// </summary>
public class GameData : MonoBehaviour
{
	private static GameData instance;

	private GameData ()
	{

	}

	public static GameData Instance {
		get {
			if (instance == null) {
				instance = new GameData ();
			}
			return instance;
		}
	}

	public int GetCoins ()
	{
		// Stored under "coins"; the shop, the video store, purchases and the rating reward share it.
		int score = PlayerPrefs.GetInt ("coins", 0);	
		return score;
	}

	public void SetCoins (int coins)
	{
		PlayerPrefs.SetInt ("coins", coins);
	}

	public int GetPlayer ()
	{
		int s = PlayerPrefs.GetInt ("Player", 0);
		return s;
	}
	public int GetCurrentGunIndex ()
	{
		int s = PlayerPrefs.GetInt ("currentGun", 0);
		return s;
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
		// Returns -1 when nothing is saved, while the other getters default to 0.
		int v = PlayerPrefs.GetInt ("Guns", -1);

		return v;
	}

	public void SetGuns (int GunIndex)
	{
		PlayerPrefs.SetInt ("Guns", GunIndex);
	}


	/// <summary>
	/// Clears coins, guns, the purchased list and ammo. Player, currentGun, purchaseItem and the
	/// settings keys are kept.
	/// </summary>
	public void DeleteData ()
	{
		PlayerPrefs.DeleteKey ("coins");
		PlayerPrefs.DeleteKey ("Guns");
		PlayerPrefs.DeleteKey ("PurchasedItem");
		PlayerPrefs.DeleteKey ("Ammo");
	}

	public int GetPurchasedPlayer ()
	{
		// "purchaseItem" is a separate key from the "PurchasedItem" array, and DeleteData does not
		// clear it.
		int v = PlayerPrefs.GetInt ("purchaseItem", 0);
		return v;
	}

	public void SetPurchasedPlayer (int itemId)
	{
		PlayerPrefs.SetInt ("purchaseItem", itemId);
	}

	public int[] GetPurchaseItemList ()
	{
		int[] v = PlayerPrefsX.GetIntArray ("PurchasedItem", 0, 1);
		return v;
	}

	public void SetPurchasedItemList (int[] items)
	{
		PlayerPrefsX.SetIntArray ("PurchasedItem", items);
	}

	public int getAmmo ()
	{
		int a = PlayerPrefs.GetInt ("Ammo", 0);
		return a;
	}

	public void SetAmmo (int ammo)
	{
		PlayerPrefs.SetInt ("Ammo", ammo);
	}

	public int GetWatchVideo1 ()
	{
		int val = PlayerPrefs.GetInt("GetWatchVideo1", 0);
		return val;
	}
	public int GetWatchVideo2 ()
	{
		int val = PlayerPrefs.GetInt("GetWatchVideo2", 0);
		return val;
	}
	public int GetWatchVideo3 ()
	{
		int val = PlayerPrefs.GetInt("GetWatchVideo3", 0);
		return val;
	}
	public int GetWatchVideo4 ()
	{
		int val = PlayerPrefs.GetInt("GetWatchVideo4", 0);
		return val;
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
		// The key is "isFirstTimeRun". Renaming it would lose the saved state.
		int val = PlayerPrefs.GetInt("isFirstTimeRun", 0);
		return val;
	}
	public void SetFirstTimeRun (int value)
	{
		PlayerPrefs.SetInt("isFirstTimeRun", value);
	}

	public int GetToutial()
	{
		// Stored under "Toturial" exactly. Renaming the key would reset saved progress.
		int val = PlayerPrefs.GetInt("Toturial", 0);
		return val;
	}
	public void SetToutial(int num)
	{
		PlayerPrefs.SetInt("Toturial", num);
	}

	public int GetGraphicLevel()
	{
		int val = PlayerPrefs.GetInt("GraphicSetting", 0);
		return val;
	}
	public void SetGraphicLevel(int num)
	{
		PlayerPrefs.SetInt("GraphicSetting", num);
	}
}
