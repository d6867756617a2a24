// Replacement for the community PlayerPrefsX helper, which can't be had here: it keeps int arrays
// and bools in PlayerPrefs.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	/// <summary>
	/// An array never saved comes back as defaultSize copies of defaultValue.
	/// </summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return Enumerable.Repeat(defaultValue, defaultSize).ToArray();
		}
		string saved = PlayerPrefs.GetString(key);
		return saved == string.Empty ? new int[0] : Array.ConvertAll(saved.Split(','), int.Parse);
	}

	public static bool SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
		return true;
	}
}
