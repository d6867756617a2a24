/*
 * Downloads a property-list-style XML text from mainServerUrl on Start and copies selected values
 * into PlayerPrefs: the CanshowCustomPopup flag, plus GameiUrl and ImageiUrl for i from 1 to 7.
 * mainServerUrl is static and is read once in Start, so it must be set before this component
 * starts. On a download error nothing is written and earlier stored values stay. A missing key
 * makes a dictionary lookup throw, which stops the coroutine after whatever was already stored.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class GetSplashLink : MonoBehaviour {
	public static string mainServerUrl;
	public static string sameAppCheck;
	WWW www;
	Dictionary<string, string> ratingDictionary = new Dictionary<string, string> ();
	// Use this for initialization
	void Start () {
		StartCoroutine(GetUrl(mainServerUrl));
	}
	IEnumerator GetUrl(string url)
	{
		www = new WWW(url);
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			ratingDictionary = manipulateXMLString (www.text);

			PlayerPrefs.SetString("CanshowCustomPopup", ratingDictionary["CanshowCustomPopup"]);
			// The menu and end-screen icons read these seven slots, and they use slot 7 as their
			// substitute.
			for (int i = 1; i <= 7; i++) 
			{
				PlayerPrefs.SetString ("Game" + i + "Url", ratingDictionary ["Game" + i + "Url"]);
				PlayerPrefs.SetString ("Image" + i + "Url", ratingDictionary ["Image" + i + "Url"]);
			}
		}
	}
	Dictionary<string,string> manipulateXMLString(string xmlFile)
	{
		List<string> ratingKeys = new List<string>();
		List<string> ratingValues = new List<string>();
		Dictionary<string, string> ratingDict = new Dictionary<string, string>();

		string elementKey = string.Empty;
		string elementValue= string.Empty;

		// Example: "<key>A</key><string>x</string>" splits into "", "A</key>" and "x</string>".
		// The empty first fragment matches no closing tag and is skipped.
		string [] xmlFragment = xmlFile.Split(new string[]{"<key>", "<string>", "<integer>"}, System.StringSplitOptions.None);

		foreach(string s in xmlFragment)
		{
			if (s.Contains("</key>")){
				elementKey = s.Replace("</key>", string.Empty);
				elementKey = elementKey.Trim();
				ratingKeys.Add(elementKey);
			}
			if (s.Contains("</string>"))
			{
				// The last value also carries the closing tags, so it is cut at the first "</". An
				// empty last value gives index 0 and is added empty.
				if(s.Contains("</dict>")){
					int index = s.IndexOf("</");
					string element = s;

					if (index >= 0){
						element = s.Substring(0, index);
						element = element.Trim();
						ratingValues.Add(element);
					}
				}
				else {
					elementValue = s.Replace("</string>", string.Empty);
					elementValue = elementValue.Trim();
					ratingValues.Add(elementValue);
				}
			}
			else if (s.Contains("</integer>"))
			{
				if(s.Contains("</dict>")){
					
					int index = s.IndexOf("</");
					string element = s;
					if (index >= 0){
						element = s.Substring(0, index);
						element = element.Trim();
						ratingValues.Add(element);
					}
				}
				else{
					elementValue = s.Replace("</integer>", string.Empty);
					elementValue = elementValue.Trim();
					ratingValues.Add(elementValue);
				}
			}
		}
		for (int i = 0; i < ratingKeys.Count; i++) {
			// Keys and values are paired by position, so the nth key gets the nth value. A
			// repeated key makes Add throw.
			ratingDict.Add(ratingKeys[i], ratingValues[i]);
		}
												
		return ratingDict;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
