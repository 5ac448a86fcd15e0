// Stand-in for the Particle Playground plug-in (ParticlePlayground): particle systems that keep the settings the game gives them
// and the particles it emits or paints (as given: none moves or dies), and draw nothing. The one event fires at each emitted particle's birth.
using System.Collections.Generic;
using UnityEngine;

namespace ParticlePlayground
{
	public enum COLLISIONTYPEC { Physics3D, Physics2D }

	public enum SOURCEC { State, Transform, WorldObject, SkinnedWorldObject, Script, Paint, Projection }

	public delegate void OnPlaygroundParticle(PlaygroundEventParticle particle);

	public class PlaygroundTransformC
	{
		public Transform transform;
	}

	public class ManipulatorObjectC
	{
		public PlaygroundTransformC transform = new PlaygroundTransformC();
		public float strength = 1f;
	}

	public class PaintObjectC
	{
		public COLLISIONTYPEC collisionType;
	}

	public class PlaygroundEventParticle
	{
		public Vector3 position;
		public Vector3 velocity;
		public Color32 color;
	}

	public class PlaygroundEventC
	{
		public event OnPlaygroundParticle particleEvent;

		internal void Send(PlaygroundEventParticle particle) { if (particleEvent != null) particleEvent(particle); }
	}

	public class PlaygroundSave
	{
		public string name;
	}

	public class PlaygroundParticlesC : MonoBehaviour
	{
		public List<ManipulatorObjectC> manipulators = new List<ManipulatorObjectC> { new ManipulatorObjectC() };
		public List<PlaygroundEventC> events = new List<PlaygroundEventC> { new PlaygroundEventC() };
		public List<PlaygroundSave> snapshots = new List<PlaygroundSave>();
		public PaintObjectC paint = new PaintObjectC();
		public SOURCEC source;
		public Vector3 overflowOffset;
		public bool calculate = true;
		public bool calculateDeltaMovement = true;
		public bool disableOnDone;
		public bool emit = true;
		public bool loop = true;
		public float lifetime = 2f;
		public float sizeMin = 1f;
		public float sizeMax = 1f;
		public int loadFrom;
		public List<PlaygroundEventParticle> emitted = new List<PlaygroundEventParticle>();
		public List<PlaygroundEventParticle> painted = new List<PlaygroundEventParticle>();
		static readonly System.Random random = new System.Random(0);

		public GameObject particleSystemGameObject { get { return gameObject; } }
		public Transform particleSystemTransform { get { return transform; } }

		public void Emit(bool setEmission) { emit = setEmission; }
		public void Emit(Vector3 position, Vector3 velocity, Color32 color) { Emit(1, position, position, velocity, velocity, color); }
		public void Emit(int quantity, Vector3 position, Vector3 minVelocity, Vector3 maxVelocity, Color32 color) { Emit(quantity, position, position, minVelocity, maxVelocity, color); }

		/// Each particle at a position and with a velocity drawn between the bounds.
		public void Emit(int quantity, Vector3 minPosition, Vector3 maxPosition, Vector3 minVelocity, Vector3 maxVelocity, Color32 color)
		{
			for (int i = 0; i < quantity; i++)
			{
				PlaygroundEventParticle p = new PlaygroundEventParticle { position = Between(minPosition, maxPosition), velocity = Between(minVelocity, maxVelocity), color = color };
				emitted.Add(p);
				foreach (PlaygroundEventC e in events) e.Send(p);
			}
		}

		static Vector3 Between(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + (b.x - a.x) * (float)random.NextDouble(), a.y + (b.y - a.y) * (float)random.NextDouble(), a.z + (b.z - a.z) * (float)random.NextDouble());
		}
		public void Load(int snapshot) { loadFrom = snapshot; }
	}

	public class PlaygroundC : MonoBehaviour
	{
		/// A new scene object named after the preset, carrying its particle system and the game's
		/// components the Player says that preset prefab carries.
		public static PlaygroundParticlesC InstantiatePreset(string presetName)
		{
			GameObject go = new GameObject(presetName);
			PlaygroundParticlesC particles = go.AddComponent<PlaygroundParticlesC>();
			AssetBundle.Dress(go, presetName);
			return particles;
		}

		public static ManipulatorObjectC GetManipulator(int index, PlaygroundParticlesC particles) { return particles.manipulators[index]; }

		public static PlaygroundEventC GetEvent(int index, PlaygroundParticlesC particles) { return particles.events[index]; }

		public static void Paint(PlaygroundParticlesC particles, Vector3 position, Vector3 normal, Transform parent, Color32 color)
		{
			particles.painted.Add(new PlaygroundEventParticle { position = position, color = color });
		}
	}
}

/// The plug-in's demo scene script, looked up by PlaygroundCycleSnapshots.
public class PlaygroundScenes : MonoBehaviour
{
	public void UpdateParticlesLabel() { }
}
