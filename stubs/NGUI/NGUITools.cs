// Stand-in for NGUI 2.x (NGUITools): adding children (a new object or a copy of a prefab) under a parent,
// activating, destroying and finding objects.
using UnityEngine;

public static class NGUITools
{
	// A new empty object under parent, on parent's layer.
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(go, parent);
		return go;
	}

	// A copy of prefab under parent, at the parent's origin with unit scale, on parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		Attach(go, parent);
		return go;
	}

	static void Attach(GameObject go, GameObject parent)
	{
		if (go == null || parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	// Destroys obj; a game object leaves its parent at once, so a following Reposition skips it.
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	// The nearest T on go or above it.
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	// The first camera that draws the given layer.
	public static Camera FindCameraForLayer(int layer)
	{
		int layerMask = 1 << layer;
		foreach (Camera cam in Object.FindObjectsOfType<Camera>())
		{
			if ((cam.cullingMask & layerMask) != 0) return cam;
		}
		return null;
	}

	// The text without NGUI's colour codes ([rrggbb] and [-]).
	internal static string StripSymbols(string text)
	{
		if (text == null) return null;
		System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] == '[')
			{
				if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']')
				{
					i += 2;
					continue;
				}
				if (i + 7 < text.Length && text[i + 7] == ']' && IsHex(text.Substring(i + 1, 6)))
				{
					i += 7;
					continue;
				}
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}

	static bool IsHex(string s)
	{
		foreach (char c in s)
		{
			if (!System.Uri.IsHexDigit(c)) return false;
		}
		return true;
	}
}
