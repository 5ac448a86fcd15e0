// Stand-in for the EncryptedPlayerPrefs plug-in: no encryption, values are kept in PlayerPrefs under an "Enc-" key prefix.
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	const string Prefix = "Enc-";
	public static int GetInt(string key, int defaultValue) => PlayerPrefs.GetInt(Prefix + key, defaultValue);
	public static string GetString(string key, string defaultValue) => PlayerPrefs.GetString(Prefix + key, defaultValue);
	public static void SetInt(string key, int value) => PlayerPrefs.SetInt(Prefix + key, value);
	public static void SetString(string key, string value) => PlayerPrefs.SetString(Prefix + key, value);
}
