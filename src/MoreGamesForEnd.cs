/*
 * Shows a cross-promotion icon on an end screen, using the Game and Image URLs that GetSplashLink
 * stores in PlayerPrefs. Awake disables the object unless CanshowCustomPopup is "YES" and
 * RemoveAds is 0. Awake also increments the static counter number, even when it disables the
 * object. Start then picks a slot from that counter. If the chosen slot's game URL equals
 * AdsIds.appId, slot 7 supplies both the image and the link.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using System.Collections;
using UnityEngine.UI;

public class MoreGamesForEnd : MonoBehaviour {
	public int itemNumber;
	int alternateItemNumber;
	int originalItemNumber;
	public static int number= 0;
	Image render;
	WWW www;
	Dictionary<string, string> ratingDictionary = new Dictionary<string, string> ();


	bool same;
	void Awake ()
	{
		if(PlayerPrefs.GetString("CanshowCustomPopup") != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0){
			this.gameObject.SetActive (false);
		}
		originalItemNumber = itemNumber;
		alternateItemNumber = itemNumber + 3;
		number++;
	}
	void Start ()
	{
		// Example: with itemNumber 2, an odd counter shows slot 2 and an even counter shows slot
		// 5.
		if (number % 2 == 0) {
			itemNumber = alternateItemNumber;
		} else {
			itemNumber = originalItemNumber;
		}
		render = GetComponent<Image>();
		ChangeIcon();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void ChangeIcon (){

		same = false;
		if (PlayerPrefs.GetString ("Game" + itemNumber + "Url") == AdsIds.appId) {
			same = true;
		} 
		if (!same) {
			StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image" + itemNumber + "Url")));
		} else {
			StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image7Url")));
		}
	}

	public void ImageClicked()
	{
		if(!same){
			Application.OpenURL(PlayerPrefs.GetString("Game"+itemNumber+"Url"));
		}	
		else{
			Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
		}
	}
	IEnumerator downloadImg(string url)
	{ 

		Texture2D texture = new Texture2D(1, 1);
		WWW www = new WWW(url);
		yield return www;
		// LoadImageIntoTexture resizes the 1x1 texture to the downloaded image, so the sprite rect
		// below uses the new width and height.
		www.LoadImageIntoTexture (texture);

		Sprite image = Sprite.Create(texture, new Rect(0,0, texture.width, texture.height), new Vector2(0.5f,0.5f));
		render.overrideSprite = image;

	}

}
