// Replacement of the PlayerPrefs array helper script: an int array kept in PlayerPrefs under its
// key, as its numbers separated by commas.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}

	/// <summary>The stored array, or defaultSize copies of defaultValue when the key is missing.</summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			int[] niz = new int[defaultSize];
			for (int i = 0; i < defaultSize; i++) niz[i] = defaultValue;
			return niz;
		}
		string vrednost = PlayerPrefs.GetString(key);
		return vrednost.Length == 0 ? new int[0] : Array.ConvertAll(vrednost.Split(','), int.Parse);
	}
}
