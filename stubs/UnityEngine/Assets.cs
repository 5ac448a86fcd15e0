// Stand-in for the Unity engine (UnityEngine): renderers, materials, audio and Resources.Load; they keep the values they are given.
using System;
using System.IO;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
	}

	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { }

	public class Material : Object
	{
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float volume { get; set; } = 1;
		public void Play() { isPlaying = clip != null; }
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { isPlaying = false; }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// A TextAsset from Resources/<path>.json|.txt (null where missing, for Data/ paths), a blank clip for Sound/ paths,
		/// else a blank placeholder asset.
		public static Object Load(string path)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			foreach (string ext in new[] { ".json", ".txt" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(file)) return new TextAsset { name = name, text = File.ReadAllText(file) };
			}
			if (path.StartsWith("Data/")) return null;
			if (path.StartsWith("Sound/")) return new AudioClip { name = name };
			return GameObject.NewAsset(name);
		}
	}
}
