// Stand-in for NGUI 2.x (UIDraggablePanel): the scrollable content of a clipped panel. Moving the content
// moves the panel's transform and shifts its clip range back, so the clipped area stays in place.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	public float scrollWheelFactor = 0f;
	public OnDragFinished onDragFinished;

	UIPanel mPanel;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	// Bounds of the content in the panel's space.
	Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x -= relative.x;
			cr.y -= relative.y;
			panel.clipRange = cr;
		}
	}

	// Puts the content's top-left corner at the clipped area's top-left corner.
	public void ResetPosition()
	{
		if (panel == null || panel.clipping == UIDrawCall.Clipping.None) return;
		DisableSpring();
		Bounds b = bounds;
		Vector4 cr = panel.clipRange;
		float left = cr.x - cr.z * 0.5f;
		float top = cr.y + cr.w * 0.5f;
		MoveRelative(new Vector3(left - b.min.x, top - b.max.y, 0f));
	}

	// Scrolls by the mouse wheel's delta times scrollWheelFactor.
	public void Scroll(float delta)
	{
		if (!enabled || !gameObject.activeInHierarchy || scrollWheelFactor == 0f) return;
		DisableSpring();
		MoveRelative(new Vector3(0f, delta * scrollWheelFactor, 0f));
	}

	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	// How far the content is scrolled down, from 0 (top shown) to 1 (bottom shown).
	public float GetScrolledAmountVertical()
	{
		if (panel == null) return 0f;
		Bounds b = bounds;
		Vector4 cr = panel.clipRange;
		float hidden = b.size.y - cr.w;
		if (hidden <= 0f) return 0f;
		return Mathf.Clamp01((b.max.y - (cr.y + cr.w * 0.5f)) / hidden);
	}
}
