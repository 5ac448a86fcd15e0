// Stand-in for iTween: the static Hashtable tweens the game calls, each run by an iTween component on the engine's simulated clock.
using System;
using System.Collections;
using UnityEngine;

[NoAutoAdd]
public class iTween : MonoBehaviour
{
	// Every ease runs as linear.
	public enum EaseType { linear, easeInExpo, easeOutBounce, easeOutCubic, easeOutElastic, easeOutQuint }

	enum Kind { Move, Scale, Rotate, RotateBy, Shake, Audio, Color, Clip }

	Kind kind;
	Hashtable args;
	bool from, local, ready, begun, done;
	float delay, time, elapsed;
	int frames;
	Vector3 start, end;
	Vector3[] path;
	Color startColor, endColor;

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false); }
	public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, true); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateBy, false); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake, false); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Audio, false); }
	public static void tk2dColorTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Color, false); }
	public static void tk2dColorFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Color, true); }
	public static void tk2dClippedTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Clip, false); }

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Hashtable h = new Hashtable();
		h["scale"] = scale;
		h["time"] = time;
		ScaleTo(target, h);
	}

	public static void Pause(GameObject target) { foreach (iTween t in target.GetComponents<iTween>()) t.enabled = false; }
	public static void Resume(GameObject target) { Resume(target, false); }
	public static void Resume(GameObject target, bool includeChildren)
	{
		foreach (iTween t in includeChildren ? target.GetComponentsInChildren<iTween>() : target.GetComponents<iTween>()) t.enabled = true;
	}

	static void Launch(GameObject go, Hashtable args, Kind kind, bool from)
	{
		iTween t = go.AddComponent<iTween>();
		t.kind = kind;
		t.from = from;
		t.args = (Hashtable)args.Clone();
		t.local = t.args["islocal"] is bool l && l;
		t.delay = t.Number("delay", 0f);
		t.time = t.Number("time", 1f);
		if (!from) return;
		// A "From" tween jumps to the given value at once and runs back to the current one.
		t.Begin();
		Vector3 v = t.start; t.start = t.end; t.end = v;
		Color c = t.startColor; t.startColor = t.endColor; t.endColor = c;
		t.Apply(0f);
	}

	float Number(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

	Vector3 Target(Vector3 v, string key)
	{
		if (args[key] is Vector3 given) v = given;
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	tk2dBaseSprite Sprite { get { return GetComponent<tk2dBaseSprite>(); } }

	// Captures the start value and works out the end value.
	void Begin()
	{
		ready = true;
		start = CurrentValue();
		switch (kind)
		{
			case Kind.Move:
				Vector3[] p = args["path"] as Vector3[];
				if (p == null) { end = Target(start, "position"); break; }
				bool toPath = !(args["movetopath"] is bool m) || m;
				path = new Vector3[p.Length + (toPath ? 1 : 0)];
				if (toPath) path[0] = start;
				p.CopyTo(path, toPath ? 1 : 0);
				end = path[path.Length - 1];
				break;
			case Kind.Scale: end = Target(start, "scale"); break;
			case Kind.Rotate: end = Target(start, "rotation"); break;
			case Kind.RotateBy: end = start + Target(Vector3.zero, "amount") * 360f; break;
			case Kind.Shake: end = Target(Vector3.zero, "amount"); break;
			case Kind.Audio: end = new Vector3(Number("volume", start.x), 0f, 0f); break;
			case Kind.Clip: end = new Vector3(Number("tk2dwidth", start.x), 0f, 0f); break;
			case Kind.Color:
				startColor = endColor = Sprite.color;
				if (args["tk2dcolor"] is Color color) endColor = color;
				endColor.a = Number("tk2dalpha", endColor.a);
				break;
		}
	}

	Vector3 CurrentValue()
	{
		switch (kind)
		{
			case Kind.Scale: return transform.localScale;
			case Kind.Rotate: case Kind.RotateBy: return local ? transform.localEulerAngles : transform.eulerAngles;
			case Kind.Audio: return new Vector3(gameObject.audio.volume, 0f, 0f);
			case Kind.Clip: return new Vector3(GetComponent<tk2dClippedSprite>().ClipRect.width, 0f, 0f);
			case Kind.Color: return Vector3.zero;
			default: if (local) return transform.localPosition; return transform.position;
		}
	}

	void Apply(float t)
	{
		if (kind == Kind.Color)
		{
			Sprite.color = new Color(startColor.r + (endColor.r - startColor.r) * t, startColor.g + (endColor.g - startColor.g) * t, startColor.b + (endColor.b - startColor.b) * t, startColor.a + (endColor.a - startColor.a) * t);
			return;
		}
		Vector3 v = start + (end - start) * t;
		// Real iTween shakes by a random offset within a diminishing amount. Here the diminishing
		// amount flips sign each frame: at t = 0.5, an amount of (2,0,0) gives start ± (1,0,0),
		// and the object settles on start at t = 1.
		if (kind == Kind.Shake) v = t < 1f ? start + end * ((1f - t) * ((++frames & 1) * 2 - 1)) : start;
		else if (path != null)
		{
			// Path points are joined by straight lines, each segment taking an equal share of t,
			// where iTween runs a curved spline through them. With 3 points, t = 0.75 gives s =
			// 1.5, halfway along the second segment.
			float s = t * (path.Length - 1);
			int i = Math.Min((int)s, path.Length - 2);
			v = path[i] + (path[i + 1] - path[i]) * (s - i);
		}
		switch (kind)
		{
			case Kind.Scale: transform.localScale = v; break;
			case Kind.Rotate: case Kind.RotateBy: if (local) transform.localEulerAngles = v; else transform.eulerAngles = v; break;
			case Kind.Audio: gameObject.audio.volume = v.x; break;
			case Kind.Clip:
				tk2dClippedSprite c = GetComponent<tk2dClippedSprite>();
				Rect r = c.ClipRect;
				c.ClipRect = new Rect(r.x, r.y, v.x, r.height);
				break;
			default: if (local) transform.localPosition = v; else transform.position = v; break;
		}
	}

	bool Same(Hashtable other)
	{
		if (other.Count != args.Count) return false;
		foreach (DictionaryEntry e in args)
			if (!other.ContainsKey(e.Key) || !Equals(other[e.Key], e.Value)) return false;
		return true;
	}

	// Sends an onstart/onupdate/oncomplete callback: to its target (the tweened object by default), with its params if any.
	void Call(string key)
	{
		string name = args[key] as string;
		if (name == null) return;
		GameObject target = args.ContainsKey(key + "target") ? args[key + "target"] as GameObject : gameObject;
		if (target == null) return;
		if (args.ContainsKey(key + "params")) target.SendMessage(name, args[key + "params"], SendMessageOptions.DontRequireReceiver);
		else target.SendMessage(name, SendMessageOptions.DontRequireReceiver);
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun)
		{
			// As iTween: a tween that starts where one of the same kind runs replaces it, or, where
			// the two are the same in every argument, gives way to it.
			foreach (iTween other in GetComponents<iTween>())
				if (other != this && other.begun && !other.done && other.kind == kind && other.from == from)
				{
					iTween gone = Same(other.args) ? this : other;
					gone.done = true;
					Destroy(gone);
					if (gone == this) return;
				}
			begun = true;
			if (!ready) Begin();
			if (args.ContainsKey("speed")) time = Vector3.Distance(start, end) / Number("speed", 1f);
			Call("onstart");
		}
		// t is used unchanged, so every tween is linear, including those with no easetype, which
		// iTween runs as easeOutExpo.
		float t = time > 0f ? Math.Min(1f, (elapsed - delay) / time) : 1f;
		Apply(t);
		Call("onupdate");
		if (t < 1f) return;
		// A looptype argument is not read, so a tween ends here even where iTween would loop or
		// ping-pong.
		done = true;
		Call("oncomplete");
		Destroy(this);
	}
}
