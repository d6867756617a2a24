using UnityEngine;

public class IncentiveRate : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Clicked()
	{
		// The 1000 coins and the AlreadyRated flag are saved as soon as the store page opens.
		Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
		PlayerPrefs.SetInt ("AlreadyRated", 1);
		PlayerPrefs.Save ();

		GameData.Instance.SetCoins (GameData.Instance.GetCoins () + 1000);
		PlayerPrefs.Save ();
		this.gameObject.SetActive (false);

	}
}
