// The Player's knowledge of the scenes: the root objects and the game's own components that each
// scene holds and that no code adds. No art, no positions, nothing the code makes itself.
using System;
using System.Text;
using UnityEngine;

public static class Scenes
{
	/// Registers the scene set-ups and loads the first scene.
	public static void Start()
	{
		Engine.RegisterScene("OutGameScene", OutGame);
		Engine.RegisterScene("InGameScene", InGame);
		Engine.RegisterScene("inGameScene-ResourcesDrop", InGame);
		Engine.LoadScene("OutGameScene");
		Engine.Frame();
	}

	static GameObject Root(string name, params string[] components)
	{
		GameObject go = new GameObject(name);
		foreach (string c in components)
			go.AddComponent(c);
		return go;
	}

	static void MonoOut()
	{
		Root("Mono_Out", "DeleteComponent", "DeleteBasket", "FontData", "ReloadAssetBundle", "Object_Instantiate",
			"OutGame_Mono", "Tutorial_Mono", "FirstLoadAssetBundle", "StoreMoney_Mono");
	}

	static void OutGame()
	{
		MonoOut();
		Root("OutGameUI_Starter", "OutGameUI_Starter");
	}

	static void InGame()
	{
		MonoOut();
		Root("Mono", "DeleteComponent", "DeleteBasket", "Object_Instantiate", "InGameUI_Mono");
		Root("InGameUI_Starter", "InGameUI_Starter");
	}

	/// An object by name (the first active one, else any) or by path A/B/C from a root.
	public static GameObject Find(string path)
	{
		string[] parts = path.Split('/');
		GameObject found = null;
		foreach (GameObject root in Engine.Roots)
		{
			if (parts.Length > 1)
			{
				if (root.name != parts[0]) continue;
				Transform t = root.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = Child(t, parts[i]);
				if (t != null) return t.gameObject;
				continue;
			}
			GameObject hit = Search(root.transform, path);
			if (hit != null && hit.activeInHierarchy) return hit;
			if (found == null) found = hit;
		}
		if (found == null) throw new ArgumentException("no object " + path);
		return found;
	}

	static Transform Child(Transform t, string name)
	{
		foreach (Transform c in t)
			if (c.name == name) return c;
		return null;
	}

	static GameObject Search(Transform t, string name)
	{
		if (t.name == name && t.gameObject.activeInHierarchy) return t.gameObject;
		GameObject inactive = t.name == name ? t.gameObject : null;
		foreach (Transform c in t)
		{
			GameObject hit = Search(c, name);
			if (hit != null && hit.activeInHierarchy) return hit;
			if (inactive == null) inactive = hit;
		}
		return inactive;
	}

	/// The screen as text: the active objects with their sprite, text and button message.
	public static string Tree(string root)
	{
		StringBuilder sb = new StringBuilder();
		if (root != null) Print(Find(root).transform, 0, sb);
		else foreach (GameObject go in Engine.Roots) if (go.activeSelf) Print(go.transform, 0, sb);
		return sb.ToString();
	}

	// GetComponent of an outside type adds a blank one; reading the screen must not.
	static T Attached<T>(GameObject go) where T : Component
	{
		T[] all = go.GetComponents<T>();
		return all.Length > 0 ? all[0] : null;
	}

	static void Print(Transform t, int depth, StringBuilder sb)
	{
		GameObject go = t.gameObject;
		sb.Append(' ', depth * 2).Append(go.name);
		tk2dBaseSprite sprite = Attached<tk2dBaseSprite>(go);
		if (sprite != null) sb.Append(" sprite=").Append(sprite.spriteName);
		tk2dTextMesh text = Attached<tk2dTextMesh>(go);
		if (text != null) sb.Append(" text=\"").Append(text.text).Append('"');
		tk2dButton button = Attached<tk2dButton>(go);
		if (button != null) sb.Append(" button=").Append(button.messageName);
		sb.Append('\n');
		foreach (Transform c in t)
			if (c.gameObject.activeSelf) Print(c, depth + 1, sb);
	}
}
