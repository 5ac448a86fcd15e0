// Stand-in for the Unity engine (UnityEngine): WWW, WWWForm, Caching and AssetBundle; real HTTP, done at once, to the GAME_SERVER only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		AssetBundle bundle;

		public string url { get; }
		public string error { get; }
		public byte[] bytes { get; } = new byte[0];
		public bool isDone => true;
		public string text => Encoding.UTF8.GetString(bytes);
		public AssetBundle assetBundle => error != null ? null : bundle ??= new AssetBundle(url);

		public WWW(string url) : this(url, null, null) { }

		// The request runs here, so the WWW is done when the constructor returns.
		public WWW(string url, byte[] postData, Hashtable headers)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("file://"))
				{
					string path = url.Substring(7);
					if (File.Exists(path)) bytes = File.ReadAllBytes(path);
					else error = "Couldn't open file " + path;
					return;
				}
				int s = url.IndexOf("://");
				if (s < 0 || !url.StartsWith("http")) { error = "Unsupported URL " + url; return; }
				int p = url.IndexOf('/', s + 3);
				string server = Environment.GetEnvironmentVariable("GAME_SERVER");
				if (string.IsNullOrEmpty(server))
				{
					error = "Could not resolve host: " + (p < 0 ? url.Substring(s + 3) : url.Substring(s + 3, p - s - 3));
					return;
				}
				HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post,
					server.TrimEnd('/') + (p < 0 ? "/" : url.Substring(p)));
				if (postData != null) req.Content = new ByteArrayContent(postData);
				if (headers != null)
					foreach (DictionaryEntry h in headers)
						if (!req.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString()))
							req.Content?.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString());
				using HttpResponseMessage res = http.Send(req);
				MemoryStream m = new MemoryStream();
				res.Content.ReadAsStream().CopyTo(m);
				bytes = m.ToArray();
				if (!res.IsSuccessStatusCode) error = (int)res.StatusCode + " " + res.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
		}

		WWW(string url, string error) { this.url = url; this.error = error; }

		// As Unity: a bundle file whose bundle is loaded, and not unloaded, cannot be loaded again.
		public static WWW LoadFromCacheOrDownload(string url, int version) => AssetBundle.Loaded.Contains(AssetBundle.NameOf(url))
			? new WWW(url, "Cannot load cached AssetBundle. A file of the same name is already loaded from another AssetBundle.")
			: new WWW(url);

		public void Dispose() { }
	}

	public class WWWForm
	{
		readonly StringBuilder fields = new StringBuilder();

		public void AddField(string name, string value)
		{
			if (fields.Length > 0) fields.Append('&');
			fields.Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}
		public void AddField(string name, int value) => AddField(name, value.ToString());
		public byte[] data => Encoding.UTF8.GetBytes(fields.ToString());
		public Hashtable headers => new Hashtable { { "Content-Type", "application/x-www-form-urlencoded" } };
	}

	public static class Caching
	{
		public static bool ready => true;
	}

	// A bundle holds no art: every asset is a blank placeholder named after it, made once per name.
	public class AssetBundle : Object
	{
		// Asset name -> the game's component classes the Player says that prefab carries.
		public static readonly Dictionary<string, string[]> PrefabComponents = new Dictionary<string, string[]>();
		// Asset name -> the tag the Player says that prefab carries.
		public static readonly Dictionary<string, string> PrefabTags = new Dictionary<string, string>();
		// Asset name -> the message the Player says that prefab's tk2dButton sends.
		public static readonly Dictionary<string, string> PrefabButtons = new Dictionary<string, string>();
		// The names of the bundles loaded and not unloaded.
		internal static readonly HashSet<string> Loaded = new HashSet<string>();
		readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		readonly string mainName;

		internal static string NameOf(string url)
		{
			string file = url.Split('?')[0];
			return Path.GetFileNameWithoutExtension(file.Substring(file.LastIndexOf('/') + 1));
		}

		// Named after the URL's file; bundle files are named <Platform>_<Key>_Ver<N>, the main asset after the key.
		internal AssetBundle(string url)
		{
			name = NameOf(url);
			Loaded.Add(name);
			string[] parts = name.Split('_');
			mainName = parts.Length > 2 ? string.Join("_", parts, 1, parts.Length - 2) : name;
		}

		public Object mainAsset => Load(mainName);

		public bool Contains(string name) => true;

		public void Unload(bool unloadAllLoadedObjects) { Loaded.Remove(name); }

		/// Gives a prefab what the Player says it carries: its tag, the game's components, its button's message.
		public static void Dress(GameObject go, string name)
		{
			if (PrefabTags.TryGetValue(name, out string tag)) go.tag = tag;
			if (PrefabComponents.TryGetValue(name, out string[] comps))
				foreach (string c in comps) go.AddComponent(c);
			if (PrefabButtons.TryGetValue(name, out string message)) go.GetComponent<tk2dButton>().messageName = message;
		}

		public Object Load(string name)
		{
			if (assets.TryGetValue(name, out Object o)) return o;
			if (name.EndsWith("_SkeletonData") || name.EndsWith("_SkeletonDataAsset"))
				o = new SkeletonDataAsset { name = name };
			else if (name.Contains("_BGM_") || name.Contains("_SFX_"))
				o = new AudioClip { name = name };
			else
			{
				GameObject go = GameObject.NewAsset(name);
				Dress(go, name);
				o = go;
			}
			return assets[name] = o;
		}
	}
}
