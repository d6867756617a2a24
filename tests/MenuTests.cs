/*
 * Checks the rating prompt, the more-games icons, the quality and language settings and the gun
 * shop by laying scripts in code and reading back PlayerPrefs, GameData, Application.openedURL and
 * control states. The icon tests load their images from ListServer and expect a 64-pixel-wide
 * texture. Several tests lay a second copy of a script after the first has started, so the next
 * Step starts only the new one, showing what it restores from saved data.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void RatePromptShowsOnlyWhenAllowedAndItsClickPaysIntoTheWallet()
	{
		GameObject prompt = Obj("IncentiveRating", false);
		IncentiveRate rate = prompt.AddComponent<IncentiveRate>();
		// Without CanshowCustomPopup set to "YES" the prompt stays hidden; a second CheckRating
		// laid after setting it shows the prompt.
		Lay<CheckRating>("CheckRating", c => c.incentiveRating = prompt);
		PlayerLoop.Step();
		Assert.False(prompt.activeSelf);
		PlayerPrefs.SetString("CanshowCustomPopup", "YES");
		Lay<CheckRating>("CheckRating", c => c.incentiveRating = prompt);
		PlayerLoop.Step();
		Assert.True(prompt.activeSelf);
		// A click opens a URL, records AlreadyRated as 1, pays 1000 coins and hides the prompt.
		rate.Clicked();
		Assert.StartsWith("https://itunes.apple.com/app/", Application.openedURL);
		Assert.Equal(1, PlayerPrefs.GetInt("AlreadyRated"));
		Assert.Equal(1000, Coins);
		Assert.False(prompt.activeSelf);
	}

	/// <summary>
	/// Each slot i links to "game" + i, so the slot a click opened can be read back from openedURL.
	/// </summary>
	private static void SaveSlots(string imageUrl)
	{
		PlayerPrefs.SetString("CanshowCustomPopup", "YES");
		for (int i = 1; i <= 7; i++)
		{
			PlayerPrefs.SetString("Game" + i + "Url", "game" + i);
			PlayerPrefs.SetString("Image" + i + "Url", imageUrl);
		}
	}

	private static MoreGamesForMenu LayMenuIcon()
	{
		return Lay<MoreGamesForMenu>("MoreGames", m => { m.gameObject.AddComponent<Image>(); m.gameObject.AddComponent<Button>(); });
	}

	[Fact]
	public void MenuIconIsHiddenUnlessAllowedAndAdsAreOn()
	{
		// Visibility is checked straight after laying, with no frame stepped: hidden without the
		// permission, hidden when RemoveAds is 1, shown when it is 0.
		Assert.False(LayMenuIcon().gameObject.activeSelf);
		SaveSlots("none");
		PlayerPrefs.SetInt("RemoveAds", 1);
		Assert.False(LayMenuIcon().gameObject.activeSelf);
		PlayerPrefs.SetInt("RemoveAds", 0);
		Assert.True(LayMenuIcon().gameObject.activeSelf);
	}

	[Fact]
	public void MenuIconTurnsSlotsEvery15sDownloadsFollowsADragAndCloses()
	{
		using (ListServer server = new ListServer())
		{
			SaveSlots(server.Url + "blank.png");
			MoreGamesForMenu icon = LayMenuIcon();
			PlayerLoop.Step();
			Assert.Equal(64, icon.GetComponent<Image>().overrideSprite.texture.width);
			icon.ImageClicked();
			// Substring(4) drops "game", leaving the slot number; the rotation uses only slots 1
			// to 6.
			int slot = int.Parse(Application.openedURL.Substring(4));
			Assert.InRange(slot, 1, 6);
			// The slot holds at 14.9 s and has moved on by 15.1 s; slot % 6 + 1 wraps 6 to 1 and
			// turns 3 into 4.
			PlayerLoop.Run(14.9f);
			icon.ImageClicked();
			Assert.Equal("game" + slot, Application.openedURL);
			PlayerLoop.Run(0.2f);
			icon.ImageClicked();
			Assert.Equal("game" + (slot % 6 + 1), Application.openedURL);
			// The button stays disabled from BeginDrag to EndDrag, and Drag moves the icon to the
			// mouse x, 40.
			icon.BeginDrag();
			Assert.False(icon.GetComponent<Button>().enabled);
			Input.mousePosition = new Vector3(40f, 30f, 0f);
			icon.Drag();
			Assert.Equal(40f, icon.transform.position.x);
			icon.EndDrag();
			Assert.True(icon.GetComponent<Button>().enabled);
			icon.Cross();
			Assert.False(icon.gameObject.activeSelf);
		}
	}

	[Fact]
	public void EndIconsTakeTheirAlternateSlotWhenTheSharedCountIsEven()
	{
		using (ListServer server = new ListServer())
		{
			SaveSlots(server.Url + "blank.png");
			MoreGamesForEnd first = Lay<MoreGamesForEnd>("End1", m => { m.itemNumber = 1; m.gameObject.AddComponent<Image>(); });
			Lay<MoreGamesForEnd>("End2", m => { m.itemNumber = 2; m.gameObject.AddComponent<Image>(); });
			// Six frames let both icons load. With two icons laid, item 1 opens game4 rather than
			// game1; once a third is laid, item 3 opens game3.
			PlayerLoop.Run(0.1f);
			first.ImageClicked();
			Assert.Equal("game4", Application.openedURL);
			Assert.Equal(64, first.GetComponent<Image>().overrideSprite.texture.width);
			MoreGamesForEnd third = Lay<MoreGamesForEnd>("End3", m => { m.itemNumber = 3; m.gameObject.AddComponent<Image>(); });
			PlayerLoop.Step();
			third.ImageClicked();
			Assert.Equal("game3", Application.openedURL);
		}
	}

	[Fact]
	public void SlotLinkingToThisGameShowsAndOpensSlot7()
	{
		SaveSlots("none");
		// Slot 1 links to this game, so item 1 opens slot 7 instead, even with "no image" as its
		// image URL.
		PlayerPrefs.SetString("Game1Url", AdsIds.appId);
		PlayerPrefs.SetString("Image7Url", "no image");
		MoreGamesForEnd icon = Lay<MoreGamesForEnd>("End", m => { m.itemNumber = 1; m.gameObject.AddComponent<Image>(); });
		PlayerLoop.Step();
		icon.ImageClicked();
		Assert.Equal("game7", Application.openedURL);
	}

	[Fact]
	public void QualityChoiceIsSavedAppliedAndRestored()
	{
		Toggle[] toggles = { Obj("Low").AddComponent<Toggle>(), Obj("Medium").AddComponent<Toggle>(), Obj("High").AddComponent<Toggle>() };
		Setting setting = Lay<Setting>("Setting", s => s.graphicCheckBox = toggles);
		PlayerLoop.Step();
		Assert.True(toggles[0].isOn);
		setting.HighQuailty();
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		setting.MediumQuailty();
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		// Quality is put back to 0 before a new Setting starts, so Medium on and level 1
		// afterwards come from the saved choice.
		QualitySettings.SetQualityLevel(0);
		Lay<Setting>("Setting", s => s.graphicCheckBox = toggles);
		PlayerLoop.Step();
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(toggles, t => t.isOn));
		Assert.Equal(1, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void LanguageChoiceIsSavedMadeCurrentAndTermsFollowIt()
	{
		PlayerPrefs.SetInt("Language", 3);
		Dropdown dropdown = Obj("Dropdown").AddComponent<Dropdown>();
		Lay<LanguageDDController>("Languages", l => l.dropDown = dropdown);
		PlayerLoop.Step();
		Assert.Equal("Korean", LocalizationManager.CurrentLanguage);
		dropdown.value = 4;
		Assert.Equal(4, PlayerPrefs.GetInt("Language"));
		Assert.Equal("Jugar", ScriptLocalization.Get("Play"));
		// setlangauge works without a Step, saving 5 and switching terms to French.
		Lay<Setting>("Setting").setlangauge(5);
		Assert.Equal(5, PlayerPrefs.GetInt("Language"));
		Assert.Equal("Paramètres", ScriptLocalization.Get("Settings"));
	}

	[Fact]
	public void SetLanguageKeepsTheCurrentOneForALanguageTheSourceLacks()
	{
		// A language the source lacks leaves Japanese current and its terms in use.
		Lay<SetLanguage>("Japanese", s => s._Language = "Japanese").OnClick();
		Lay<SetLanguage>("Klingon", s => s._Language = "Klingon").OnClick();
		Assert.Equal("Japanese", LocalizationManager.CurrentLanguage);
		Assert.Equal("プレイ", ScriptLocalization.Get("Play"));
	}

	[Fact]
	public void GunShopShowsOwnedGunsAndBuysWithTheWalletsCoins()
	{
		// Gun 0 is owned from the start, so select shows; gun 1 costs 500, and buying spends all
		// 500 coins and appends 1 to the owned list.
		GameData.Instance.SetCoins(500);
		Store store = LayStore();
		PlayerLoop.Step();
		Assert.True(store.selectButton.activeSelf);
		Assert.Equal("500", store.totalCoins.text);
		store.SelectedGun(1);
		Assert.True(store.buyButton.activeSelf);
		Assert.False(store.selectButton.activeSelf);
		Assert.Equal("500", store.priceText.text);
		store.Buy();
		Assert.Equal(0, Coins);
		Assert.True(store.selectButton.activeSelf);
		Assert.Equal(new[] { 0, 1 }, GameData.Instance.GetPurchaseItemList());
		store.WatchVideo();
		Assert.True(store.WatchVideoPannel.activeSelf);
		store.SelectBtn();
		Assert.True(store.levelSelection.activeSelf);
		store.Close();
		Assert.True(store.MainControl.activeSelf);
	}

	[Fact]
	public void GunShopOpensOnTheSavedOwnedGun()
	{
		// The saved list, current gun and detail sprite are set before the Step, so Start opens on
		// gun 1 with only its item shown.
		GameData.Instance.SetPurchasedItemList(new[] { 0, 1 });
		GameData.Instance.SetCurrentGunIndex(1);
		Store store = LayStore();
		store.sprit_Detail[1] = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
		PlayerLoop.Step();
		Assert.Same(store.sprit_Detail[1], store.imageDetail.sprite);
		Assert.False(store.Items[0].activeSelf);
		Assert.True(store.Items[1].activeSelf);
		Assert.True(store.selectButton.activeSelf);
	}

	[Fact]
	public void TooFewCoinsShowsTheErrorPanelAndChangesNothing()
	{
		// 999 coins fall short for gun 2: the error panel opens while coins, the buy button and
		// the owned list stay unchanged.
		GameData.Instance.SetCoins(999);
		Store store = LayStore();
		PlayerLoop.Step();
		store.SelectedGun(2);
		store.Buy();
		Assert.True(store.errorPannel.activeSelf);
		Assert.Equal(999, Coins);
		Assert.True(store.buyButton.activeSelf);
		Assert.Equal(new[] { 0 }, GameData.Instance.GetPurchaseItemList());
		store.CancelBtn();
		Assert.False(store.errorPannel.activeSelf);
	}
}
