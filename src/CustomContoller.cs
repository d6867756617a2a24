/*
 * Drives a gameplay scene: Awake stops other music and resets time, Start turns on the environment
 * and wave system chosen by GameManager's currentLevel, and Update polls static flags from
 * PlayerCombat and EnemyWaveSystem to start the lose or win coroutine. Those coroutines and the
 * pause flow freeze play with Time.timeScale = 0 and show a dialog, while the button handlers
 * unfreeze play, reload the scene or load other scenes. Progress is written to PlayerPrefs.
 */
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;
using System.Collections;
using UnityEngine;

public class CustomContoller : MonoBehaviour
{
	/// <summary>
	/// Static, so it keeps its value across scene loads until Start clears it.
	/// </summary>
	public static bool lvlFailed1 = false;

	public GameObject winDialog;

	public GameObject loseDialog;

	public GameObject pauseDialog;

	public GameObject level1;

	public GameObject level2;

	public GameObject level3;

	public GameObject level4;

	public GameObject level5;

	public GameObject Boss_waveSystem1;

	public GameObject Boss_waveSystem2;

	public GameObject Boss_waveSystem3;

	public GameObject Boss_waveSystem4;

	public GameObject Boss_waveSystem5;

	public GameObject waveSystemSimple;

	public GameObject instructionBoss;

	public UIFader fader;

	private void Awake()
	{
		PersistentSingleton<SoundManager>.Instance.stopMusic();
		// Time.timeScale is global and survives scene loads, so a 0 left by a frozen dialog has to
		// be undone here.
		Time.timeScale = 1f;
		if (GameObject.Find("MainMusic"))
		{
			Object.Destroy(GameObject.Find("MainMusic"));
		}
	}

	private void Start()
	{
		lvlFailed1 = false;
		print("Selected Level  " + GameManager.Instance.currentLevel);
		// Levels 4, 9, 14, 19 and 24 are boss levels: their own wave system replaces
		// waveSystemSimple.
		if (GameManager.Instance.currentLevel == 4)
		{
			Boss_waveSystem1.SetActive(true);
			waveSystemSimple.SetActive(false);
		}
		if (GameManager.Instance.currentLevel == 9)
		{
			Boss_waveSystem2.SetActive(true);
			waveSystemSimple.SetActive(false);
		}
		if (GameManager.Instance.currentLevel == 14)
		{
			Boss_waveSystem3.SetActive(true);
			waveSystemSimple.SetActive(false);
		}
		if (GameManager.Instance.currentLevel == 19)
		{
			Boss_waveSystem4.SetActive(true);
			waveSystemSimple.SetActive(false);
		}
		if (GameManager.Instance.currentLevel == 19)
		{
			Boss_waveSystem4.SetActive(true);
			waveSystemSimple.SetActive(false);
		}
		if (GameManager.Instance.currentLevel == 24)
		{
			Boss_waveSystem5.SetActive(true);
			waveSystemSimple.SetActive(false);
		}
		// Environments repeat every five levels by currentLevel mod 5 over 0 to 24: level 12 gives
		// 12 mod 5 = 2, so level3. Every group but level1 turns fog off, and levels outside 0 to
		// 24 enable none.
		if (GameManager.Instance.currentLevel == 0 || GameManager.Instance.currentLevel == 5 || GameManager.Instance.currentLevel == 10 || GameManager.Instance.currentLevel == 15 || GameManager.Instance.currentLevel == 20)
		{
			level1.SetActive(true);
		}
		if (GameManager.Instance.currentLevel == 1 || GameManager.Instance.currentLevel == 11 || GameManager.Instance.currentLevel == 16 || GameManager.Instance.currentLevel == 6 || GameManager.Instance.currentLevel == 21)
		{
			level2.SetActive(true);
			RenderSettings.fog = false;
		}
		if (GameManager.Instance.currentLevel == 2 || GameManager.Instance.currentLevel == 12 || GameManager.Instance.currentLevel == 7 || GameManager.Instance.currentLevel == 17 || GameManager.Instance.currentLevel == 22)
		{
			level3.SetActive(true);
			RenderSettings.fog = false;
		}
		if (GameManager.Instance.currentLevel == 3 || GameManager.Instance.currentLevel == 8 || GameManager.Instance.currentLevel == 13 || GameManager.Instance.currentLevel == 18 || GameManager.Instance.currentLevel == 23)
		{
			level4.SetActive(true);
			RenderSettings.fog = false;
		}
		if (GameManager.Instance.currentLevel == 4 || GameManager.Instance.currentLevel == 9 || GameManager.Instance.currentLevel == 14 || GameManager.Instance.currentLevel == 19 || GameManager.Instance.currentLevel == 24)
		{
			level5.SetActive(true);
			RenderSettings.fog = false;
			instructionBoss.SetActive(true);
		}
	}

