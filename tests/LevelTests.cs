/*
 * Checks level selection, level setup, win, loss, pause, scene loading, path walking, slow motion
 * and audio by laying scripts on GameObjects in code and stepping PlayerLoop. LaySelection,
 * LayMenuMusic and LayLevel build the shared scenes, with objects inactive wherever a script is
 * expected to turn them on. Timed outcomes use PlayerLoop.Run, whose frames are 1/60 s unscaled,
 * so Run(1.1f) is 66 frames.
 */
using BeatEmUpTemplate;
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Lays five locked level buttons with lock images, an inactive mission panel whose text shows
	/// missionObjective by zero-based level, so index 1 gives "Survive 60 s", and an inactive
	/// weapon menu for Back. The mission's levelMenu is wired after Lay returns, since the
	/// selection object exists only then.
	/// </summary>
	private static LevelSelectionController LaySelection(out MissionObjective mission)
	{
		GameObject missionPanel = Obj("MissionObjective", false);
		MissionObjective objective = missionPanel.AddComponent<MissionObjective>();
		objective.missionText = Texts(1)[0];
		objective.missionObjective = new[] { "Kill 10", "Survive 60 s", "Kill the boss", "Escape", "Kill 20" };
		LevelSelectionController selection = Lay<LevelSelectionController>("LevelSelection", l =>
		{
			l.levelButtons = new Button[5];
			l.locksImg = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				l.levelButtons[i] = Obj("Level" + i).AddComponent<Button>();
				l.levelButtons[i].interactable = false;
				l.locksImg[i] = Obj("Lock" + i);
			}
			l.missionObjective = missionPanel;
			l.weaponMenu = Obj("WeaponMenu", false);
		});
		objective.levelMenu = selection.gameObject;
		mission = objective;
		return selection;
	}

	[Fact]
	public void LevelSelectionOpensLevelsUpToUnlockLevel()
	{
		// UnlockLevel 3 opens indexes 0 to 2 and hides their locks; indexes 3 and 4 stay locked.
		PlayerPrefs.SetInt("UnlockLevel", 3);
		LevelSelectionController selection = LaySelection(out MissionObjective mission);
		PlayerLoop.Step();
		Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(selection.levelButtons, b => b.interactable));
		Assert.Equal(new[] { false, false, false, true, true }, System.Array.ConvertAll(selection.locksImg, l => l.activeSelf));
		selection.BtnBack();
		Assert.True(selection.weaponMenu.activeSelf);
		Assert.False(selection.gameObject.activeSelf);
	}

	[Fact]
	public void APickedLevelShowsItsMissionAndGoLoadsGamePlay()
	{
		LevelSelectionController selection = LaySelection(out MissionObjective mission);
		PlayerLoop.Step();
		selection.levelBtnClick(1);
		Assert.True(mission.gameObject.activeSelf);
		Assert.Equal("Survive 60 s", mission.missionText.text);
		mission.BtnBack();
		Assert.False(mission.gameObject.activeSelf);
		Assert.True(selection.gameObject.activeSelf);
		mission.BtnGO();
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	/// <summary>
	/// The MainMusic object exists so level setup can be seen removing it; the Step runs
	/// BackgroundMusic's Start, leaving the returned source playing.
	/// </summary>
	private static AudioSource LayMenuMusic()
	{
		Obj("MainMusic");
		BackgroundMusic music = Lay<BackgroundMusic>("BackgroundMusic", m => m.SoundClip = new AudioClip());
		PlayerLoop.Step();
		return music.GetComponent<AudioSource>();
	}

	/// <summary>
	/// Every dialog, scenery, boss wave and boss instruction starts inactive and only the simple
	/// waves active, so each test sees what setup switches. The fader starts fully transparent, and
	/// the Music source lets pause and resume be observed.
	/// </summary>
	private static CustomContoller LayLevel()
	{
		return Lay<CustomContoller>("CustomContoller", c =>
		{
			c.winDialog = Obj("Win", false);
			c.loseDialog = Obj("Lose", false);
			c.pauseDialog = Obj("Pause", false);
			c.level1 = Obj("Scenery1", false);
			c.level2 = Obj("Scenery2", false);
			c.level3 = Obj("Scenery3", false);
			c.level4 = Obj("Scenery4", false);
			c.level5 = Obj("Scenery5", false);
			c.Boss_waveSystem1 = Obj("Boss1", false);
			c.Boss_waveSystem2 = Obj("Boss2", false);
			c.Boss_waveSystem3 = Obj("Boss3", false);
			c.Boss_waveSystem4 = Obj("Boss4", false);
			c.Boss_waveSystem5 = Obj("Boss5", false);
			c.waveSystemSimple = Obj("Waves");
			c.instructionBoss = Obj("BossInstructions", false);
			c.fader = Obj("Fader").AddComponent<UIFader>();
			c.fader.gameObject.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
			Obj("Music").AddComponent<AudioSource>();
		});
	}

	[Fact]
	public void TheSelectedBossLevelSetsUpItsSceneryAndStopsTheMenuMusic()
	{
		AudioSource menuMusic = LayMenuMusic();
		Assert.True(menuMusic.isPlaying);
		// Level 9 is a boss level: scenery level5 (9 mod 5 = 4, counted from level1) and
		// Boss_waveSystem2 turn on, the simple waves and fog turn off, and the menu music stops
		// and its object goes.
		GlobalConstant.currentLevel = 9;
		CustomContoller level = LayLevel();
		PlayerLoop.Step();
		Assert.False(menuMusic.isPlaying);
		Assert.False(GameObject.Find("MainMusic"));
		Assert.True(level.Boss_waveSystem2.activeSelf && level.level5.activeSelf && level.instructionBoss.activeSelf);
		Assert.False(level.waveSystemSimple.activeSelf || level.level1.activeSelf || RenderSettings.fog);
	}

	[Fact]
	public void AnOrdinaryLevelKeepsItsWavesAndSceneryByLevelModFive()
	{
		// Level 12 gives 12 mod 5 = 2, so level3 with the simple waves; level 5 gives 5 mod 5 = 0,
		// so level1.
		GlobalConstant.currentLevel = 12;
		CustomContoller level = LayLevel();
		PlayerLoop.Step();
		Assert.True(level.level3.activeSelf && level.waveSystemSimple.activeSelf);
		Assert.False(level.level5.activeSelf || level.instructionBoss.activeSelf || level.Boss_waveSystem3.activeSelf);
		GlobalConstant.currentLevel = 5;
		// Fog is turned on again so the next assert shows level 5 leaving it on. The first
		// controller is still in the scene and the Step starts only the new one.
		RenderSettings.fog = true;
		level = LayLevel();
		PlayerLoop.Step();
		Assert.True(level.level1.activeSelf && RenderSettings.fog);
	}

	[Fact]
	public void AWinShowsTheWinDialogStopsTimeAndOpensTheNextLevel()
	{
		AudioSource menuMusic = LayMenuMusic();
		GlobalConstant.currentLevel = 2;
		CustomContoller level = LayLevel();
		PlayerLoop.Step();
		// Within 1.1 s the controller clears the flag, shows the win dialog, stops time and
		// restarts the menu music. For currentLevel 2 the saved UnlockLevel becomes 4, which a new
		// selection screen turns into button index 3 opening; a higher saved value is kept.
		EnemyWaveSystem.levelComplete = true;
		PlayerLoop.Run(1.1f);
		Assert.False(EnemyWaveSystem.levelComplete);
		Assert.True(level.winDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(menuMusic.isPlaying);
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockLevel"));
		LevelSelectionController selection = LaySelection(out MissionObjective mission);
		PlayerLoop.Step();
		Assert.True(selection.levelButtons[3].interactable);
	}

	[Fact]
	public void AWinNeverLowersUnlockLevel()
	{
		PlayerPrefs.SetInt("UnlockLevel", 10);
		GlobalConstant.currentLevel = 2;
		LayLevel();
		PlayerLoop.Step();
		EnemyWaveSystem.levelComplete = true;
		PlayerLoop.Run(1.1f);
		Assert.Equal(10, PlayerPrefs.GetInt("UnlockLevel"));
	}

	[Fact]
	public void ALossShowsTheLoseDialogAfterTwoSeconds()
	{
		AudioSource menuMusic = LayMenuMusic();
		CustomContoller level = LayLevel();
		PlayerLoop.Step();
		PlayerCombat.lvlfailed = true;
		// At 1.9 s the flag is consumed but the lose dialog is still hidden; 0.2 s more passes the
		// two-second mark and it shows.
		PlayerLoop.Run(1.9f);
		Assert.False(PlayerCombat.lvlfailed);
		Assert.False(level.loseDialog.activeSelf);
		Assert.True(menuMusic.isPlaying);
		PlayerLoop.Run(0.2f);
		Assert.True(level.loseDialog.activeSelf);
	}

	[Fact]
	public void PauseFadesMutesAndStopsTimeAndResumeRestartsThem()
	{
		CustomContoller level = LayLevel();
		PlayerLoop.Step();
		Image fade = level.fader.GetComponent<Image>();
		AudioSource sceneMusic = GameObject.Find("Music").GetComponent<AudioSource>();
		// Pause disables the scene music at once, then within 1.1 s shows the dialog, stops time
		// and makes the fader opaque. Resume undoes each, and the fader is transparent again
		// within 3.4 s.
		level.PauseGame();
		Assert.False(sceneMusic.enabled);
		PlayerLoop.Run(1.1f);
		Assert.True(level.pauseDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, fade.color.a);
		level.ResumeGame();
		Assert.True(sceneMusic.enabled);
		Assert.False(level.pauseDialog.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		PlayerLoop.Run(3.4f);
		Assert.Equal(0f, fade.color.a);
	}

	[Fact]
	public void EachLevelButtonLoadsItsScene()
	{
		CustomContoller level = LayLevel();
		PlayerLoop.Step();
		level.TimeOver();
		Assert.True(level.loseDialog.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// Setting loadedLevel first makes reloads visible: replay and Replay reload the current
		// index, reading 2 and then 3, moveToHome loads index 1 and the other buttons load scenes
		// by name.
		Application.loadedLevel = 2;
		level.replay(false);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		level.moveToHome();
		Assert.Equal(1, Application.loadedLevel);
		level.moveToNextLevel();
		Assert.Equal("SelectionScene", Application.loadedLevelName);
		level.NextLevel();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		level.Home();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Application.loadedLevel = 3;
		level.Replay();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void AWalkerFollowsItsPathInOrderFacingEachPointAndLoops()
	{
		// Point1 sits at z 10 and Point2 at x 10, z 10. At speed 10 from the origin the walker is
		// halfway to Point1 at 0.5 s, reaches it at 1 s, is halfway to Point2 at 1.5 s and after
		// Point2 at 2 s faces back along -x, looping.
		GameObject path = Obj("Path");
		Obj("Point1").transform.position = new Vector3(0f, 0f, 10f);
		Obj("Point2").transform.position = new Vector3(10f, 0f, 10f);
		GameObject.Find("Point1").transform.parent = path.transform;
		GameObject.Find("Point2").transform.parent = path.transform;
		CharterScript walker = Lay<CharterScript>("Walker", c => { c.speed = 10; c.pathsGiven = path; });
		PlayerLoop.Run(0.5f);
		Assert.Equal(5f, walker.transform.position.z, 0.5f);
		Assert.Equal(1f, walker.transform.forward.z, 0.01f);
		PlayerLoop.Run(1f);
		Assert.Equal(5f, walker.transform.position.x, 0.5f);
		Assert.Equal(1f, walker.transform.forward.x, 0.01f);
		PlayerLoop.Run(1f);
		Assert.Equal(-1f, walker.transform.forward.x, 0.01f);
	}

	[Fact]
	public void SlowMotionLastsItsRealTimeThenRestoresTheTimeScale()
	{
		CamSlowMotionDelay cam = Lay<CamSlowMotionDelay>("Camera");
		// Slow motion sets timeScale 0.2 at once. In 0.9 unscaled seconds game time advances only
		// 0.18 s, yet the scale is restored by 1.1 s, so the delay runs on real time.
		cam.StartSlowMotionDelay(1f);
		Assert.Equal(0.2f, Time.timeScale);
		PlayerLoop.Run(0.9f);
		Assert.Equal(0.2f, Time.timeScale);
		PlayerLoop.Run(0.2f);
		Assert.Equal(1f, Time.timeScale);
		GameSettings settings = new GameSettings { timeScale = 0.8f };
		// A GameSettings asset in Resources replaces the restored scale of 1 with its timeScale,
		// 0.8.
		Resources.assets["GameSettings"] = settings;
		cam.StartSlowMotionDelay(0.5f);
		PlayerLoop.Run(0.6f);
		Assert.Equal(0.8f, Time.timeScale);
	}

	[Fact]
	public void NamedEffectsPlayThroughTheAudioPlayerAtTheirPlaceNoSoonerThanTheirMinimumTime()
	{
		// Shot plays at most once per 0.5 s: the gun's play at Start blocks the immediate call
		// under Silent, and after Run(0.5f) the same call adds a child. Each effect is a playing
		// child of the given transform at the given position; an empty sfx name plays nothing.
		AudioItem shot = new AudioItem { name = "Shot", MinTimeBetweenCall = 0.5f, clip = new[] { new AudioClip { length = 1f } } };
		Lay<AudioPlayer>("AudioPlayer", a => a.AudioList = new[] { shot, new AudioItem { name = "Theme", loop = true, clip = new[] { new AudioClip() } } });
		PlayerLoop.Step();
		PlaySFXOnStart gun = Lay<PlaySFXOnStart>("Gun", p => { p.sfx = "Shot"; p.transform.position = new Vector3(1f, 2f, 3f); });
		PlaySFXOnStart silent = Lay<PlaySFXOnStart>("Silent", p => p.sfx = string.Empty);
		PlayerLoop.Step();
		Assert.Equal(1, gun.transform.childCount);
		Transform effect = gun.transform.GetChild(0);
		Assert.Equal(3f, effect.position.z);
		Assert.True(effect.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, silent.transform.childCount);
		GlobalAudioPlayer.PlaySFXAtPosition("Shot", new Vector3(0f, 0f, 0f), silent.transform);
		Assert.Equal(0, silent.transform.childCount);
		PlayerLoop.Run(0.5f);
		GlobalAudioPlayer.PlaySFXAtPosition("Shot", new Vector3(0f, 0f, 0f), silent.transform);
		Assert.Equal(1, silent.transform.childCount);
		GlobalAudioPlayer.PlayMusic("Theme");
		AudioSource theme = GameObject.Find("AudioPlayer").GetComponent<AudioSource>();
		Assert.True(theme.isPlaying && theme.loop);
	}

	[Fact]
	public void BackgroundMusicLoopsIn2DThroughTheSoundManager()
	{
		// The menu music loops fully 2D, spatialBlend 0, and stops through the SoundManager
		// singleton.
		AudioSource music = LayMenuMusic();
		Assert.True(music.loop && music.isPlaying);
		Assert.Equal(0f, music.spatialBlend);
		PersistentSingleton<SoundManager>.Instance.stopMusic();
		Assert.False(music.isPlaying);
	}
}
