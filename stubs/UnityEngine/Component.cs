// Stand-in for the Unity engine (UnityEngine): Component, Behaviour, MonoBehaviour and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Component GetComponent(string className) { return go.GetComponent(className); }
		public T[] GetComponents<T>() where T : Component { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }

		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }

		/// A copy for Instantiate, not yet attached.
		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.go = null;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && go != null && go.activeInHierarchy)
				{
					if (value) Engine.Wake(b);
					else Engine.Sleep(b, false);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, enableCalled, started;

		public MonoBehaviour() { }

		// The game's scripts copy as Unity's Instantiate does: a new instance (field initialisers run)
		// given only the serialized, i.e. public, fields; private state is not copied.
		internal override Component Copy()
		{
			if (GetType().Assembly == typeof(MonoBehaviour).Assembly)
			{
				MonoBehaviour b = (MonoBehaviour)base.Copy();
				b.awoken = b.enableCalled = b.started = false;
				return b;
			}
			MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(GetType());
			// Unity also copies private fields marked [SerializeField] and gives the copy its own
			// lists and plain serializable objects; this stub ignores that attribute, so such a
			// field keeps its initialiser value, and it shares lists and objects by reference.
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (!f.IsInitOnly && !f.IsNotSerialized) f.SetValue(copy, f.GetValue(this));
			copy.enabled = enabled;
			return copy;
		}

		/// Runs the first step at once; the rest in the frames that follow.
		public Coroutine StartCoroutine(IEnumerator routine) { return Start(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			foreach (MethodInfo m in Engine.Methods(GetType(), methodName))
				if (m.GetParameters().Length == 0)
					return Start((IEnumerator)m.Invoke(this, null), methodName);
			Debug.LogError("StartCoroutine: no method " + methodName + " on " + GetType().Name);
			return null;
		}

		Coroutine Start(IEnumerator routine, string methodName)
		{
			// This stub does not check the owner's active state, unlike Unity, which refuses to
			// start a coroutine on an inactive game object and logs an error.
			Coroutine c = new Coroutine { owner = this, methodName = methodName };
			c.stack.Push(routine);
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if ((object)c.owner == this && c.methodName == methodName) c.done = true;
		}

		public void StopAllCoroutines() { Engine.StopCoroutines(this); }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// A scene load: done at once.
	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Unity reports false until the scene has finished loading; this stub always reports true.
		/// </summary>
		public bool isDone { get { return true; } }
	}

	/// A running coroutine: a stack of iterators (a yielded IEnumerator runs nested) and what it waits for.
	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal int lastFrame = -1;
		object waitFor;
		double until;

		internal bool Ready
		{
			get
			{
				if (waitFor is WaitForSeconds) return Engine.time + 1e-6 >= until;
				if (waitFor is WWW www) return www.isDone;
				if (waitFor is Coroutine coroutine) return coroutine.done;
				return true;
			}
		}

		internal void Step()
		{
			lastFrame = Time.frameCount;
			while (!done)
			{
				IEnumerator e = stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Engine.LogException(ex); done = true; return; }
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) Finish();
					continue;
				}
				waitFor = e.Current;
				if (waitFor is IEnumerator nested) { stack.Push(nested); continue; }
				if (waitFor is WaitForSeconds wait) until = Engine.time + wait.seconds;
				return;
			}
		}

		// Coroutines waiting for this one go on at once.
		void Finish()
		{
			done = true;
			foreach (Coroutine c in Engine.coroutines.ToArray())
				if (c.waitFor == this && !c.done) c.Step();
		}
	}
}
