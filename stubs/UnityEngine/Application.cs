// Stand-in for the Unity engine (UnityEngine.Application, Time, Screen, Input, SystemInfo, PlayerPrefs): values of
// this machine, a fixed screen, no input unless UnityEngine.StandIn.Engine presses it, PlayerPrefs kept in
// PlayerPrefs.json under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Application
	{
		internal static string persistentDataPathValue = Path.Combine(Path.GetTempPath(), "standin-persistent");
		internal static int loadedLevelValue = -1;
		internal static string loadedLevelNameValue = "";

		public static string persistentDataPath { get { return persistentDataPathValue; } }
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static int targetFrameRate { get; set; } = -1;

		public static RuntimePlatform platform
		{
			get
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsPlayer;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				string english = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				SystemLanguage language;
				return Enum.TryParse(english, out language) ? language : SystemLanguage.Unknown;
			}
		}

		public static int loadedLevel { get { return loadedLevelValue; } }
		public static string loadedLevelName { get { return loadedLevelNameValue; } }

		public static void LoadLevel(string name) { Engine.LoadLevel(name, null); }
		public static void LoadLevel(int index) { Engine.LoadLevel(Engine.SceneName(index), null); }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.LoadLevel(levelName, op);
			return op;
		}

		public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(Engine.SceneName(index)); }

		public static void Quit() { Engine.quitRequested = true; }

		/// <summary>
		/// Only writes the URL to the log; Unity opens it in the system's browser or handler.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	public static class Time
	{
		static float lastReal = -1f;
		internal static float levelLoadTime;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		/// <summary>
		/// Always equals time here, so it follows every frame; in Unity it moves in whole
		/// fixedDeltaTime steps, as of the latest FixedUpdate.
		/// </summary>
		public static float fixedTime { get { return time; } }
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static float realtimeSinceStartup { get { return (float)Engine.Clock.Elapsed.TotalSeconds; } }

		internal static void BeginFrame(float? step)
		{
			float now = realtimeSinceStartup;
			float delta = step ?? (lastReal < 0f ? 0f : Math.Min(now - lastReal, maximumDeltaTime));
			lastReal = now;
			unscaledDeltaTime = delta;
			unscaledTime += delta;
			deltaTime = delta * timeScale;
			time += deltaTime;
			frameCount++;
			Input.BeginFrame();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed at 1280 by 720 and cannot be changed from outside; Unity
		/// reports the real resolution of the window or screen.
		/// </summary>
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		/// <summary>
		/// A fixed value; Unity reports the display's real dots per inch, or 0 when it cannot tell.
		/// </summary>
		public static float dpi { get { return 160f; } }
		public static bool fullScreen { get; set; } = true;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly List<KeyValuePair<KeyCode, bool>> pending = new List<KeyValuePair<KeyCode, bool>>();

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// No touch input is ever reported here: the array is always empty and touchCount is 0.
		/// </summary>
		public static Touch[] touches { get { return new Touch[0]; } }
		public static int touchCount { get { return 0; } }
		public static bool anyKey { get { return held.Count > 0; } }

		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
		/// <summary>
		/// Always 0, so no axis ever moves; Unity reads the axes set up in its Input Manager from
		/// keys, mouse and joysticks.
		/// </summary>
		public static float GetAxis(string axisName) { return 0f; }

		internal static void Set(KeyCode key, bool pressed) { pending.Add(new KeyValuePair<KeyCode, bool>(key, pressed)); }

		internal static void BeginFrame()
		{
			down.Clear();
			up.Clear();
			foreach (KeyValuePair<KeyCode, bool> p in pending)
			{
				if (p.Value && held.Add(p.Key)) down.Add(p.Key);
				if (!p.Value && held.Remove(p.Key)) up.Add(p.Key);
			}
			pending.Clear();
		}
	}

	// No on-screen keyboard opens here; NGUI's UIInput keeps one (mKeyboard).
	public class TouchScreenKeyboard
	{
		public bool active { get; set; }
		public string text { get; set; } = "";
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get
			{
				const string dmi = "/sys/devices/virtual/dmi/id/product_name";
				try { if (File.Exists(dmi)) return File.ReadAllText(dmi).Trim(); } catch (Exception) { }
				return RuntimeInformation.OSArchitecture.ToString();
			}
		}

		public static string deviceName { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int graphicsMemorySize { get { return 0; } }
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static string graphicsDeviceVendor { get { return ""; } }
		public static int graphicsDeviceID { get { return 0; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }

		/// <summary>One device a data folder: two starts with two data folders are two devices.</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName + "/" + Path.GetFullPath(Application.persistentDataPath)));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, int> ints = new Dictionary<string, int>();
			public Dictionary<string, float> floats = new Dictionary<string, float>();
			public Dictionary<string, string> strings = new Dictionary<string, string>();
		}

		static Store store;
		static string storePath;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Store Prefs
		{
			get
			{
				if (store == null || storePath != FilePath)
				{
					storePath = FilePath;
					store = File.Exists(storePath) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(storePath)) ?? new Store() : new Store();
				}
				return store;
			}
		}

		static void Remove(string key)
		{
			Prefs.ints.Remove(key);
			Prefs.floats.Remove(key);
			Prefs.strings.Remove(key);
		}

		public static void SetInt(string key, int value) { Remove(key); Prefs.ints[key] = value; }
		public static void SetString(string key, string value) { Remove(key); Prefs.strings[key] = value; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return Prefs.ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { float v; return Prefs.floats.TryGetValue(key, out v) ? v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return Prefs.strings.TryGetValue(key, out v) ? v : defaultValue; }

		public static void DeleteKey(string key) { Remove(key); }

		public static void Save()
		{
			if (store == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(storePath));
			File.WriteAllText(storePath, JsonConvert.SerializeObject(store, Formatting.Indented));
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
		LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
	}

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
		Hugarian = 18
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
	}
}
