// Stand-in for the Unity engine (UnityEngine): Application (scene loads, platform, paths) and Debug.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// Loads at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability
		{
			get
			{
				return string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER"))
					? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
			}
		}
		public static int targetFrameRate { get; set; } = -1;
		/// As the editor's Assets folder: the folder that holds Resources/, beside the built program.
		public static string dataPath { get { return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory); } }
		/// As on Android, a folder named "files" (the game builds paths on that).
		public static string persistentDataPath { get { return Folder("files"); } }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }

		static string Folder(string name)
		{
			string path = Path.GetFullPath(Path.Combine(PlayerPrefs.Folder, name));
			Directory.CreateDirectory(path);
			return path;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void Log(object message, Object context) { Console.Out.WriteLine(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
	}
}
