// Stand-in for NGUI 2.x (NGUIMath): the bounds of the widgets under a transform, from each widget's
// relativeSize and pivot through its transform.
using UnityEngine;

public static class NGUIMath
{
	// Bounds in world space of every widget at or below trans.
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		return Calculate(trans, null);
	}

	// Bounds of every widget at or below trans, in trans's own space.
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans);
	}

	// Bounds of every widget at or below child, in root's space.
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		return Calculate(child, root);
	}

	static Bounds Calculate(Transform trans, Transform space)
	{
		if (trans == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>();
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in widgets)
		{
			if (!w.enabled) continue;
			Vector2 size = w.relativeSize;
			Vector2 offset = w.pivotOffset;
			float left = offset.x * size.x;
			float top = offset.y * size.y;
			Vector3[] corners =
			{
				new Vector3(left, top, 0f),
				new Vector3(left + size.x, top, 0f),
				new Vector3(left, top - size.y, 0f),
				new Vector3(left + size.x, top - size.y, 0f)
			};
			Transform wt = w.transform;
			foreach (Vector3 corner in corners)
			{
				Vector3 v = wt.TransformPoint(corner);
				if (space != null) v = space.InverseTransformPoint(v);
				if (!any)
				{
					min = max = v;
					any = true;
				}
				else
				{
					min = Vector3.Min(min, v);
					max = Vector3.Max(max, v);
				}
			}
		}
		if (!any)
		{
			Vector3 origin = space != null ? space.InverseTransformPoint(trans.position) : trans.position;
			return new Bounds(origin, Vector3.zero);
		}
		Bounds b = new Bounds(min, Vector3.zero);
		b.Encapsulate(max);
		return b;
	}

	// Moves from from toward to by strength per second over deltaTime, as a spring settles.
	internal static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		float t = 1f - Mathf.Exp(-strength * deltaTime);
		return Vector3.Lerp(from, to, t);
	}
}
