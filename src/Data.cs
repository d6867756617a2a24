/*
 * Holds static handlers for purchase and reward results, and its object persists across scene
 * loads. Coins are added through GameData. Removing ads saves a flag and destroys the AdMob
 * banner. A rewarded-ad result is routed by GlobalConstant.watchVideo to the matching
 * WatchVideoStore success method.
 */
using UnityEngine;

public class Data : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    public static void CoinsAddition(int coins)
    {
        GameData.Instance.SetCoins(GameData.Instance.GetCoins() + coins);
        Debug.Log(coins + " Coins Added");

    }
    public static void UnlockAllPurchased()
    {
        // Unlock-all applies the remove-ads effect here.
        RemoveAdsPurchased();

        Debug.Log("Unlock All Purchased");
    }

    public static void RemoveAdsPurchased()
    {
        // The saved value 1 under RemoveAds records the purchase across sessions.
        PlayerPrefs.SetInt("RemoveAds", 1);
        PlayerPrefs.Save();
        AdMob.DestroyBanner();
        Debug.Log("Remove Ads Purchased");

    }

    public static void RewardedAdWatched()
    {
        Debug.Log("Reward Received");
        WatchVideoStore watch = FindObjectOfType<WatchVideoStore>();
        // Values other than 1 to 4 grant nothing.
        switch (GlobalConstant.watchVideo)
        {
            case 1:
                watch.Watch1Success();
                break;
            case 2:
                watch.Watch2Success();
                break;
            case 3:
                watch.Watch3Success();
                break;
            case 4:
                watch.Watch4Success();
                break;
                
        }
    }
    void Update()
    {

    }
}
