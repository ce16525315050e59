// Stand-in for the Unity engine's platform bridges: AndroidJavaObject/AndroidJavaClass/AndroidJNI (no Java here:
// fields hold what is set, calls answer the default), Social (nobody signed in), Unity Ads
// (UnityEngine.Advertisements: no ad is ever ready), UnityEngine.Assertions, UnityEngine.UI, and the
// local-notification plugin's LocalNotification (nothing is shown; ids are handed out).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		internal string className { get; private set; }

		public T Get<T>(string fieldName) { object v; return fields.TryGetValue(fieldName, out v) ? (T)v : default(T); }
		public void Set<T>(string fieldName, T val) { fields[fieldName] = val; }
		public T GetStatic<T>(string fieldName) { return Get<T>(fieldName); }
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
		public IntPtr GetRawObject() { return IntPtr.Zero; }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public sealed class AndroidJavaException : Exception
	{
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
		public static IntPtr ExceptionOccurred() { return IntPtr.Zero; }
		public static void ExceptionDescribe() { }
		public static void ExceptionClear() { }
	}

	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();

		sealed class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { callback(false); }
			public bool authenticated { get { return false; } }
			public bool underage { get { return false; } }
			public string userName { get { return ""; } }
			public string id { get { return "0"; } }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		bool underage { get; }
		string userName { get; }
		string id { get; }
	}

	public interface IAchievement
	{
		void ReportProgress(Action<bool> callback);
		string id { get; set; }
		double percentCompleted { get; set; }
		bool completed { get; }
		bool hidden { get; }
		DateTime lastReportedDate { get; }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }
		public static bool testMode { get; private set; }

		public static void Initialize(string gameId) { Initialize(gameId, false); }
		public static void Initialize(string gameId, bool testMode) { isInitialized = true; Advertisement.testMode = testMode; }
		public static bool IsReady() { return false; }
		public static bool IsReady(string placementId) { return false; }
		public static void Show() { Show(null, null); }
		public static void Show(ShowOptions showOptions) { Show(null, showOptions); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Failed);
		}
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public enum ShowResult { Failed, Skipped, Finished }
}

namespace UnityEngine.Assertions
{
	// The namespace is imported (BattleStartCommand.cs); no assertion is called.
	public static class Assert { }
}

namespace UnityEngine.UI
{
	// The namespace is imported by 13 files that use none of its types; Text stands for it.
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}
}

namespace UnityStandardAssets.ImageEffects
{
	// Stand-in for Unity Standard Assets' image effects: the blur holds its settings; nothing is drawn.
	public class BlurEffect : UnityEngine.MonoBehaviour
	{
		public int iterations = 3;
		public float blurSpread = 0.6f;
		public UnityEngine.Shader blurShader;
	}
}

// Stand-in for the local-notification plugin (global namespace): nothing is shown; each notification gets an id.
public static class LocalNotification
{
	static int lastId;

	public sealed class Action
	{
		public Action(string identifier, string title, UnityEngine.MonoBehaviour handler) { Identifier = identifier; Title = title; Handler = handler; }
		public string Identifier { get; private set; }
		public string Title { get; private set; }
		public UnityEngine.MonoBehaviour Handler { get; private set; }
	}

	public static int SendNotification(int id, long delay, string title, string message, UnityEngine.Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, string soundName, string channel, params Action[] actions)
	{
		return ++lastId;
	}

	public static void CancelNotification(int id) { }
}
