/*
 * At Start, reads the saved selected level and the unlocked-level count from PlayerPrefs. It then
 * enables the first UnlockLevel buttons and hides their locks. Example: UnlockLevel 3 enables
 * indices 0, 1 and 2, so both arrays need at least three entries. A level click stores its number
 * in GlobalConstant.currentLevel and opens the mission panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionController : MonoBehaviour {
	public Button[] levelButtons;
	public GameObject[] locksImg;
	int unlocklevel;
	public GameObject missionObjective;
	int currentlevel;
	public GameObject weaponMenu;
	// Use this for initialization
	void Start () {
		currentlevel = PlayerPrefs.GetInt ("selectedlevel", 1);
		unlocklevel = PlayerPrefs.GetInt ("UnlockLevel", 1);
		UnloackLevel ();
		Debug.Log ("Current Level " + currentlevel + " &Unlock Level" + unlocklevel);
	}

	void UnloackLevel ()
	{
		
		unlocklevel = PlayerPrefs.GetInt ("UnlockLevel", 1);
		for (int i = 0; i <= unlocklevel - 1; i++) {		
			Debug.Log (unlocklevel + "& Current Level" + currentlevel);
				levelButtons [i].interactable = true;
				locksImg [i].SetActive (false);
			} }

	public void levelBtnClick (int levelnum)
	{
		GlobalConstant.currentLevel = levelnum;	
		missionObjective.SetActive (true);
	}
	public void BtnBack ()
	{
		weaponMenu.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
