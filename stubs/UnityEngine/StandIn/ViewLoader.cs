// Stand-in for the Unity engine: loads a view (what Unity keeps as a prefab) for Resources.Load from
// Resources/<path>.prefab.json. The view is an asset: its behaviours get no messages until it is instantiated.
//
// Format: one JSON object per GameObject, every key optional:
//   {
//     "name": "Dialog",                          // default: the file name (root) or "GameObject"
//     "active": true, "tag": "Untagged", "layer": 0,
//     "position": {"x": 0, "y": 0, "z": 0},      // local position; "rotation" (Euler angles) and "scale" alike
//     "components": [                            // in this order; a Transform is always there
//       { "type": "UILabel",                     // type name (Name or FullName) from any loaded assembly
//         "enabled": true,
//         "fields": {                            // field or settable property name (any visibility) -> value
//           "text": "Hello",                     // plain values as Newtonsoft.Json reads them (enums by name or number)
//           "color": {"r": 1, "g": 1, "b": 1, "a": 1},   // objects set member by member (Vector3, Color, own classes)
//           "button": {"ref": "Panel/OK"},       // a GameObject, or its component of the field's type, by path
//                                                //   from the view's root ("" is the root itself)
//           "label": {"ref": "Panel/OK", "type": "UILabel"},   // the component of a given type
//           "config": {"resource": "Texts/config"},   // an asset: Resources.Load(path, field type)
//           "items": [{"ref": "A"}, {"ref": "B"}]     // arrays and List<T> of any of these
//         } } ],
//     "children": [ { ... } ]
//   }
// A ScriptableObject asset (Resources/<path>.asset.json) is one object: {"type": "UILayeringLaw", "fields": {...}}
// with "fields" as above ("ref" has no tree to point into there).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine.StandIn
{
	public static class ViewLoader
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Reads a view file into a GameObject tree that is not in the scene (an asset).</summary>
		public static GameObject Load(string file, string defaultName)
		{
			JObject json = JObject.Parse(File.ReadAllText(file));
			List<Action> links = new List<Action>();
			GameObject root = null;
			Engine.HoldLifecycle(true);
			try
			{
				root = Build(json, null, defaultName, () => root, links);
				foreach (Action link in links) link();
			}
			finally { Engine.HoldLifecycle(false); }
			return root;
		}

		/// <summary>Reads a ScriptableObject asset file.</summary>
		public static Object LoadAsset(string file, string defaultName)
		{
			JObject json = JObject.Parse(File.ReadAllText(file));
			string typeName = (string)json["type"];
			Type type = FindType(typeName);
			if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type)) { Debug.LogError("Asset " + defaultName + ": no ScriptableObject type " + typeName); return null; }
			ScriptableObject asset = ScriptableObject.CreateInstance(type);
			asset.name = defaultName;
			JObject fields = json["fields"] as JObject;
			if (fields != null) SetMembers(asset, fields, () => null);
			return asset;
		}

		static GameObject Build(JObject json, Transform parent, string defaultName, Func<GameObject> root, List<Action> links)
		{
			GameObject go = new GameObject((string)json["name"] ?? defaultName, false);
			if (parent != null) go.transform.SetParent(parent, false);
			if (json["active"] != null) go.activeSelfValue = (bool)json["active"];
			if (json["tag"] != null) go.tag = (string)json["tag"];
			if (json["layer"] != null) go.layer = (int)json["layer"];
			if (json["position"] != null) go.transform.localPosition = (Vector3)Convert(json["position"], typeof(Vector3), root);
			if (json["rotation"] != null) go.transform.localEulerAngles = (Vector3)Convert(json["rotation"], typeof(Vector3), root);
			if (json["scale"] != null) go.transform.localScale = (Vector3)Convert(json["scale"], typeof(Vector3), root);
			foreach (JObject c in (json["components"] as JArray) ?? new JArray())
			{
				string typeName = (string)c["type"];
				Type type = FindType(typeName);
				if (type == null) { Debug.LogError("View " + defaultName + ": no component type " + typeName); continue; }
				Component component = go.AddComponent(type);
				if (component == null) continue;
				if (c["enabled"] != null && component is Behaviour) ((Behaviour)component).enabledValue = (bool)c["enabled"];
				JObject fields = c["fields"] as JObject;
				if (fields != null) links.Add(() => SetMembers(component, fields, root));
			}
			foreach (JObject child in (json["children"] as JArray) ?? new JArray())
				Build(child, go.transform, "GameObject", root, links);
			return go;
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t != null) return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && t.Name == name && (typeof(Component).IsAssignableFrom(t) || typeof(ScriptableObject).IsAssignableFrom(t))) return t;
			}
			return null;
		}

		static void SetMembers(object target, JObject fields, Func<GameObject> root)
		{
			Type type = target.GetType();
			foreach (JProperty p in fields.Properties())
			{
				FieldInfo f = null;
				PropertyInfo prop = null;
				for (Type t = type; t != null && f == null && prop == null; t = t.BaseType)
				{
					f = t.GetField(p.Name, Members | BindingFlags.DeclaredOnly);
					if (f == null) prop = t.GetProperty(p.Name, Members | BindingFlags.DeclaredOnly);
				}
				if (f != null) f.SetValue(target, Convert(p.Value, f.FieldType, root));
				else if (prop != null && prop.CanWrite) prop.SetValue(target, Convert(p.Value, prop.PropertyType, root));
				else Debug.LogError("View: " + type.Name + " has no field " + p.Name);
			}
		}

		static object Convert(JToken token, Type type, Func<GameObject> root)
		{
			if (token == null || token.Type == JTokenType.Null) return null;
			if (typeof(Object).IsAssignableFrom(type)) return Reference(token as JObject, type, root);
			if (type.IsArray && token is JArray)
			{
				JArray items = (JArray)token;
				Array a = Array.CreateInstance(type.GetElementType(), items.Count);
				for (int i = 0; i < items.Count; i++) a.SetValue(Convert(items[i], type.GetElementType(), root), i);
				return a;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && token is JArray)
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (JToken item in (JArray)token) list.Add(Convert(item, type.GetGenericArguments()[0], root));
				return list;
			}
			if (token is JObject && type != typeof(string) && !typeof(IDictionary).IsAssignableFrom(type))
			{
				object o = Activator.CreateInstance(type, true);
				SetMembers(o, (JObject)token, root);
				return o;
			}
			return token.ToObject(type);
		}

		static Object Reference(JObject json, Type type, Func<GameObject> root)
		{
			if (json == null) return null;
			if (json["resource"] != null) return Resources.Load((string)json["resource"], type);
			string path = (string)json["ref"] ?? "";
			if (root() == null) return null;
			Transform t = path.Length == 0 ? root().transform : root().transform.Find(path);
			if (t == null) { Debug.LogError("View " + root().name + ": no object " + path); return null; }
			if (type.IsAssignableFrom(typeof(GameObject))) return t.gameObject;
			Type wanted = json["type"] != null ? FindType((string)json["type"]) ?? type : type;
			return t.gameObject.GetComponent(wanted);
		}
	}
}
