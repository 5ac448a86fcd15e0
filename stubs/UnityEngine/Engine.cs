// Stand-in for the Unity engine (UnityEngine): the host loop (Engine) that the Player and the tests drive (scenes, frames,
// life-cycle messages, coroutines, destroys, input), and Time, Screen and Input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameSeconds = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static double time, realTime, levelTime;
		internal static int frame;
		internal static string pendingLoad;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		/// Set by Application.Quit.
		public static bool QuitRequested;

		/// Every root object in the scene, in creation order, active or not.
		public static IList<GameObject> Roots
		{
			get { return objects.FindAll(o => o.transform.parentT == null); }
		}

		public static void RegisterScene(string name, Action setup) { scenes[name] = setup; }

		/// Loads at once: every root not kept by DontDestroyOnLoad goes, then the scene's set-up runs.
		public static void LoadScene(string name)
		{
			pendingLoad = null;
			foreach (GameObject go in Roots)
				if (!go.keep) DestroyNow(go);
			Application.loadedLevelName = name;
			levelTime = 0;
			Action setup;
			if (scenes.TryGetValue(name, out setup)) setup();
			else Debug.Log("LoadScene: no scene set-up for " + name + ", an empty scene");
		}

		/// One frame: time, Start, Update, coroutines, LateUpdate, OnGUI, destroys, then a pending scene load.
		public static void Frame()
		{
			float dt = FrameSeconds * Time.timeScale;
			frame++;
			time += dt;
			levelTime += dt;
			realTime += FrameSeconds;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || ((object)c.owner.go != null && !c.owner.go.activeInHierarchy)) c.done = true;
				else if (c.lastFrame != frame && c.Ready) c.Step();
			}
			coroutines.RemoveAll(c => c.done);
			Each("LateUpdate");
			GUI.Drawn.Clear();
			Each("OnGUI");
			while (pendingDestroy.Count > 0)
			{
				Object[] list = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			Input.EndFrame();
			if (pendingLoad != null) LoadScene(pendingLoad);
		}

		/// Frames for that many seconds at the unscaled rate, so a paused game still advances.
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameSeconds); n > 0 && !QuitRequested; n--) Frame();
		}

		/// For tests: every object goes at once (kept ones too), time and input start over; scene set-ups stay.
		public static void Reset()
		{
			foreach (GameObject go in Roots) DestroyNow(go);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pendingDestroy.Clear();
			pendingLoad = null;
			AssetBundle.Loaded.Clear();
			time = realTime = levelTime = 0;
			frame = 0;
			Time.timeScale = 1;
			QuitRequested = false;
			Application.loadedLevelName = "";
			Input.Reset();
		}

		/// Input for the next frame: phase "down", "drag", "up" or null (a move only).
		public static void Mouse(float x, float y, string phase)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = phase == "down";
			Input.held = phase == "down" || phase == "drag";
			Input.up = phase == "up";
		}

		/// A key pressed for the next frame.
		public static void Key(KeyCode key) { Input.keys.Add(key); }

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.go.activeInHierarchy;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Runs(b)) Call(b, message);
		}

		// ---- life cycle

		internal static void ActiveChanged(GameObject go, bool now)
		{
			foreach (Component c in go.comps.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				if (now) Wake(b);
				else Sleep(b, true);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.go.active) ActiveChanged(child.go, now);
		}

		/// Awake once, then OnEnable when enabled.
		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && !b.enableCalled && !b.destroyed) { b.enableCalled = true; Call(b, "OnEnable"); }
		}

		/// OnDisable; a deactivated object's coroutines stop.
		internal static void Sleep(MonoBehaviour b, bool objectOff)
		{
			if (objectOff) StopCoroutines(b);
			if (b.enableCalled) { b.enableCalled = false; Call(b, "OnDisable"); }
		}

		internal static void StopCoroutines(MonoBehaviour b)
		{
			foreach (Coroutine c in coroutines)
				if ((object)c.owner == b) c.done = true;
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			GameObject owner = go ?? (obj as Component)?.go;
			if ((object)owner != null && !owner.inScene) return; // assets are not destroyed, as in Unity
			if (go != null)
			{
				bool wasActive = go.activeInHierarchy;
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.go);
				foreach (Component c in go.comps.ToArray()) DestroyComponent(c, wasActive);
				if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
				go.transform.parentT = null;
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			Component comp = obj as Component;
			if (comp is Transform) return;
			if (comp != null)
			{
				if ((object)comp.go != null) comp.go.comps.Remove(comp);
				DestroyComponent(comp, (object)comp.go != null && comp.go.activeInHierarchy);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				if (active) Sleep(b, true);
				StopCoroutines(b);
				if (b.awoken) Call(b, "OnDestroy");
				behaviours.Remove(b);
			}
			c.destroyed = true;
		}

		// ---- reflection

		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

		/// Methods of that name on the type and its bases (public or not), most derived first.
		internal static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (methodCache.TryGetValue((type, name), out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters) list.Add(m);
			return methodCache[(type, name)] = list.ToArray();
		}

		/// Calls a message with no parameters, if the script has it.
		internal static void Call(MonoBehaviour b, string message)
		{
			foreach (MethodInfo m in Methods(b.GetType(), message))
				if (m.GetParameters().Length == 0) { Invoke(b, m, null); return; }
		}

		/// Calls a game method; an exception is printed with its stack and the frame goes on, as in Unity.
		internal static void Invoke(object target, MethodInfo m, object[] args)
		{
			// As in Unity, a message that is a coroutine runs as one.
			try { if (m.Invoke(target, args) is IEnumerator routine && target is MonoBehaviour b) b.StartCoroutine(routine); }
			catch (TargetInvocationException e) { LogException(e.InnerException); }
		}

		internal static void LogException(Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

		/// A class by name in the game's assembly or the stand-ins'.
		internal static Type FindType(string name)
		{
			Type found;
			if (typeCache.TryGetValue(name, out found)) return found;
			try { Assembly.Load("Game"); } catch (Exception) { }
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				string an = a.GetName().Name;
				if (an != "Game" && an != "Stubs") continue;
				foreach (Type t in a.GetTypes())
					if (t.Name == name && typeof(Component).IsAssignableFrom(t)) found = found == null || t.Assembly.GetName().Name == "Game" ? t : found;
			}
			if (found != null) typeCache[name] = found;
			return found;
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.FrameSeconds * timeScale; } }
		public static float timeScale { get; set; } = 1;
		public static float timeSinceLevelLoad { get { return (float)Engine.levelTime; } }
		public static float realtimeSinceStartup { get { return (float)Engine.realTime; } }
		public static int frameCount { get { return Engine.frame; } }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Input
	{
		internal static bool down, held, up;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		/// "Horizontal" and "Vertical" follow the arrow keys and A/D, W/S at once (without Unity's easing); other axes stay 0.
		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal") return Held(KeyCode.RightArrow, KeyCode.D) - Held(KeyCode.LeftArrow, KeyCode.A);
			return axisName == "Vertical" ? Held(KeyCode.UpArrow, KeyCode.W) - Held(KeyCode.DownArrow, KeyCode.S) : 0;
		}
		static float Held(KeyCode a, KeyCode b) { return keys.Contains(a) || keys.Contains(b) ? 1 : 0; }
		public static bool multiTouchEnabled { get; set; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame() { down = held = up = false; keys.Clear(); touches.Clear(); }
		internal static void Reset() { EndFrame(); mousePosition = new Vector3(0, 0, 0); }
	}
}
