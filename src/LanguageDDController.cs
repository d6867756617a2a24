/*
 * Binds a UI Dropdown to the localization language. Start registers the change listener first and
 * then sets the dropdown to the saved "Language" index, which defaults to 0. When that saved index
 * differs from the current value, setting it fires the listener and reapplies the saved language.
 * setlangauge stores the index and sets the language for indices 0 to 4; any other index changes
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class LanguageDDController : MonoBehaviour {
	public Dropdown dropDown;
	int selectLanage;
	// Use this for initialization
	void Start ()
	{
		dropDown.onValueChanged.AddListener(delegate {
			setlangauge(dropDown);
		});
		selectLanage = PlayerPrefs.GetInt ("Language", 0);
		dropDown.value = selectLanage;
	}

	public void setlangauge(Dropdown change)
	{
		switch (change.value) {
		case 0:
		    		PlayerPrefs.SetInt ("Language", 0);
						// Adding "" turns the enum member into its name, so this sets the language
						// to "English".
						LocalizationManager.CurrentLanguage = Language.English + "";
						break;
		case 1:
		    		PlayerPrefs.SetInt ("Language", 1);
						LocalizationManager.CurrentLanguage = Language.Chinese + "";
						break;
		case 2:
		    		PlayerPrefs.SetInt ("Language", 2);
						LocalizationManager.CurrentLanguage = Language.Japanese + "";
						break;
		case 3:
		    		PlayerPrefs.SetInt ("Language", 3);
						LocalizationManager.CurrentLanguage = Language.Korean + "";
						break;
		case 4:
		    		PlayerPrefs.SetInt ("Language", 4);
						LocalizationManager.CurrentLanguage = Language.Spanish + "";
		
						break;

				}
	}
	public enum Language
	{
		English = 0,
		Chinese = 1,
		Japanese = 2,
		Korean = 3,
		Spanish = 4,
	}
}
