// Stand-in for NGUI 2.x (UIStretch): scales its object to a share (relativeSize) of the screen, in the
// UI root's virtual pixels, along the axes its style names.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
	public enum Style
	{
		None,
		Horizontal,
		Vertical,
		Both,
		BasedOnHeight
	}

	public Style style = Style.None;
	public Vector2 relativeSize = Vector2.one;

	UIRoot mRoot;

	public void Start()
	{
		mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
		Update();
	}

	public void Update()
	{
		if (style == Style.None) return;
		float adjust = mRoot != null ? (float)mRoot.activeHeight / Mathf.Max(1, Screen.height) : 1f;
		float width = Screen.width * adjust;
		float height = Screen.height * adjust;
		Vector3 scale = transform.localScale;
		if (style == Style.BasedOnHeight)
		{
			scale.x = relativeSize.x * height;
			scale.y = relativeSize.y * height;
		}
		else
		{
			if (style == Style.Both || style == Style.Horizontal) scale.x = relativeSize.x * width;
			if (style == Style.Both || style == Style.Vertical) scale.y = relativeSize.y * height;
		}
		transform.localScale = scale;
	}
}
