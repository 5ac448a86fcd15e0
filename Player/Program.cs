// The start: does the Unity host's part. Loads "OutGameScene", runs frames and reads commands,
// one a line, from standard input or from the file named as the first argument.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The server stand-in answers unless GAME_SERVER names a server; set empty, there is no network.
		if (Environment.GetEnvironmentVariable("GAME_SERVER") == null)
			Environment.SetEnvironmentVariable("GAME_SERVER", GameServer.Start());
		Scenes.Start();
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null && !Engine.QuitRequested)
		{
			if (line.Trim() == "quit")
				break;
			try { Console.Write(Run(line)); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
		return 0;
	}

	/// Runs one command line and returns what it prints.
	public static string Run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#"))
			return "";
		switch (w[0])
		{
			case "send":
				GameObject target = Scenes.Find(w[1]);
				if (w.Length < 4) target.SendMessage(w[2]);
				else if (Call(target, w[2], w.Length - 3, w)) { }
				else if (w[3].StartsWith("@")) target.SendMessage(w[2], Scenes.Find(w[3].Substring(1)));
				else target.SendMessage(w[2], string.Join(" ", w, 3, w.Length - 3));
				Engine.Frame();
				return "";
			case "click":
				// A tap lands where the button is on the screen (the camera's one unit a pixel).
				GameObject button = Scenes.Find(string.Join(" ", w, 1, w.Length - 1));
				Engine.Mouse(button.transform.position.x, button.transform.position.y, null);
				button.GetComponent<tk2dButton>().Click();
				Engine.Frame();
				return "";
			case "key":
				Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				Engine.Frame();
				return "";
			case "mouse":
				Engine.Mouse(float.Parse(w[1]), float.Parse(w[2]), w.Length > 3 ? w[3] : null);
				Engine.Frame();
				return "";
			case "add":
				Component added = Scenes.Find(w[1]).AddComponent(w[2]);
				for (int i = 3; i < w.Length; i++)
					Set(added, w[i].Substring(0, w[i].IndexOf('=')), w[i].Substring(w[i].IndexOf('=') + 1));
				return "";
			case "wait":
				Engine.Run(float.Parse(w[1]));
				return "";
			case "tree":
				return Scenes.Tree(w.Length > 1 ? w[1] : null);
			default:
				return "unknown command: " + w[0] + "\n";
		}
	}

	/// A method of several parameters, called with one word each, as a scene's own script would call it.
	static bool Call(GameObject target, string method, int count, string[] w)
	{
		if (count < 2) return false;
		foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
		{
			System.Reflection.MethodInfo m = b.GetType().GetMethod(method);
			System.Reflection.ParameterInfo[] ps = m?.GetParameters();
			if (m == null || ps.Length != count) continue;
			object[] args = new object[count];
			for (int i = 0; i < count; i++)
				args[i] = Value(ps[i].ParameterType, w[3 + i]);
			m.Invoke(b, args);
			return true;
		}
		return false;
	}

	/// What the editor's inspector does: sets a public field of the component (not a static one) to a word's value.
	static void Set(Component c, string name, string value)
	{
		System.Reflection.FieldInfo f = c.GetType().GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
		f.SetValue(c, Value(f.FieldType, value));
	}

	/// A word as a value of type t: a number, a string, or (@name) that object, its transform or its
	/// component of that type.
	static object Value(Type t, string word)
	{
		if (word.StartsWith("@"))
		{
			GameObject go = Scenes.Find(word.Substring(1));
			return t == typeof(GameObject) ? go : go.GetComponent(t);
		}
		// A list takes a number: its size, with new elements, as the inspector's Size does.
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
		{
			System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(t);
			for (int n = int.Parse(word); n > 0; n--) list.Add(Activator.CreateInstance(t.GetGenericArguments()[0]));
			return list;
		}
		return t == typeof(string) ? word : Convert.ChangeType(word, t, CultureInfo.InvariantCulture);
	}
}
