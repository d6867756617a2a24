/*
 * Shows a draggable cross-promotion icon in the menu that moves to the next slot from 1 to 6 on
 * each enable and every 15 seconds. Awake applies the same CanshowCustomPopup and RemoveAds check
 * as the end-screen icon. currentIcon is static, so all instances share one rotation, and the
 * rotation continues across scene loads. A slot whose game URL equals AdsIds.appId is replaced by
 * slot 7 for both the image and the link. The Button is disabled between BeginDrag and EndDrag, so
 * it fires no click during a drag.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections;
using UnityEngine.UI;

public class MoreGamesForMenu : MonoBehaviour {

	static int currentIcon = 0;
	float changeIconTimer = 15;
	float timer;
	Image render;
	WWW www;
	Dictionary<string, string> ratingDictionary = new Dictionary<string, string> ();

	bool same;
	void Awake ()
	{
		if(PlayerPrefs.GetString("CanshowCustomPopup") != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0){
			this.gameObject.SetActive (false);
		}
	}
	void OnEnable ()
	{
		render = GetComponent<Image>();
		ChangeIcon();
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;
		// The timer is reset to 0 rather than reduced, so any time past 15 seconds in that frame
		// is dropped.
		if (timer >= changeIconTimer) {
			timer = 0;
			ChangeIcon ();
		}
	}
	public void Drag()
	{
		transform.position = Utility.touchPosition ();
	}
	public void Cross()
	{
		this.gameObject.SetActive (false);
	}
	void ChangeIcon (){
		same = false;
		// Example: from 0 the first call shows slot 1, and from 6 the counter wraps to 1. Slot 7
		// is reached only through the appId match.
		if (currentIcon < 6) {
			currentIcon++;
		} else {
			currentIcon = 1;
		}

		if(PlayerPrefs.GetString("Game"+currentIcon+"Url") == AdsIds.appId){
			same = true;	
			Debug.Log ("Caught Same");
		}
		if (!same) {
			StartCoroutine (downloadImg (PlayerPrefs.GetString("Image"+currentIcon+"Url")));
		} else {
			Debug.Log ("Get Image 7");
			StartCoroutine (downloadImg (PlayerPrefs.GetString("Image7Url")));
		}
	}

	public void ImageClicked()
	{
		Debug.Log ("Image Clicked");
		if(!same){
			Application.OpenURL(PlayerPrefs.GetString("Game"+currentIcon+"Url"));
		}	
		else{
			Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
		}
	}
	public void BeginDrag()
	{
		Debug.Log ("Drag Down");
		GetComponent<Button> ().enabled = false;
	}
	public void EndDrag()
	{
		Debug.Log ("Drag Up");
		GetComponent<Button> ().enabled = true;
	}
	IEnumerator downloadImg(string url)
	{

		Texture2D texture = new Texture2D(1, 1);
		WWW www = new WWW(url);
		yield return www;
		www.LoadImageIntoTexture (texture);

		Sprite image = Sprite.Create(texture, new Rect(0,0, texture.width, texture.height), new Vector2(0.5f,0.5f));
		render.overrideSprite = image;

	}

}
