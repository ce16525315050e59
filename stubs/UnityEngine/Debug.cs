// Stand-in for the Unity engine (UnityEngine.Debug, StackTraceUtility, UnityException): log lines go to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{

		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// The context object is ignored; in Unity's editor it marks which object to highlight when
		/// the log entry is selected.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }

	}

	public static class StackTraceUtility
	{
		public static string ExtractStackTrace() { return Environment.StackTrace; }

		public static string ExtractStringFromException(object exception)
		{
			Exception e = exception as Exception;
			return e == null ? "" : e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
		}
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
}

namespace UnityEngine.Profiling
{
	// Stand-in for the Unity engine's profiler: samples are not recorded.
	public static class Profiler
	{
		public static void BeginSample(string name) { }
		public static void EndSample() { }
	}
}
