/*
 * Drives the rewarded-video store and the ad calls in scenes laid out in code, stepping one frame
 * first so every laid script has run Start. Presses go through BtnClick by button name. Results
 * are read from the slot counter texts, coins, GameData and AdLog.calls, which lists ad requests
 * in order. Network state and ad outcome are set before the press they affect, and
 * PlayerLoop.Reset puts them back to reachable and Finished.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : SceneTest
{
	[Fact]
	public void FinishedVideosCountForTheirSlotAndPayAtTheTarget()
	{
		LayIAPManager();
		WatchVideoStore store = LayVideoStore();
		PlayerLoop.Step();
		// Each slot button counts only its own slot: one press each of watc3 and watc1 leaves
		// indexes 2 and 0 at "1", with nothing paid yet.
		store.BtnClick("watc3");
		store.BtnClick("watc1");
		Assert.Equal("1", store.watchvideoCount[0].text);
		Assert.Equal("1", store.watchvideoCount[2].text);
		Assert.Equal(0, Coins);
		// The second finished video on the watc1 slot pays 10 coins, sets that counter back to "0"
		// and shows 10 as money.
		store.BtnClick("watc1");
		Assert.Equal(10, Coins);
		Assert.Equal("0", store.watchvideoCount[0].text);
		Assert.Equal("10", store.money.text);
	}

	[Fact]
	public void ASkippedVideoPaysNothing()
	{
		LayIAPManager();
		WatchVideoStore store = LayVideoStore();
		PlayerLoop.Step();
		// A skipped result counts nothing, in the counter text or in GameData, even after two
		// presses.
		Advertisement.nextResult = ShowResult.Skipped;
		store.BtnClick("watc2");
		store.BtnClick("watc2");
		Assert.Equal("0", store.watchvideoCount[1].text);
		Assert.Equal(0, GameData.Instance.GetWatchVideo2());
	}

	[Fact]
	public void NoInternetShowsTheErrorPanelAndCountsNothing()
	{
		LayIAPManager();
		WatchVideoStore store = LayVideoStore();
		PlayerLoop.Step();
		// With no network the press opens the error panel before any ad request, so AdLog.calls
		// stays empty.
		Application.internetReachability = NetworkReachability.NotReachable;
		store.BtnClick("watc4");
		Assert.True(store.erroPanel.activeSelf);
		Assert.Equal(0, GameData.Instance.GetWatchVideo4());
		Assert.Empty(AdLog.calls);
		store.BtnClick("btnErrorOk");
		Assert.False(store.erroPanel.activeSelf);
	}

	[Fact]
	public void VideoStorePanelStopsTimeAndCancelReturnsWhereItCameFrom()
	{
		LayIAPManager();
		WatchVideoStore store = LayVideoStore();
		PlayerLoop.Step();
		store.BtnClick("BtnWatchVideoPannel");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(store.videoStore.activeSelf);
		Assert.False(store.mainPannel.activeSelf);
		store.BtnClick("btnCancel");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(store.mainPannel.activeSelf);
		GlobalConstant.isGunStor = true;
		store.BtnClick("btnCancel");
		Assert.True(store.gunStore.activeSelf);
	}

	[Fact]
	public void EveryShowAdsCallReachesItsNetwork()
	{
		LayIAPManager();
		WatchVideoStore store = LayVideoStore();
		// The key is set before Lovin is laid so that its Start, run by the next Step, logs it as
		// the first AdLog entry.
		Lovin.sdkKey = "key";
		Lay<Lovin>("Lovin");
		ShowAds ads = Lay<ShowAds>("Ads", a => { a.simple = Obj("Simple"); a.rewarded = Obj("Rewarded"); });
		PlayerLoop.Step();
		ads.ChartBoost();
		ads.ChartBoostMMEnd();
		ads.ChartBoostGLEnd();
		ads.ChartBoostStatic();
		// The repeated ChartBoostStatic call adds no second Static entry, and the Vungle calls add
		// no entry and leave both panels off.
		ads.ChartBoostStatic();
		ads.AdMobBanner();
		Assert.True(AdMob.bannerShown);
		ads.HideAdMobBanner();
		ads.AdMobBanner();
		ads.DestroyAdMobBanner();
		Assert.False(AdMob.bannerShown);
		ads.AdMobInterstitial();
		ads.ShowAppLovin();
		ads.ShowAppLovinBanner();
		ads.HideAppLovinBanner();
		ads.DestroyAppLovinBanner();
		ads.ShowVungle();
		Assert.False(ads.simple.activeSelf || ads.rewarded.activeSelf);
		ads.EnableRewarded();
		ads.EnableSimple();
		ads.VungleRewarded();
		Assert.False(ads.simple.activeSelf || ads.rewarded.activeSelf);
		ads.ShowUnity();
		Assert.True(ads.simple.activeSelf);
		ads.ShowUnityRewardedAd();
		ads.ShowRewardedAd();
		Assert.Equal(10, Coins);
		Assert.Equal(new[]
		{
			"AppLovin.InitializeSdk key", "Chartboost.showInterstitial MainMenuStart", "Chartboost.showInterstitial MainMenuEnd",
			"Chartboost.showInterstitial GameLoopEnd", "Chartboost.showInterstitial Static", "AdMob.RequestBanner", "AdMob.HideBanner",
			"AdMob.RequestBanner", "AdMob.DestroyBanner", "AdMob.ShowInterstitial", "AppLovin.ShowInterstitial", "AppLovin.ShowAd -10000 -50000",
			"AppLovin.HideAd", "Advertisement.Show", "Advertisement.Show rewardedVideo", "Advertisement.Show rewardedVideo"
		}, AdLog.calls);
	}

	[Fact]
	public void AppLovinRewardedAdPaysTheCurrentSlotThroughLovinAndMutesWhileShowing()
	{
		LayIAPManager();
		WatchVideoStore store = LayVideoStore();
		Lovin lovin = Lay<Lovin>("Lovin");
		ShowAds ads = Lay<ShowAds>("Ads", a => { a.simple = Obj("Simple"); a.rewarded = Obj("Rewarded"); });
		PlayerLoop.Step();
		GlobalConstant.watchVideo = 2;
		ads.ShowAppLovinRewarded();
		Assert.Equal("1", store.watchvideoCount[1].text);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(AppLovin.IsIncentInterstitialReady());
		// Events reach Lovin by SendMessage: display mutes the listener, hide restores volume 1
		// and leaves adShowing set.
		lovin.gameObject.SendMessage("onAppLovinEventReceived", "DISPLAYEDINTER");
		Assert.Equal(0f, AudioListener.volume);
		lovin.gameObject.SendMessage("onAppLovinEventReceived", "HIDDENINTER");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(AppController.adShowing);
		ads.ShowAppLovinRewarded();
		lovin.gameObject.SendMessage("onAppLovinEventReceived", "LOADFAILED");
		Assert.True(AppLovin.IsIncentInterstitialReady());
	}
}
