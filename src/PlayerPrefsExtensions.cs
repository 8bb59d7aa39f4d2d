/*
 * Stores booleans in PlayerPrefs as ints 1 and 0; GetBool returns defaultValue for a missing key
 * or any other int, such as 5.
 */
using UnityEngine;

public static class PlayerPrefsExtensions {

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, (value ? 1 : 0));
	}

	public static bool GetBool(string key, bool defaultValue)
	{
		int val = PlayerPrefs.GetInt(key, -1);
		if (val == 1)
			return true;
		else if (val == 0)
			return false;
		else
			return defaultValue;
	}
	
}
