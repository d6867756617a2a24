/*
 * Ad buttons for several networks. Start pre-caches Chartboost interstitials at four locations.
 * Each Chartboost show method displays a cached ad, or, if none is cached, requests one for a
 * later call. AdMob and AppLovin methods show ads only when the SDK reports one ready, and also
 * hide banners. Most show methods first deactivate the simple and rewarded objects. Unity Ads
 * rewarded video reports through HandleShowResult, which grants the reward through
 * Data.RewardedAdWatched when the ad finishes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ShowAds : MonoBehaviour {
    public GameObject simple, rewarded;
	// Use this for initialization
	void Start () {


        // Only locations without a cached ad are requested; any still missing are requested again
        // by the matching show method.
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenuEnd))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenuEnd);
        }
       
        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenuStart))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenuStart);
            Debug.Log("Cache ChartBoost MM Start");
        }

        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Static))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Static);
        }

        if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ChartBoostMMEnd()
    {
        // With nothing cached, this press shows no ad but starts caching one, so a later press can
        // show it.
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenuEnd))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenuEnd);
        }
        else
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenuEnd);
        }
    }
    public void ChartBoostGLEnd()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
        else
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        }
    }


    public void ChartBoostStatic()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Static))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Static);
        }
        else
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Static);
        }
    }
    public void ChartBoost()
    {
        Debug.Log("ChartBoost MainMenuStart");
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenuStart))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenuStart);
            Debug.Log("ChartBoost Shown MainMenuStart");
        }
        else
        {
            Debug.Log("ChartBoost not available MainMenuStart");
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenuStart);
        }
    }

    public void AdMobBanner()
    {
            AdMob.RequestBanner();
    }
    public void AdMobInterstitial()
    {

        // Nothing is shown when no interstitial is ready, and no load is requested here.
        if (AdMob.IsInterstitialReady())
        {
            AdMob.ShowInterstitial();
        }
    }
    public void HideAdMobBanner()
    {
        AdMob.HideBanner();
    }
    public void DestroyAdMobBanner()
    {
        AdMob.DestroyBanner();
    }
    public void ShowAppLovin()
    {
		if (AppLovin.HasPreloadedInterstitial())
          	  AppLovin.ShowInterstitial();
    }

    public void ShowVungle()
    {
        rewarded.SetActive(false);
        simple.SetActive(false);
    }
    public void ShowAppLovinRewarded()
    {
			rewarded.SetActive(false);
			simple.SetActive(false);
			// If no rewarded ad is ready, both objects stay hidden and nothing is shown.
			if (AppLovin.IsIncentInterstitialReady())
			{
				AppLovin.ShowRewardedInterstitial();
			}
    }

    public void ShowAppLovinBanner()
    {
        
        AppLovin.ShowAd(-10000, -50000);
    }

    public void HideAppLovinBanner()
    {
        AppLovin.HideAd();
    }

    public void DestroyAppLovinBanner()
    {
    }

    public void ShowUnity()
    {
        rewarded.SetActive(false);
        simple.SetActive(false);
        // simple is switched back on only when an ad is actually shown.
        if (Advertisement.IsReady())
        {
            simple.SetActive(true);
            Advertisement.Show();
        }
    }

    public void VungleRewarded()
    {
        rewarded.SetActive(false);
        simple.SetActive(false);
    }

    /// <summary>
    /// Lets other code re-enable the rewarded object after a show method has hidden it.
    /// </summary>
    public void EnableRewarded()
    {
        rewarded.SetActive(true);
    }

    public void EnableSimple()
    {
        simple.SetActive(true);
    }
    public void ShowUnityRewardedAd()
    {
        rewarded.SetActive(false);
        simple.SetActive(false);
		
		if (Advertisement.IsReady("rewardedVideo"))
        {
            // The callback is what links completion to the reward; Advertisement.Show without
            // options, as in ShowUnity, grants nothing.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }
    public void ShowRewardedAd()
    {

		// Tries Unity Ads first and falls back to AppLovin. AppLovin rewards arrive through
		// Lovin's event handler rather than HandleShowResult. Unlike ShowUnityRewardedAd, this
		// leaves both objects as they are.
		if (Advertisement.IsReady("rewardedVideo"))
        {
			
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else if (AppLovin.IsIncentInterstitialReady())
        {
            AppLovin.ShowRewardedInterstitial();

        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished ad grants the reward; a skipped or failed ad is only logged.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Data.RewardedAdWatched();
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
