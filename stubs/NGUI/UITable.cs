// Stand-in for NGUI 2.x (UITable): lays its children out in rows of `columns` (0: one row) by each
// child's widget bounds plus padding, top to bottom; in child order or, when sorted, by name.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public int columns = 0;
	public Vector2 padding = Vector2.zero;
	public bool sorted = false;
	public bool hideInactive = true;
	public bool repositionNow = false;

	bool mStarted = false;

	// The children the table lays out, in layout order.
	public List<Transform> children
	{
		get
		{
			List<Transform> list = new List<Transform>();
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform t = transform.GetChild(i);
				if (t != null && (!hideInactive || t.gameObject.activeSelf)) list.Add(t);
			}
			if (sorted) list.Sort((a, b) => string.Compare(a.name, b.name));
			return list;
		}
	}

	void Start()
	{
		mStarted = true;
		Reposition();
	}

	void LateUpdate()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	public void Reposition()
	{
		if (!mStarted)
		{
			repositionNow = true;
			return;
		}
		List<Transform> list = children;
		int perRow = columns > 0 ? columns : list.Count;
		float y = 0f;
		for (int rowStart = 0; rowStart < list.Count; rowStart += perRow)
		{
			float x = 0f;
			float rowHeight = 0f;
			for (int i = rowStart; i < rowStart + perRow && i < list.Count; i++)
			{
				Transform t = list[i];
				Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
				Vector3 scale = t.localScale;
				Vector3 min = Vector3.Scale(b.min, scale);
				Vector3 max = Vector3.Scale(b.max, scale);
				// The child's top-left corner goes to (x + padding, y - padding).
				t.localPosition = new Vector3(x + padding.x - min.x, y - padding.y - max.y, t.localPosition.z);
				x += max.x - min.x + padding.x * 2f;
				rowHeight = Mathf.Max(rowHeight, max.y - min.y);
			}
			y -= rowHeight + padding.y * 2f;
		}
	}
}
