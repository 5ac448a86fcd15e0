// Stand-in for the Unity engine (UnityEngine): GameObject, with Find, components and SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool active = true, inScene, keep;
		Transform trans;
		/// A scene object that holds no outside parts: GetComponent adds no blank one to it (the Player's scene set-ups say which).
		public bool Bare;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }

		GameObject(string name, bool scene)
		{
			this.name = name;
			inScene = scene;
			trans = new Transform();
			Attach(trans);
			if (scene) Engine.objects.Add(this);
		}

		/// A prefab or other asset: not in the scene (never found, never updated); Instantiate copies it into the scene.
		internal static GameObject NewAsset(string name) { return new GameObject(name, false); }

		internal GameObject NewChild(string name)
		{
			GameObject child = new GameObject(name, inScene);
			child.transform.SetParentLocal(trans);
			return child;
		}

		public Transform transform { get { return trans; } }
		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag that the project does not
		/// define is set.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return inScene && !destroyed && active && (trans.parentT == null || trans.parentT.go.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		/// An active object of that name; where none is active, a new blank root of that name.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			// Where no active object has that name, this stub makes and returns a new blank root
			// of that name, while Unity's GameObject.Find returns null.
			return new GameObject(name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			// A tag that is not defined gives an empty array in this stub, while Unity throws.
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		// ---- components

		internal void Attach(Component c)
		{
			c.go = this;
			comps.Add(c);
			if (inScene && c is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type t = Engine.FindType(className);
			if (t == null) { Debug.LogError("AddComponent: no class named " + className); return null; }
			return AddComponent(t);
		}

		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			Attach(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy) Engine.Wake(b);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string className)
		{
			Type t = Engine.FindType(className);
			return t == null ? null : GetComponent(t);
		}

		public Component GetComponent(Type t)
		{
			foreach (Component c in comps)
				if (t.IsInstanceOfType(c) && !c.destroyed) return c;
			return AutoAdds(t) && !Bare ? AddComponent(t) : null;
		}

		// Outside (stand-in) components are there as blank ones; the game's own are not.
		internal static bool AutoAdds(Type t)
		{
			return t.Assembly == typeof(GameObject).Assembly && !t.IsAbstract && t != typeof(Component) && t != typeof(Behaviour)
				&& t != typeof(MonoBehaviour) && !t.IsDefined(typeof(NoAutoAddAttribute), true);
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in comps)
				if (c is T match && !c.destroyed) found.Add(match);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : AutoAdds(typeof(T)) ? AddComponent<T>() : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found) where T : Component
		{
			if (!go.activeInHierarchy) return;
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.trans.children) Collect(child.go, found);
		}

		// ---- messages

		public void SendMessage(string methodName) { Send(methodName, false, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Send(methodName, true, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, false, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, true, value, options); }

		// Delivered to every script of an active object: the one-parameter method when the argument fits, else the
		// one without; with no argument the one without, else a one-parameter one given its default value.
		void Send(string methodName, bool hasArg, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool answered = false;
			foreach (Component c in comps.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				MethodInfo none = null, fits = null, other = null;
				foreach (MethodInfo m in Engine.Methods(b.GetType(), methodName))
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) none = none ?? m;
					else if (hasArg && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) fits = fits ?? m;
					else other = other ?? m;
				}
				if (fits != null) Engine.Invoke(b, fits, new object[] { value });
				else if (none != null) Engine.Invoke(b, none, null);
				else if (other != null && !hasArg)
				{
					Type pt = other.GetParameters()[0].ParameterType;
					Engine.Invoke(b, other, new object[] { pt.IsValueType ? Activator.CreateInstance(pt) : null });
				}
				else continue;
				answered = true;
			}
			if (!answered && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		// ---- copies

		/// A copy of this object and everything under it in the scene, as a new root, named "(Clone)" like Unity's.
		internal GameObject Clone()
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(map, null);
			copy.name = name + "(Clone)";
			foreach (Object o in map.Values)
			{
				Component c = o as Component;
				if (c == null || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object v = f.FieldType.IsValueType ? null : f.GetValue(c) as Object;
						if ((object)v != null && map.ContainsKey(v)) f.SetValue(c, map[v]);
					}
			}
			if (copy.activeInHierarchy) Engine.ActiveChanged(copy, true);
			return copy;
		}

		GameObject Copy(Dictionary<Object, Object> map, Transform parent)
		{
			GameObject copy = new GameObject(name, true);
			copy.active = active;
			copy.tag = tag;
			map[this] = copy;
			map[trans] = copy.trans;
			copy.trans.CopyLocal(trans);
			if (parent != null) copy.trans.SetParentLocal(parent);
			else { copy.trans.position = trans.position; copy.trans.eulerAngles = trans.eulerAngles; }
			foreach (Component c in comps)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = c.Copy();
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in trans.children.ToArray()) child.go.Copy(map, copy.trans);
			return copy;
		}
	}
}
