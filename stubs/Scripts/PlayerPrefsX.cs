// Stand-in for the outside script PlayerPrefsX: float arrays kept in PlayerPrefs, written as one
// string of round-trip numbers so that each float comes back exactly.
using System.Globalization;
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetFloatArray(string key, float[] floatArray)
	{
		string[] parts = new string[floatArray.Length];
		for (int i = 0; i < floatArray.Length; i++) {
			parts[i] = floatArray[i].ToString("R", CultureInfo.InvariantCulture);
		}
		PlayerPrefs.SetString(key, string.Join(";", parts));
	}

	public static float[] GetFloatArray(string key)
	{
		string stored = PlayerPrefs.GetString(key);
		if (stored == "") {
			return new float[0];
		}
		string[] parts = stored.Split(';');
		float[] floatArray = new float[parts.Length];
		for (int i = 0; i < parts.Length; i++) {
			floatArray[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
		}
		return floatArray;
	}
}
