// Stand-in for the Unity engine: calling MonoBehaviour messages by name (any visibility, by reflection, as Unity
// does), coroutines and Invoke. An exception in one call is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
	internal static class Messages
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

		static MethodInfo[] Methods(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo[] found;
			if (cache.TryGetValue(key, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			found = list.ToArray();
			cache[key] = found;
			return found;
		}

		static MethodInfo Pick(MonoBehaviour b, string name, object value)
		{
			MethodInfo zero = null, one = null;
			foreach (MethodInfo m in Methods(b.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { if (zero == null) zero = m; }
				else if (one == null && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
			}
			if (value != null) return one ?? zero;
			return zero ?? one;
		}

		internal static bool Has(MonoBehaviour b, string name) { return Methods(b.GetType(), name).Length > 0; }

		/// <summary>Calls the method by name; an IEnumerator result is started as a coroutine unless asked for.</summary>
		internal static object Call(MonoBehaviour b, string name, object value, bool wantEnumerator)
		{
			MethodInfo m = Pick(b, name, value);
			return m == null ? null : Invoke(b, m, value, wantEnumerator);
		}

		static object Invoke(MonoBehaviour b, MethodInfo m, object value, bool wantEnumerator)
		{
			ParameterInfo[] ps = m.GetParameters();
			// A one-parameter method reached with no value is called here with null or the
			// parameter type's default value, unlike Unity's SendMessage, which logs that the
			// function requires a parameter and does not call it.
			object[] args = ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); return null; }
			catch (Exception e) { Debug.LogException(e, b); return null; }
			IEnumerator routine = result as IEnumerator;
			if (routine != null && !wantEnumerator) Coroutines.Start(b, routine, null);
			return result;
		}

		internal static bool SendTo(GameObject go, string name, object value)
		{
			if (go.destroyed || !go.activeInHierarchy) return false;
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				MethodInfo m = Pick(b, name, value);
				if (m == null) continue;
				received = true;
				Invoke(b, m, value, false);
			}
			return received;
		}

		internal static void CheckReceiver(bool received, string name, SendMessageOptions options)
		{
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
		}
	}

	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (owner.destroyed || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			running.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			c.frame = Time.frameCount;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e, c.owner); more = false; }
			if (c.done) return;
			if (!more) { Finish(c); return; }
			object y = c.routine.Current;
			IEnumerator nested = y as IEnumerator;
			if (nested != null) y = Start(c.owner, nested, null);
			c.waitFor = y;
			WaitForSeconds w = y as WaitForSeconds;
			if (w != null) c.resumeAt = Time.time + w.seconds;
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			running.Remove(c);
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object y = c.waitFor;
			if (y is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (y is WaitForSeconds) return Time.time >= c.resumeAt;
			if (y is WWW) return ((WWW)y).isDone;
			if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
			if (y is Coroutine) return ((Coroutine)y).done;
			return c.frame < Time.frameCount;
		}

		internal static void Run(bool endOfFrame)
		{
			foreach (Coroutine c in running.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed) { Finish(c); continue; }
				if (Ready(c, endOfFrame)) Advance(c);
			}
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in running.ToArray())
				if (c.owner == (object)owner && which(c)) Finish(c);
		}
	}

	internal static class Invokes
	{
		sealed class Entry
		{
			internal MonoBehaviour owner;
			internal string methodName;
			internal float due, repeat;
		}

		static readonly List<Entry> entries = new List<Entry>();

		internal static void Add(MonoBehaviour owner, string methodName, float time, float repeat)
		{
			entries.Add(new Entry { owner = owner, methodName = methodName, due = Time.time + time, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour owner, string methodName)
		{
			entries.RemoveAll(e => e.owner == (object)owner && (methodName == null || e.methodName == methodName));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string methodName)
		{
			return entries.Exists(e => e.owner == (object)owner && (methodName == null || e.methodName == methodName));
		}

		internal static void Run()
		{
			foreach (Entry e in entries.ToArray())
			{
				if (!entries.Contains(e) || e.due > Time.time) continue;
				if (e.owner.destroyed) { entries.Remove(e); continue; }
				if (e.repeat > 0f) e.due += e.repeat;
				else entries.Remove(e);
				if (Messages.Has(e.owner, e.methodName)) Messages.Call(e.owner, e.methodName, null, false);
				else Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.methodName + " couldn't be called.");
			}
		}
	}
}
