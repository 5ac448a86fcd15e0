// Stand-in for the Spine runtime (spine-unity): skeleton components whose animations run on the simulated clock, with no skeleton data.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class EventData
	{
		public string Name;
		public EventData(string name) { Name = name; }
	}

	/// With no event keys, an ending animation raises one event named after it (see AnimationState.Event).
	public class Event
	{
		public EventData Data;
		public Event(EventData data) { Data = data; }
	}

	public class Skeleton
	{
		public bool FlipX;
	}

	public class TrackEntry
	{
		public string Name;
		public bool Loop;
		public float Delay;
		public float Time;
		public bool Done;
		public float DoneAt;
		public TrackEntry Next;
	}

	public class AnimationState
	{
		/// Every animation lasts this long (one loop), as there is no skeleton data.
		public const float Duration = 1f;

		public delegate void StartEndDelegate(AnimationState state, int trackIndex);
		public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);

		public event StartEndDelegate End;
		/// With no event keys, each handler hears one event: that of the first non-looping animation
		/// to end after it was added, the one the game listens for.
		public event EventDelegate Event { add { listeners.Add(value); } remove { listeners.Remove(value); } }
		readonly List<EventDelegate> listeners = new List<EventDelegate>();

		readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

		public TrackEntry GetCurrent(int track)
		{
			TrackEntry e;
			tracks.TryGetValue(track, out e);
			return e;
		}

		public void ClearTrack(int track) { tracks.Remove(track); }

		public TrackEntry SetAnimation(int track, string name, bool loop)
		{
			TrackEntry e = new TrackEntry { Name = name, Loop = loop };
			tracks[track] = e;
			return e;
		}

		public TrackEntry AddAnimation(int track, string name, bool loop, float delay)
		{
			TrackEntry last = GetCurrent(track);
			if (last == null) return SetAnimation(track, name, loop);
			while (last.Next != null) last = last.Next;
			TrackEntry e = new TrackEntry { Name = name, Loop = loop, Delay = delay };
			// Queued behind an animation that already ended: the delay counts from now.
			if (last.Done) e.Delay += last.Time - last.DoneAt;
			last.Next = e;
			return e;
		}

		/// A non-looping animation ends after one loop with its Event, then End. A looping one ends
		/// (End only) at the end of a loop once another is queued. The queued one starts after its delay.
		public void Update(float delta)
		{
			foreach (int track in new List<int>(tracks.Keys))
			{
				TrackEntry e = GetCurrent(track);
				if (e == null) continue;
				e.Time += delta;
				if (!e.Done && (!e.Loop || e.Next != null) && e.Time >= Duration)
				{
					e.Done = true;
					e.DoneAt = e.Loop ? (int)(e.Time / Duration) * Duration : Duration;
					if (!e.Loop)
						foreach (EventDelegate h in listeners.ToArray()) { listeners.Remove(h); h(this, track, new Spine.Event(new EventData(e.Name))); }
					if (End != null) End(this, track);
				}
				if (e.Done && e.Next != null && e.Time >= e.DoneAt + e.Next.Delay && GetCurrent(track) == e)
					tracks[track] = e.Next;
			}
		}
	}
}

public class SkeletonDataAsset : ScriptableObject { }

public class SkeletonRenderer : MonoBehaviour
{
	public SkeletonDataAsset skeletonDataAsset;
	public Spine.Skeleton skeleton = new Spine.Skeleton();

	public virtual void Reset() { }
}

public class SkeletonAnimation : SkeletonRenderer
{
	public Spine.AnimationState state = new Spine.AnimationState();
	public float timeScale = 1f;
	public bool ignoreTimeScale;
	string animationName;
	float lastRealtime = -1f;

	/// The animation on track 0 (the last one, once it has ended).
	public string AnimationName
	{
		get { Spine.TrackEntry e = state.GetCurrent(0); return e == null ? null : e.Name; }
		set { animationName = value; Play(); }
	}

	/// Plays AnimationName looping on track 0, or the set-up pose when it is null.
	public override void Reset()
	{
		base.Reset();
		Play();
	}

	void Play()
	{
		if (string.IsNullOrEmpty(animationName)) state.ClearTrack(0);
		else state.SetAnimation(0, animationName, true);
	}

	void Update()
	{
		float now = Time.realtimeSinceStartup;
		float delta = ignoreTimeScale ? (lastRealtime < 0f ? 0f : now - lastRealtime) : Time.deltaTime;
		lastRealtime = now;
		state.Update(delta * timeScale);
	}
}

public class SkeletonUtilitySubmeshRenderer : MonoBehaviour
{
	public int sortingOrder;
}

public class SkeletonUtility : MonoBehaviour
{
	/// Makes the child "Submesh 0" that draws the skeleton at the given sorting order.
	public void SpawnSubRenderers(int sortingOrder)
	{
		GameObject child = new GameObject("Submesh 0");
		child.transform.parent = transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localScale = Vector3.one;
		child.AddComponent<SkeletonUtilitySubmeshRenderer>().sortingOrder = sortingOrder;
	}
}
