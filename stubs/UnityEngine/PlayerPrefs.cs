// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in <Folder>/PlayerPrefs.txt and written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Unity keeps these values in a per-platform store, such as the registry on Windows, and
	/// writes them to disk on Save or on quit. Here each Set and each delete writes the file at
	/// once, and Folder has no counterpart in Unity.
	/// </summary>
	public static class PlayerPrefs
	{
		static string folder;
		static Dictionary<string, object> prefs;

		// The data folder: GAME_DATA_DIR, else ./gamedata. Setting it reloads from there.
		public static string Folder
		{
			get => folder ??= Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "./gamedata";
			set { folder = value; prefs = null; }
		}

		static string FilePath => Path.Combine(Folder, "PlayerPrefs.txt");

		// One key a line: <i|f|s> TAB key TAB value, with \ TAB and line breaks escaped.
		static Dictionary<string, object> Entries
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] fields = line.Split('\t');
						if (fields.Length != 3) continue;
						string v = Unescape(fields[2]);
						prefs[Unescape(fields[1])] = fields[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
							: fields[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : v;
					}
				return prefs;
			}
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else b.Append(s[i]);
			}
			return b.ToString();
		}

		public static void Save()
		{
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, object> e in Entries)
			{
				string tag = e.Value is int ? "i" : e.Value is float ? "f" : "s";
				string v = e.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(e.Value, CultureInfo.InvariantCulture);
				b.Append(tag).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			Directory.CreateDirectory(Folder);
			File.WriteAllText(FilePath, b.ToString());
		}

		static void Set(string key, object value) { Entries[key] = value; Save(); }

		public static int GetInt(string key, int defaultValue = 0) => Entries.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => Entries.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Entries.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static bool HasKey(string key) => Entries.ContainsKey(key);
		public static void DeleteKey(string key) { if (Entries.Remove(key)) Save(); }
		public static void DeleteAll() { Entries.Clear(); Save(); }
	}
}
