// Test helper: starts the game as the Player does, on a data folder of the test's own.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Harness
{
	/// A fresh, empty data folder.
	public static string NewDataFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		// And a server stand-in of its own: the game's user ids, made from the clock, may meet across tests.
		server = null;
		return dir;
	}

	/// A restart: the engine and the game's singletons go, the data folder stays.
	public static void Restart(string dataFolder)
	{
		Engine.Reset();
		foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && f.FieldType.Assembly == t.Assembly && f.FieldType.IsClass)
					f.SetValue(null, null);
		PlayerPrefs.Folder = dataFolder;
		// As in a new process: the same random draws every run.
		UnityEngine.Random.seed = 0;
	}

	/// Boots the Player's first scene on the given data folder.
	public static void Boot(string dataFolder)
	{
		Restart(dataFolder);
		Scenes.Start();
	}

	static string server;

	/// The network: on, the server stand-in (started once per data folder) answers; off, requests fail.
	public static void Network(bool on)
	{
		if (on && server == null) server = GameServer.Start();
		Environment.SetEnvironmentVariable("GAME_SERVER", on ? server : null);
	}

	/// Boots with the server stand-in or with no network.
	public static void Boot(string dataFolder, bool withServer)
	{
		Network(withServer);
		Boot(dataFolder);
	}

	public static string Run(params string[] commands)
	{
		string output = "";
		foreach (string c in commands)
			output += Program.Run(c);
		return output;
	}
}
