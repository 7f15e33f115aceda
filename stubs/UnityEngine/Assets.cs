// Stand-in for the Unity engine: Resources, TextAsset, AssetBundle (a zip archive), blank art placeholders and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] data;
		internal TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
		public byte[] bytes { get { return data; } }
		public string text { get { return WWW.Decode(data); } }
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		/// <summary>The folder Resources.Load reads; by default data/Resources found above the working or program folder.</summary>
		public static string Root = FindRoot();

		static string FindRoot()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string p = Path.Combine(d.FullName, "data", "Resources");
					if (Directory.Exists(p)) return p;
				}
			return Path.Combine(Directory.GetCurrentDirectory(), "data", "Resources");
		}

		// A TextAsset of the file (a placeholder for a ".prefab"); names match without regard to case, as in the engine.
		public static Object Load(string path)
		{
			if (!Directory.Exists(Root)) return null;
			string[] parts = path.Replace('\\', '/').Split('/');
			string dir = Root;
			for (int i = 0; i < parts.Length - 1 && dir != null; i++)
				dir = Array.Find(Directory.GetDirectories(dir), d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
			if (dir == null) return null;
			string file = parts[parts.Length - 1];
			foreach (string f in Directory.GetFiles(dir))
				if (string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase)) return Art.Load(f, file, File.ReadAllBytes(f), typeof(Object));
			return null;
		}
	}

	// Art is not here: a ".prefab" file is a prefab in its plainest working form, a GameObject asset named after it and
	// not in the scene (Instantiate clones it in). One line an object: its path under the root ("." for the root), a
	// colon, then the components it holds (engine, NGUI or the game's own classes, by name) and "field=path" tokens that
	// bind a field of those components, set in the editor, to one of the prefab's objects (a string field takes the
	// text itself); "inactive" marks an object the editor saved switched off; an Animation comes last, followed by its
	// blank clips. A root Animation's own clip is a blank one named after the asset.
	static class Art
	{
		internal static Object Load(string file, string name, byte[] data, Type type)
		{
			if (!file.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase)) return type.IsAssignableFrom(typeof(TextAsset)) ? new TextAsset(name, data) : null;
			if (!type.IsAssignableFrom(typeof(GameObject))) return null;
			GameObject root = new GameObject(name);
			List<KeyValuePair<GameObject, string>> binds = new List<KeyValuePair<GameObject, string>>();
			foreach (string line in WWW.Decode(data).Split('\n'))
			{
				int colon = line.IndexOf(':');
				string path = (colon < 0 ? line : line.Substring(0, colon)).Trim();
				if (path.Length == 0) continue;
				GameObject go = Child(root, path);
				if (colon < 0) continue;
				foreach (string w in line.Substring(colon + 1).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
					if (go.animation != null) go.animation.AddClip(new AnimationClip { name = w }, w);
					else if (w == "inactive") go.activeFlag = false;
					else if (w.Contains("=")) binds.Add(new KeyValuePair<GameObject, string>(go, w));
					else
					{
						Type t = EngineLoop.FindType(w);
						if (t == null) throw new ArgumentException(file + ": no component named " + w);
						go.Attach(t);
					}
			}
			foreach (KeyValuePair<GameObject, string> b in binds)
			{
				string[] kv = b.Value.Split('=');
				foreach (Component c in b.Key.components)
				{
					System.Reflection.FieldInfo f = c.GetType().GetField(kv[0]);
					if (f == null) continue;
					if (f.FieldType == typeof(string)) { f.SetValue(c, kv[1]); continue; }
					GameObject target = Child(root, kv[1]);
					f.SetValue(c, f.FieldType == typeof(GameObject) ? target : f.FieldType == typeof(Transform) ? (object)target.transform : target.GetComponent(f.FieldType));
				}
			}
			if (root.animation != null) root.animation.clip = new AnimationClip { name = name };
			EngineLoop.objects.RemoveAll(g => g.transform.root == root.transform);
			return root;
		}

		// The object at path under root, made with its parents where it is not there yet.
		static GameObject Child(GameObject root, string path)
		{
			Transform t = root.transform;
			if (path != ".")
				foreach (string part in path.Split('/'))
				{
					Transform c = t.children.Find(x => x.name == part);
					if (c == null) { c = new GameObject(part).transform; c.SetParentRaw(t); }
					t = c;
				}
			return t.gameObject;
		}
	}

	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal AssetBundle(byte[] zip)
		{
			using (ZipArchive a = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
				foreach (ZipArchiveEntry e in a.Entries)
				{
					if (e.FullName.EndsWith("/")) continue;
					MemoryStream m = new MemoryStream();
					using (Stream s = e.Open()) s.CopyTo(m);
					entries[e.Name] = m.ToArray();
					files[e.Name] = e.Name;
					string bare = Path.GetFileNameWithoutExtension(e.Name);
					if (!entries.ContainsKey(bare)) { entries[bare] = entries[e.Name]; files[bare] = e.Name; }
				}
		}

		public Object Load(string name) { return Load(name, typeof(Object)); }
		public Object Load(string name, Type type)
		{
			byte[] data;
			if (!entries.TryGetValue(name, out data)) return null;
			return Art.Load(files[name], name, data, type);
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW
	{
		static readonly HttpClient http = new HttpClient();
		internal static readonly Dictionary<string, AssetBundle> cache = new Dictionary<string, AssetBundle>();

		readonly Task<byte[]> task;
		string err;
		AssetBundle bundle;

		readonly string url;

		public WWW(string url) : this(url, (HttpContent)null) { }
		public WWW(string url, WWWForm form) : this(url, new FormUrlEncodedContent(form.fields)) { }
		WWW(string url, HttpContent post)
		{
			this.url = url;
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = Uri.UnescapeDataString(url.Substring(7));
				while (path.StartsWith("//")) path = path.Substring(1);
				if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
				task = Task.Run(() => File.ReadAllBytes(path));
			}
			else task = Fetch(url, post);
		}

		async Task<byte[]> Fetch(string url, HttpContent post)
		{
			using (HttpResponseMessage r = post == null ? await http.GetAsync(url) : await http.PostAsync(url, post))
			{
				byte[] body = await r.Content.ReadAsByteArrayAsync();
				if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
				return body;
			}
		}

		WWW(AssetBundle cached, string url) { this.url = url; bundle = cached; task = Task.FromResult(new byte[0]); }

		// A bundle already fetched for this url and version comes from the cache, without a download.
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			string key = url + "#" + version;
			AssetBundle b;
			if (cache.TryGetValue(key, out b) && b != null) return new WWW(b, url);
			WWW w = new WWW(url);
			w.cacheKey = key;
			return w;
		}
		string cacheKey;

		// Blocks until the transfer is over, so that a coroutine waiting on it resumes the same frame on every run.
		internal bool WaitDone()
		{
			try { task.Wait(TimeSpan.FromSeconds(60)); } catch (AggregateException) { }
			return true;
		}

		bool isDone { get { return task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public byte[] bytes { get { return task.IsCompletedSuccessfully ? task.Result : new byte[0]; } }
		public string text { get { return isDone ? Decode(bytes) : ""; } }
		public string error
		{
			get
			{
				if (!isDone || task.IsCompletedSuccessfully) return null;
				if (err == null) { Exception e = task.Exception.GetBaseException(); err = e.Message; }
				return err;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && task.IsCompletedSuccessfully)
				{
					try { bundle = new AssetBundle(task.Result); }
					catch (InvalidDataException) { Debug.LogError("The AssetBundle '" + url + "' can't be loaded"); return null; }
					bundle.name = url;
					if (cacheKey != null) cache[cacheKey] = bundle;
				}
				return bundle;
			}
		}

		// Images are art: a blank placeholder of the right kind.
		public Texture2D texture { get { return isDone ? new Texture2D { name = url } : null; } }

		internal static string Decode(byte[] data)
		{
			int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
			return Encoding.UTF8.GetString(data, skip, data.Length - skip);
		}
	}
}
