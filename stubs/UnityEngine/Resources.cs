// Stand-in for the Unity engine (UnityEngine.Resources, TextAsset, AssetBundle, Caching): Resources.Load reads
// the folder UnityEngine.StandIn.Engine.ResourcesPath. "<path>.prefab.json" is a view (a GameObject tree) and
// "<path>.asset.json" a ScriptableObject (see StandIn/ViewLoader.cs); any other file "<path>.<ext>" is a TextAsset;
// null when there is none, as in Unity.
// There are no asset bundles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string full = Path.Combine(Engine.ResourcesPath, path.Replace('\\', '/'));
			string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
			if (!Directory.Exists(dir) || file.Length == 0) return null;
			bool wantsView = systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance);
			if (wantsView && File.Exists(full + ".prefab.json"))
			{
				GameObject view = (GameObject)Cached(full + ".prefab.json", f => ViewLoader.Load(f, file));
				if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject)) return view;
				return view.GetComponent(systemTypeInstance);
			}
			if ((systemTypeInstance == typeof(Object) || typeof(ScriptableObject).IsAssignableFrom(systemTypeInstance)) && File.Exists(full + ".asset.json"))
			{
				Object asset = Cached(full + ".asset.json", f => ViewLoader.LoadAsset(f, file));
				return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
			}
			if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
			foreach (string f in Directory.GetFiles(dir, file + ".*"))
			{
				if (Path.GetFileNameWithoutExtension(f) != file || f.EndsWith(".prefab.json") || f.EndsWith(".asset.json") || f.EndsWith(".meta")) continue;
				return Cached(f, x => new TextAsset(File.ReadAllBytes(x)) { name = file });
			}
			return null;
		}

		static Object Cached(string file, Func<string, Object> load)
		{
			Object o;
			if (!loaded.TryGetValue(file, out o) || !o) loaded[file] = o = load(file);
			return o;
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> found = new List<Object>();
			string dir = Path.Combine(Engine.ResourcesPath, path);
			if (!Directory.Exists(dir)) return found.ToArray();
			HashSet<string> names = new HashSet<string>();
			foreach (string f in Directory.GetFiles(dir))
			{
				string name = Path.GetFileName(f);
				name = name.EndsWith(".prefab.json") ? name.Substring(0, name.Length - ".prefab.json".Length) : Path.GetFileNameWithoutExtension(name);
				if (name.EndsWith(".asset.json")) name = name.Substring(0, name.Length - ".asset.json".Length);
				if (f.EndsWith(".meta") || !names.Add(name)) continue;
				Object o = Load(Path.Combine(path, name), systemTypeInstance);
				if (o != null) found.Add(o);
			}
			return found.ToArray();
		}

		public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }

		/// <summary>
		/// Frees nothing and keeps the loaded cache; the operation is done at once, whereas Unity
		/// unloads unreferenced assets in the background.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDoneValue = true }; }

		public static void UnloadAsset(Object assetToUnload)
		{
			// Only drops the cache entries, so the next Load of that path reads the file into a
			// new object; Unity unloads the asset's data from memory.
			foreach (KeyValuePair<string, Object> p in new List<KeyValuePair<string, Object>>(loaded))
				if (p.Value == assetToUnload) loaded.Remove(p.Key);
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;

		public TextAsset() : this(new byte[0]) { }
		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
		internal TextAsset(byte[] data) { this.data = data; }

		public byte[] bytes { get { return data; } }

		public string text
		{
			get
			{
				string s = Encoding.UTF8.GetString(data);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		public override string ToString() { return text; }
	}

	public class AssetBundle : Object
	{
		public Object mainAsset { get { return null; } }
		public bool Contains(string name) { return false; }
		public Object LoadAsset(string name) { return null; }
		public T LoadAsset<T>(string name) where T : Object { return null; }
		public Object[] LoadAllAssets() { return new Object[0]; }
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
		/// <summary>
		/// Always false, as nothing is cached here; Unity reports whether that version of the
		/// bundle is in the cache.
		/// </summary>
		public static bool IsVersionCached(string url, int version) { return false; }
		public static bool ClearCache() { return true; }
	}
}
