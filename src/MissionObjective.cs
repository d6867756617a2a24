/*
 * Each time the panel is enabled, it shows the objective stored at index
 * GlobalConstant.currentLevel. GO loads the GamePlay scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionObjective : MonoBehaviour {
	public Text missionText;
	public string[] missionObjective;
	public GameObject levelMenu;
	void OnEnable ()
	{
		missionText.text = missionObjective [GlobalConstant.currentLevel];
	}

		
	public void BtnGO()
	{
		Application.LoadLevel("GamePlay");
	}
	public void BtnBack ()
	{
		levelMenu.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
