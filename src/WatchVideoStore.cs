/*
 * Runs the screen where watching ads or buying packs earns coins. Four ad tiers each keep a watch
 * count in GameData and pay reward[i] coins when that count reaches numberOfvideo[i], then restart
 * at 0. BtnClick routes the panel buttons: a watch button stores its tier in
 * GlobalConstant.watchVideo and shows a rewarded ad from Unity Ads or else AppLovin, and the coin
 * packs go through MyIAPManager.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class WatchVideoStore : MonoBehaviour
{
	public int[] numberOfvideo;

	/// <summary>
	/// Needs at least eight entries: 0 to 3 pay the ad tiers and 4 to 7 are the coin amounts of the
	/// in-app packs, and Start writes one rewardText label per entry.
	/// </summary>
	public int[] reward;

	public Text[] watchvideoCount;

	public Text[] TotalWatchVideoText;

	public Text[] rewardText;

	public Text money;

	public GameObject videoStore;

	public GameObject mainPannel;

	public GameObject erroPanel;

	public GameObject gunStore;

	private MyIAPManager inAppScript;

	private void Start()
	{
		// Labels show each tier's saved count next to its target numberOfvideo[i], so indexes 0 to
		// 3 have to exist in all four arrays.
		watchvideoCount[0].text = GameData.Instance.GetWatchVideo1() + string.Empty;
		watchvideoCount[1].text = GameData.Instance.GetWatchVideo2() + string.Empty;
		watchvideoCount[2].text = GameData.Instance.GetWatchVideo3() + string.Empty;
		watchvideoCount[3].text = GameData.Instance.GetWatchVideo4() + string.Empty;
		money.text = GameData.Instance.GetCoins() + string.Empty;
		TotalWatchVideoText[0].text = numberOfvideo[0] + string.Empty;
		TotalWatchVideoText[1].text = numberOfvideo[1] + string.Empty;
		TotalWatchVideoText[2].text = numberOfvideo[2] + string.Empty;
		TotalWatchVideoText[3].text = numberOfvideo[3] + string.Empty;
		for (int i = 0; i <= reward.Length - 1; i++)
		{
			rewardText[i].text = "$" + reward[i] + string.Empty;
			GlobalConstant.isGunStor = false;
		}
		inAppScript = GameObject.Find("MyIAPManager").GetComponent<MyIAPManager>();
	}

	private void Update()
	{
		money.text = GameData.Instance.GetCoins() + string.Empty;
	}

	public void Watch1Success()
	{
		GameData.Instance.SetWatchVideo1(GameData.Instance.GetWatchVideo1() + 1);
		// With numberOfvideo[0] = 3 and reward[0] = 100, the third call pays 100 coins and stores
		// 0, so the label reads 0.
		if (GameData.Instance.GetWatchVideo1() == numberOfvideo[0])
		{
			GameData.Instance.SetCoins(GameData.Instance.GetCoins() + reward[0]);
			GameData.Instance.SetWatchVideo1(0);
		}
		watchvideoCount[0].text = GameData.Instance.GetWatchVideo1() + string.Empty;
		money.text = GameData.Instance.GetCoins() + string.Empty;
	}

	public void Watch2Success()
	{
		GameData.Instance.SetWatchVideo2(GameData.Instance.GetWatchVideo2() + 1);
		if (GameData.Instance.GetWatchVideo2() == numberOfvideo[1])
		{
			GameData.Instance.SetCoins(GameData.Instance.GetCoins() + reward[1]);
			GameData.Instance.SetWatchVideo2(0);
		}
		watchvideoCount[1].text = GameData.Instance.GetWatchVideo2() + string.Empty;
		money.text = GameData.Instance.GetCoins() + string.Empty;
	}

	public void Watch3Success()
	{
		GameData.Instance.SetWatchVideo3(GameData.Instance.GetWatchVideo3() + 1);
		if (GameData.Instance.GetWatchVideo3() == numberOfvideo[2])
		{
			GameData.Instance.SetCoins(GameData.Instance.GetCoins() + reward[2]);
			GameData.Instance.SetWatchVideo3(0);
		}
		watchvideoCount[2].text = GameData.Instance.GetWatchVideo3() + string.Empty;
		money.text = GameData.Instance.GetCoins() + string.Empty;
	}

	public void Watch4Success()
	{
		GameData.Instance.SetWatchVideo4(GameData.Instance.GetWatchVideo4() + 1);
		if (GameData.Instance.GetWatchVideo4() == numberOfvideo[3])
		{
			GameData.Instance.SetCoins(GameData.Instance.GetCoins() + reward[3]);
			GameData.Instance.SetWatchVideo4(0);
		}
		watchvideoCount[3].text = GameData.Instance.GetWatchVideo4() + string.Empty;
		money.text = GameData.Instance.GetCoins() + string.Empty;
	}

	public void BtnClick(string name)
	{
		switch (name)
		{
		case "watc1":
			// When offline, the error panel opens and break leaves the switch before any ad is
			// requested.
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				erroPanel.SetActive(true);
				break;
			}
			GlobalConstant.watchVideo = 1;
			ShowRewardedAd();
			break;
		case "watc2":
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				erroPanel.SetActive(true);
				break;
			}
			GlobalConstant.watchVideo = 2;
			ShowRewardedAd();
			break;
		case "watc3":
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				erroPanel.SetActive(true);
				break;
			}
			GlobalConstant.watchVideo = 3;
			ShowRewardedAd();
			break;
		case "watc4":
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				erroPanel.SetActive(true);
				break;
			}
			GlobalConstant.watchVideo = 4;
			ShowRewardedAd();
			break;
		case "BtnWatchVideoPannel":
			// Opening the video store pauses play with timeScale 0 and isPause; btnCancel undoes
			// both only on the main-panel path.
			Time.timeScale = 0f;
			GlobalConstant.isPause = true;
			videoStore.SetActive(true);
			mainPannel.SetActive(false);
			money.text = GameData.Instance.GetCoins() + string.Empty;
			break;
		case "btnCancel":
			// isGunStor, set by the gun store's WatchVideo, sends Cancel back to the gun store and
			// leaves timeScale unchanged.
			if (GlobalConstant.isGunStor)
			{
				GlobalConstant.isGunStor = false;
				videoStore.SetActive(false);
				gunStore.SetActive(true);
			}
			else
			{
				GlobalConstant.isPause = false;
				Time.timeScale = 1f;
				videoStore.SetActive(false);
				mainPannel.SetActive(true);
			}
			break;
		case "btnErrorOk":
			erroPanel.SetActive(false);
			break;
		}
	}

	public void InAppBuutonClick(int id)
	{
		// Pack ids 0 to 3 map to reward[4] through reward[7]: id 2 buys purchaseIDController[2]
		// for reward[6] coins. Any other id does nothing.
		switch (id)
		{
		case 0:
			InApp(id, reward[4]);
			break;
		case 1:
			InApp(id, reward[5]);
			break;
		case 2:
			InApp(id, reward[6]);
			break;
		case 3:
			InApp(id, reward[7]);
			break;
		}
	}

	public void InApp(int id, int coins)
	{
		inAppScript.BuyProductID(MyIAPManager.purchaseIDController[id].purchaseID, coins);
	}

	public void ShowRewardedAd()
	{
		// Unity Ads is tried first and AppLovin only when it is not ready; if neither is ready,
		// nothing is shown.
		if (Advertisement.IsReady("rewardedVideo"))
		{
			// Only the Unity Ads path registers HandleShowResult as its callback.
			ShowOptions options = new ShowOptions
			{
				resultCallback = HandleShowResult
			};
			Advertisement.Show("rewardedVideo", options);
		}
		else if (AppLovin.IsIncentInterstitialReady())
		{
			AppLovin.ShowRewardedInterstitial();
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			// Only a finished ad reaches Data.RewardedAdWatched; skipped or failed ones just log.
			Data.RewardedAdWatched();
			Debug.Log("The ad was successfully shown.");
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}
}
