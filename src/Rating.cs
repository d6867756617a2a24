/*
 * Fetches XML from serverUrl on Start and stores its CanRate value in PlayerPrefs. On a download
 * error the stored value is left unchanged. If CanRate is missing from the parsed keys, the lookup
 * throws and nothing is stored. The parser is a plain string split, not an XML parser, and it
 * pairs keys with string or integer values by position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Rating : MonoBehaviour {

	public string serverUrl;
	WWW www;
	Dictionary<string, string> ratingDictionary = new Dictionary<string, string> ();
	// Use this for initialization
	void Start () {
		StartCoroutine( startRatting (serverUrl));
	}
	IEnumerator startRatting(string url)
	{
		www = new WWW(url);
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{
			ratingDictionary = manipulateXMLString (www.text);
			PlayerPrefs.SetString("CanRate", ratingDictionary["CanRate"]);
		}
	}
	Dictionary<string,string> manipulateXMLString(string xmlFile)
	{
		List<string> ratingKeys = new List<string>();
		List<string> ratingValues = new List<string>();
		Dictionary<string, string> ratingDict = new Dictionary<string, string>();

		string elementKey = string.Empty;
		string elementValue= string.Empty;

		string [] xmlFragment = xmlFile.Split(new string[]{"<key>", "<string>", "<integer>"}, System.StringSplitOptions.None);

		foreach(string s in xmlFragment)
		{
			if (s.Contains("</key>")){
				elementKey = s.Replace("</key>", string.Empty);
				// Trim removes the whitespace and newlines between tags. Example: "A</key>\n\t"
				// becomes "A".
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
					
					// Example: "5</integer>\n</dict>\n</plist>" is cut at the first "</", which
					// gives "5".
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
		// The loop runs over the keys only, so values beyond the key count are ignored.
		for (int i = 0; i < ratingKeys.Count; i++) {
			ratingDict.Add(ratingKeys[i], ratingValues[i]);
		}
													
		return ratingDict;
	}
}
