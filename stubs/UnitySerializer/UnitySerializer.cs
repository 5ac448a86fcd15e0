// Stand-in for Unity Serializer (LevelSerializer): a plain snapshot of an object's subtree (names, active flags, local transforms) that LoadNow puts back.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UniqueIdentifier : MonoBehaviour
{
	internal static readonly Dictionary<string, UniqueIdentifier> All = new Dictionary<string, UniqueIdentifier>();
	static int counter;
	string id;

	/// A stable id, given when first read.
	public string Id
	{
		get
		{
			if (id == null) { id = "UID" + (++counter); All[id] = this; }
			return id;
		}
	}
}

public static class DelegateSupport
{
	public static void RegisterFunctionType<TFor, TReturn>() { }
}

public static class LevelSerializer
{
	class Saved
	{
		public bool active;
		public Vector3 position, scale, euler;
	}

	class Snapshot
	{
		public GameObject root;
		public Dictionary<string, Saved> items = new Dictionary<string, Saved>();
	}

	static readonly Dictionary<int, Snapshot> snapshots = new Dictionary<int, Snapshot>();

	/// Paths of the subtree: child names, with a count among same-named siblings.
	static void Walk(Transform t, string path, Dictionary<string, Transform> into)
	{
		into[path] = t;
		Dictionary<string, int> seen = new Dictionary<string, int>();
		foreach (Transform c in t)
		{
			int n;
			seen.TryGetValue(c.name, out n);
			seen[c.name] = n + 1;
			Walk(c, path + "/" + c.name + "#" + n, into);
		}
	}

	/// Records the subtree of the object whose UniqueIdentifier has rootId; the bytes are the snapshot's key.
	public static byte[] SerializeLevel(bool dontCollect, string rootId)
	{
		Snapshot s = new Snapshot { root = UniqueIdentifier.All[rootId].gameObject };
		Dictionary<string, Transform> found = new Dictionary<string, Transform>();
		Walk(s.root.transform, "", found);
		foreach (KeyValuePair<string, Transform> p in found)
			s.items[p.Key] = new Saved { active = p.Value.gameObject.activeSelf, position = p.Value.localPosition, scale = p.Value.localScale, euler = p.Value.localEulerAngles };
		int key = snapshots.Count + 1;
		snapshots[key] = s;
		return BitConverter.GetBytes(key);
	}

	/// Puts the recorded values back on the objects of the subtree that still exist; makes none.
	public static void LoadNow(byte[] data, bool dontDeleteExistingItems, bool showLoadingGUI)
	{
		Snapshot s = snapshots[BitConverter.ToInt32(data, 0)];
		if (s.root == null) return;
		Dictionary<string, Transform> found = new Dictionary<string, Transform>();
		Walk(s.root.transform, "", found);
		foreach (KeyValuePair<string, Transform> p in found)
		{
			Saved v;
			if (!s.items.TryGetValue(p.Key, out v)) continue;
			p.Value.localPosition = v.position;
			p.Value.localScale = v.scale;
			p.Value.localEulerAngles = v.euler;
			p.Value.gameObject.SetActive(v.active);
		}
	}
}
