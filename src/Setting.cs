/*
 * Keeps a three-level graphics setting and the UI language in step with stored game data, Unity's
 * quality level and a localization manager. Start reads the stored level, ticks the matching
 * toggle and applies that quality level. The three quality methods store and apply a new level at
 * once. setlangauge saves a language index and sets the current language by enum name.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
public class Setting : MonoBehaviour {

	/// <summary>
	/// Indexed by level (0 low, 1 medium, 2 high), so it needs at least three entries.
	/// </summary>
	public Toggle[] graphicCheckBox;


	void Start() {
		print (GameData.Instance.GetGraphicLevel ());

		// A stored level outside 0 to 2 leaves the toggles and quality unchanged.
		if (GameData.Instance.GetGraphicLevel () == 0) {
			graphicCheckBox [0].isOn = true;
			graphicCheckBox [1].isOn = false;
			graphicCheckBox [2].isOn = false;

			QualitySettings.SetQualityLevel (0);


		} else if (GameData.Instance.GetGraphicLevel () == 1) {
			graphicCheckBox [0].isOn = false;
			graphicCheckBox [1].isOn = true;
			graphicCheckBox [2].isOn = false;

			QualitySettings.SetQualityLevel (1);



		} else if (GameData.Instance.GetGraphicLevel () == 2) {
			graphicCheckBox [0].isOn = false;
			graphicCheckBox [1].isOn = false;
			graphicCheckBox [2].isOn = true;

			QualitySettings.SetQualityLevel (2);

		}

	}


	public void LowQuailty()
	{
		GameData.Instance.SetGraphicLevel( 0);

		QualitySettings.SetQualityLevel (0);
		print ("L");
	}

	public void MediumQuailty()
	{
		print("M");
		GameData.Instance.SetGraphicLevel(1);
		QualitySettings.SetQualityLevel (1);
	}

	public void HighQuailty()
	{
		GameData.Instance.SetGraphicLevel(2);
		QualitySettings.SetQualityLevel (2);
		print ("H");
	}


	public enum Language
	{
		English=0,
		Chinese=1,
		Japanese=2,
		Korean=3,
		Spanish=4,
		French=5,
	}

	/// <summary>
	/// For example, 3 saves 3 under "Language" and sets the language name "Korean"; values outside
	/// 0 to 5 do nothing.
	/// </summary>
	public void setlangauge(int lang)
	{
		switch(lang)
		{
		case 0:

			PlayerPrefs.SetInt ("Language",0);
			LocalizationManager.CurrentLanguage = Language.English.ToString();

			break;

		case 1:
			PlayerPrefs.SetInt ("Language", 1);

			LocalizationManager.CurrentLanguage = Language.Chinese.ToString();

			break;

		case 2:
			PlayerPrefs.SetInt ("Language", 2);

			LocalizationManager.CurrentLanguage = Language.Japanese.ToString();

			break;

		case 3:
			PlayerPrefs.SetInt ("Language", 3);

			LocalizationManager.CurrentLanguage = Language.Korean.ToString();

			break;

		case 4:
			PlayerPrefs.SetInt ("Language", 4);

			LocalizationManager.CurrentLanguage = Language.Spanish.ToString();

			break;

		case 5:
			PlayerPrefs.SetInt ("Language",5);

			LocalizationManager.CurrentLanguage = Language.French.ToString();

			break;

		}
	}
}
