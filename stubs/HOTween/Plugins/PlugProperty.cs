// Stand-in for HOTween's property plug-ins (Holoville.HOTween.Plugins): moves one field or property of a
// target, found by name through reflection, from its start value to its end value.
using System;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween.Plugins
{
	public class PlugProperty
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

		readonly string propName;
		readonly object value;
		readonly bool isRelative;
		PropertyInfo property;
		FieldInfo fieldInfo;
		object from;
		object to;

		public PlugProperty(string propName, object value, bool isRelative)
		{
			this.propName = propName;
			this.value = value;
			this.isRelative = isRelative;
		}

		public string PropName { get { return propName; } }

		// A fresh copy for one tween, as one TweenParms may start several.
		internal PlugProperty Clone()
		{
			return new PlugProperty(propName, value, isRelative);
		}

		Type ValueType { get { return property != null ? property.PropertyType : fieldInfo.FieldType; } }

		object Get(object target) { return property != null ? property.GetValue(target, null) : fieldInfo.GetValue(target); }

		void Set(object target, object v)
		{
			if (property != null) property.SetValue(target, v, null);
			else fieldInfo.SetValue(target, v);
		}

		// Finds the member and takes its current value as the start (or, for From, as the end);
		// false when the target has no such member.
		internal bool Startup(object target, bool isFrom)
		{
			Type type = target.GetType();
			property = type.GetProperty(propName, Flags);
			if (property == null)
			{
				fieldInfo = type.GetField(propName, Flags);
				if (fieldInfo == null) return false;
			}
			object current = Get(target);
			object given = Convert(value, ValueType);
			if (isRelative) given = Lerp(current, given, 1f, true);
			if (isFrom)
			{
				from = given;
				to = current;
				Set(target, from);
			}
			else
			{
				from = current;
				to = given;
			}
			return true;
		}

		internal void Update(object target, float fraction)
		{
			Set(target, Lerp(from, to, fraction, false));
		}

		static object Convert(object v, Type type)
		{
			if (v == null || type.IsInstanceOfType(v)) return v;
			return System.Convert.ChangeType(v, type);
		}

		// a + (b - a) * t; with add, a + b.
		static object Lerp(object a, object b, float t, bool add)
		{
			if (a is Vector3)
			{
				Vector3 va = (Vector3)a, vb = (Vector3)b;
				return add ? va + vb : va + (vb - va) * t;
			}
			if (a is Vector2)
			{
				Vector2 va = (Vector2)a, vb = (Vector2)b;
				return add ? va + vb : va + (vb - va) * t;
			}
			if (a is Color)
			{
				Color ca = (Color)a, cb = (Color)b;
				return add ? ca + cb : ca + (cb - ca) * t;
			}
			double da = System.Convert.ToDouble(a), db = System.Convert.ToDouble(b);
			double r = add ? da + db : da + (db - da) * t;
			Type type = a.GetType();
			if (type == typeof(int) || type == typeof(long)) r = Math.Round(r);
			return System.Convert.ChangeType(r, type);
		}
	}
}
