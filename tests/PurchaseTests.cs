using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests : SceneTest
{
	[Fact]
	public void PurchasesReachTheBillingStandInWhichAnswersUnpaid()
	{
		LayIAPManager();
		WatchVideoStore videoStore = LayVideoStore();
		InAppPurchased pack = Lay<InAppPurchased>("Pack", p => p.inappNumber = 1);
		InAppPurchased allCharacters = Lay<InAppPurchased>("AllCharacters", p => p.inappNumber = 5);
		// One frame lets the laid scripts start before any click.
		PlayerLoop.Step();
		pack.Clicked();
		Assert.Equal("p1", UnityPurchasing.lastPurchase);
		allCharacters.Clicked();
		Assert.Equal("p2", UnityPurchasing.lastPurchase);
		videoStore.InAppBuutonClick(3);
		Assert.Equal("p3", UnityPurchasing.lastPurchase);
		Assert.Equal(0, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
	}

	[Fact]
	public void APaidCoinPackAddsItsCoinsToTheWalletShown()
	{
		LayIAPManager();
		WatchVideoStore videoStore = LayVideoStore();
		PlayerLoop.Step();
		UnityPurchasing.MarkNextPurchasePaid();
		// The 300 expected is the fixture's third pack, so this index counts from zero.
		videoStore.InAppBuutonClick(2);
		PlayerLoop.Step();
		Assert.Equal(300, Coins);
		Assert.Equal("300", videoStore.money.text);
	}

	[Fact]
	public void APaidUnlockAllRemovesAds()
	{
		Store store = LayStore();
		PlayerLoop.Step();
		// A banner is requested so the paid unlock has one to hide.
		AdMob.RequestBanner();
		UnityPurchasing.MarkNextPurchasePaid();
		store.UnlockAll();
		Assert.Equal("p6", UnityPurchasing.lastPurchase);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Assert.False(AdMob.bannerShown);
		Assert.Equal(0, Coins);
	}
}