	private void Update()
	{
		if (PlayerCombat.lvlfailed)
		{
			// Clearing each static flag right after starting its coroutine keeps the coroutine
			// from being started again every frame.
			StartCoroutine("LevelFailed");
			PlayerCombat.lvlfailed = false;
		}
		if (EnemyWaveSystem.levelComplete)
		{
			StartCoroutine("LevelSuccess");
			EnemyWaveSystem.levelComplete = false;
		}
	}

	public void replay(bool isWin)
	{
		Time.timeScale = 1f;
		if (isWin)
		{
			PlayerPrefs.SetInt("currentLevel", PlayerPrefs.GetInt("currentLevel") - 1);
		}
		Application.LoadLevel(Application.loadedLevel);
	}

	public void moveToHome()
	{
		Time.timeScale = 1f;
		Application.LoadLevel(1);
	}

	public void moveToNextLevel()
	{
		Time.timeScale = 1f;
		int currentLevel = PlayerPrefs.GetInt("currentLevel");
		// A saved currentLevel of 10, 20 or 30 goes to MissionSelection, any other value to
		// SelectionScene.
		if (currentLevel == 10 || currentLevel == 20 || currentLevel == 30)
		{
			Application.LoadLevel("MissionSelection");
		}
		else
		{
			Application.LoadLevel("SelectionScene");
		}
	}

	public void TimeOver()
	{
		if (GameManager.Instance.isMusic)
		{
			PersistentSingleton<SoundManager>.Instance.playMusic();
		}
		Time.timeScale = 0f;
		loseDialog.gameObject.SetActive(true);
	}

	private IEnumerator LevelSuccess()
	{
		if (GameManager.Instance.isMusic)
		{
			PersistentSingleton<SoundManager>.Instance.playMusic();
		}
		// WaitForSeconds runs on scaled time, so this wait has to finish before timeScale is set
		// to 0 below.
		yield return new WaitForSeconds(1f);
		print("Ads 5 Success ");
		Time.timeScale = 0f;
		winDialog.SetActive(true);
		int levelunlocknumber = GameManager.Instance.currentLevel;
		print("Next Unlock Level " + (levelunlocknumber + 2));
		// The level two past currentLevel is unlocked: currentLevel 3 sets Level5Locked to false.
		PlayerPrefsX.SetBool("Level" + (levelunlocknumber + 2) + "Locked", false);
		// Level selection opens its buttons up to UnlockLevel, which a win raises and never lowers.
		PlayerPrefs.SetInt("UnlockLevel", System.Math.Max(PlayerPrefs.GetInt("UnlockLevel", 1), levelunlocknumber + 2));
	}

	private IEnumerator LevelFailed()
	{
		if (GameManager.Instance.isMusic)
		{
			PersistentSingleton<SoundManager>.Instance.playMusic();
		}
		// Unlike LevelSuccess, failure shows its dialog after two seconds and leaves timeScale
		// running.
		yield return new WaitForSeconds(2f);
		print("Ads 4 Failed ");
		loseDialog.gameObject.SetActive(true);
	}

	public void PauseGame()
	{
		if (GameManager.Instance.isMusic)
		{
			PersistentSingleton<SoundManager>.Instance.playMusic();
		}
		// GameObject.Find returns null when no active object is named Music, so such an object has
		// to exist here and in ResumeGame.
		GameObject.Find("Music").gameObject.GetComponent<AudioSource>().enabled = false;
		print("Ads 3 Pause ");
		fader.Fade(UIFader.FADE.FadeOut, 0.5f, 0.5f);
		// Pause waits one second of scaled time while the fade runs, then shows the dialog and
		// freezes time; ResumeGame undoes each step.
		StartCoroutine("Pause");
	}

	public void ResumeGame()
	{
		PersistentSingleton<SoundManager>.Instance.stopMusic();
		GameObject.Find("Music").gameObject.GetComponent<AudioSource>().enabled = true;
		Time.timeScale = 1f;
		fader.Fade(UIFader.FADE.FadeIn, 3f, 0.3f);
		pauseDialog.gameObject.SetActive(false);
	}

	public void Replay()
	{
		PersistentSingleton<SoundManager>.Instance.stopMusic();
		// Unlike replay(bool), this does not reset timeScale; Awake in the reloaded scene sets it
		// back to 1.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void NextLevel()
	{
		Application.LoadLevel("LevelSelection");
	}

	public void Home()
	{
		Application.LoadLevel("MainMenu");
	}

	private IEnumerator Pause()
	{
		yield return new WaitForSeconds(1f);
		pauseDialog.gameObject.SetActive(true);
		Time.timeScale = 0f;
	}
}
