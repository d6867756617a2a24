using UnityEngine;

public class CheckRating : MonoBehaviour {
	public GameObject incentiveRating;
	// Use this for initialization
	void Start ()
	{
		Debug.Log ("Value : " + PlayerPrefs.GetString ("CanshowCustomPopup"));
		// GetSplashLink writes this flag from the remote list. Any value other than "YES" keeps
		// the prompt hidden.
		if (PlayerPrefs.GetString ("CanshowCustomPopup") == "YES") {
			incentiveRating.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
