// Stand-in for the Unity engine: the engine's own side (no Unity API). The start program uses
// UnityEngine.StandIn.Engine to set the folders, add scenes (a scene is a new GameObject holding given
// components), open one and run frames; the rest of the stand-in keeps its scene and object lifecycle here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine.StandIn
{
	public static class Engine
	{
		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>();
		static readonly List<string> sceneOrder = new List<string>();
		internal static readonly Stopwatch Clock = Stopwatch.StartNew();
		static string pendingLevel;
		static List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
		static int building;
		internal static bool quitRequested;

		/// <summary>Folder that Resources.Load reads from (the project's Resources/).</summary>
		public static string ResourcesPath { get; set; } = "Resources";

		/// <summary>Folder for Application.persistentDataPath (PlayerPrefs are kept there).</summary>
		public static string PersistentDataPath
		{
			get { return Application.persistentDataPathValue; }
			set { Application.persistentDataPathValue = value; Directory.CreateDirectory(value); }
		}

		/// <summary>Called each frame once input is read, before Start and Update: where Unity sends the OnMouse*
		/// messages and NGUI's camera its touch messages (the start program's input sends them from here).</summary>
		public static event Action InputEvents;

		/// <summary>True once Application.Quit was called.</summary>
		public static bool QuitRequested { get { return quitRequested; } }

		/// <summary>Adds a scene: opening it makes a new GameObject named after it holding the given components.</summary>
		public static void AddScene(string name, params Type[] components)
		{
			if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
			scenes[name] = components;
		}

		/// <summary>Opens the first scene: objects not kept by DontDestroyOnLoad go, the scene's GameObject is made.</summary>
		public static GameObject OpenScene(string name) { return OpenScene(name, false); }

		static GameObject OpenScene(string name, bool levelWasLoaded)
		{
			int index = sceneOrder.IndexOf(name);
			if (index < 0) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return null; }
			foreach (GameObject root in roots.ToArray())
				if (!root.keptOnLoad) DestroyNow(root);
			Application.loadedLevelValue = index;
			Application.loadedLevelNameValue = name;
			Time.levelLoadTime = Time.time;
			GameObject scene = new GameObject(name, scenes[name]);
			if (levelWasLoaded)
				foreach (MonoBehaviour b in behaviours.ToArray())
					if (b.live) Messages.Call(b, "OnLevelWasLoaded", index, false);
			return scene;
		}

		/// <summary>Runs one frame with the time passed since the last frame (at most Time.maximumDeltaTime).</summary>
		public static void Step() { Step(null); }

		static float fixedTimeLeft;

		/// <summary>Runs one frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end of frame, destroys, level
		/// loads. deltaTime (unscaled), if given, is the frame's length instead of the time passed.</summary>
		public static void Step(float? deltaTime)
		{
			Time.BeginFrame(deltaTime);
			InputEvents?.Invoke();
			foreach (MonoBehaviour b in behaviours.ToArray()) CallStart(b);
			// FixedUpdate as often as whole fixed steps have passed in game time.
			for (fixedTimeLeft += Time.deltaTime; fixedTimeLeft >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f; fixedTimeLeft -= Time.fixedDeltaTime)
				foreach (MonoBehaviour b in behaviours.ToArray())
					if (b.live && b.started) Messages.Call(b, "FixedUpdate", null, false);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.live && b.started) Messages.Call(b, "Update", null, false);
			Invokes.Run();
			Coroutines.Run(false);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.live && b.started) Messages.Call(b, "LateUpdate", null, false);
			Coroutines.Run(true);
			DestroyDue();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				OpenScene(level, true);
				foreach (AsyncOperation op in pendingLoads) op.isDoneValue = true;
				pendingLoads.Clear();
			}
		}

		/// <summary>Runs frames until Application.Quit is called or the condition (if given) holds; then sends OnApplicationQuit.</summary>
		public static void Run(Func<bool> until = null, int frameMilliseconds = 16)
		{
			while (!quitRequested && (until == null || !until()))
			{
				Step();
				if (frameMilliseconds > 0) System.Threading.Thread.Sleep(frameMilliseconds);
			}
			if (quitRequested) Shutdown();
		}

		/// <summary>Presses (true) or releases (false) a key or mouse button (KeyCode.Mouse0..) from the next frame on.</summary>
		public static void SetKey(KeyCode key, bool pressed) { Input.Set(key, pressed); }

		/// <summary>Sets Input.mousePosition.</summary>
		public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }

		/// <summary>Sends OnApplicationPause / OnApplicationFocus to every live behaviour; pausing saves PlayerPrefs.</summary>
		public static void Pause(bool paused)
		{
			if (paused) PlayerPrefs.Save();
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.live) Messages.Call(b, "OnApplicationPause", paused, false);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.live) Messages.Call(b, "OnApplicationFocus", !paused, false);
		}

		/// <summary>Ends the game as Unity does on quitting: OnApplicationQuit, PlayerPrefs saved, every object destroyed.</summary>
		public static void Shutdown()
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.live) Messages.Call(b, "OnApplicationQuit", null, false);
			PlayerPrefs.Save();
			foreach (GameObject root in roots.ToArray()) DestroyNow(root);
		}

		internal static void LoadLevel(string name, AsyncOperation op)
		{
			pendingLevel = name;
			if (op != null) pendingLoads.Add(op);
		}

		internal static string SceneName(int index) { return index >= 0 && index < sceneOrder.Count ? sceneOrder[index] : null; }

		internal static bool IsLoadingLevel { get { return pendingLevel != null; } }

		// ---- registry ----

		internal static void Register(GameObject go)
		{
			gameObjects.Add(go);
			roots.Add(go);
		}

		internal static void RootAdded(GameObject go) { if (go.inScene && !go.destroyed) roots.Add(go); }
		internal static void RootRemoved(GameObject go) { roots.Remove(go); }
		internal static int RootIndex(GameObject go) { return roots.IndexOf(go); }

		internal static List<GameObject> GameObjects() { return new List<GameObject>(gameObjects); }

		internal static List<Object> FindAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in gameObjects)
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			return found;
		}

		internal static GameObject Find(string name)
		{
			if (name.StartsWith("/") || name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject root in roots)
				{
					if (root.name != parts[0]) continue;
					Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				if (name.StartsWith("/")) return null;
			}
			foreach (GameObject go in gameObjects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		// ---- lifecycle ----

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == typeof(Transform)) return go.transform;
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("AddComponent: '" + type + "' is not a component type");
				return null;
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(go, c);
			foreach (object a in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				RequireComponent r = (RequireComponent)a;
				foreach (Type t in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (t != null && go.GetComponent(t) == null) AddComponent(go, t);
			}
			if (building == 0) Refresh(c as MonoBehaviour);
			return c;
		}

		internal static void Attach(GameObject go, Component c)
		{
			c.gameObjectValue = go;
			go.components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && go.inScene) behaviours.Add(b);
		}

		static void Refresh(MonoBehaviour b)
		{
			if (b == null || b.destroyed || !b.gameObject.inScene) return;
			if (!b.awoken && b.gameObject.activeInHierarchy)
			{
				b.awoken = true;
				Messages.Call(b, "Awake", null, false);
				if (b.destroyed) return;
			}
			bool shouldLive = b.awoken && b.enabledValue && b.gameObject.activeInHierarchy && !b.destroyed;
			if (shouldLive && !b.live)
			{
				b.live = true;
				Messages.Call(b, "OnEnable", null, false);
			}
			else if (!shouldLive && b.live)
			{
				b.live = false;
				Messages.Call(b, "OnDisable", null, false);
			}
		}

		static void CallStart(MonoBehaviour b)
		{
			if (!b.live || b.started) return;
			b.started = true;
			Messages.Call(b, "Start", null, false);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (building == 0) Refresh(b as MonoBehaviour);
		}

		internal static void ActiveChanged(GameObject go)
		{
			if (building > 0 || !go.inScene) return;
			foreach (Transform t in go.transform.SelfAndDescendants())
			{
				bool active = t.gameObject.activeInHierarchy;
				foreach (Component c in t.gameObject.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null) continue;
					if (!active) Coroutines.Stop(b, x => true);
					Refresh(b);
				}
			}
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keptOnLoad = true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if ((object)obj == null || obj.destroyed) return;
			toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyDue()
		{
			List<KeyValuePair<Object, float>> due = toDestroy.FindAll(p => p.Value <= Time.time);
			toDestroy.RemoveAll(p => p.Value <= Time.time);
			foreach (KeyValuePair<Object, float> p in due) DestroyNow(p.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				roots.Remove(go);
				gameObjects.Remove(go);
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
				DestroyComponent(comp);
				comp.gameObject.components.Remove(comp);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				if (b.live) { b.live = false; Messages.Call(b, "OnDisable", null, false); }
				Coroutines.Stop(b, x => true);
				Invokes.Cancel(b, null);
				if (b.awoken) Messages.Call(b, "OnDestroy", null, false);
				behaviours.Remove(b);
			}
			c.destroyed = true;
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if ((object)original == null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				Object clone = (Object)Copier.ShallowClone(original);
				clone.name = original.name + "(Clone)";
				return clone;
			}
			building++;
			GameObject copy;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			try
			{
				copy = Copier.CopyTree(source, map);
				copy.name = source.name + "(Clone)";
				if (parent != null) copy.transform.SetParent(parent, false);
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			}
			finally { building--; }
			if (building == 0) Awaken(copy);
			return original is GameObject ? copy : (Object)map[original];
		}

		/// <summary>Runs Awake/OnEnable for the behaviours of a tree built while lifecycle calls were held back.</summary>
		internal static void Awaken(GameObject tree)
		{
			foreach (Transform t in tree.transform.SelfAndDescendants())
				foreach (Component c in t.gameObject.components.ToArray())
					Refresh(c as MonoBehaviour);
		}

		internal static void HoldLifecycle(bool hold)
		{
			if (hold) building++; else building--;
		}
	}
}
