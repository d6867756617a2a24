/*
 * Checks the splash scene: the timed switch to scene one with kept objects surviving it, and the
 * fetch of the popup and rating lists from a local file server into PlayerPrefs, including that a
 * failed request leaves saved values alone.
 */
using UnityEngine;
using Xunit;

public class SplashTests : SceneTest
{
	[Fact]
	public void SplashLoadsSceneOneAfterItsTimeKeepingKeptObjects()
	{
		Lay<SceneSwitch>("SceneSwitch", s => { s.time = 3; s.scene = 1; });
		Lay<Data>("Data");
		Obj("SplashLogo");
		// 2.9 of the 3 seconds leaves scene 0 loaded; 0.2 more passes 3.0 and loads scene 1.
		PlayerLoop.Run(2.9f);
		Assert.Equal(0, Application.loadedLevel);
		PlayerLoop.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(GameObject.Find("Data"));
		Assert.False(GameObject.Find("SplashLogo"));
	}

	[Fact]
	public void SplashListIsFetchedAndSaved()
	{
		using (ListServer server = new ListServer())
		{
			// The static URL is set before Lay wakes the script.
			GetSplashLink.mainServerUrl = server.Url + "splash.xml";
			Lay<GetSplashLink>("GetSplashLink");
			PlayerLoop.Run(0.1f);
		}
		Assert.Equal("YES", PlayerPrefs.GetString("CanshowCustomPopup"));
		Assert.Equal(AdsIds.appId, PlayerPrefs.GetString("Game3Url"));
		Assert.EndsWith("game7", PlayerPrefs.GetString("Game7Url"));
		Assert.EndsWith("/blank.png", PlayerPrefs.GetString("Image7Url"));
	}

	[Fact]
	public void RequestErrorKeepsTheSavedValues()
	{
		PlayerPrefs.SetString("CanshowCustomPopup", "NO");
		PlayerPrefs.SetString("Game1Url", "saved");
		string stopped;
		// The server is closed right away, so its URL points at a port with no listener and the
		// request fails.
		using (ListServer server = new ListServer())
		{
			stopped = server.Url;
		}
		GetSplashLink.mainServerUrl = stopped + "splash.xml";
		Lay<GetSplashLink>("GetSplashLink");
		PlayerLoop.Run(0.1f);
		Assert.Equal("NO", PlayerPrefs.GetString("CanshowCustomPopup"));
		Assert.Equal("saved", PlayerPrefs.GetString("Game1Url"));
	}

	[Fact]
	public void RatingFlagIsSaved()
	{
		using (ListServer server = new ListServer())
		{
			Lay<Rating>("Rating", r => r.serverUrl = server.Url + "rating.xml");
			PlayerLoop.Run(0.1f);
		}
		Assert.Equal("YES", PlayerPrefs.GetString("CanRate"));
	}
}
