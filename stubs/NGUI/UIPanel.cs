// Stand-in for NGUI 2.x (UIPanel): groups the widgets below it and keeps its alpha (the game tweens it by
// name) and its clipping (kind and range).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	// The clipping kinds under the name other NGUI versions give them.
	public static class ClippingMode
	{
		public const UIDrawCall.Clipping None = UIDrawCall.Clipping.None;
	}

	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = Vector4.zero;
	public bool widgetsAreStatic;
	[SerializeField] float mAlpha = 1f;

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }

	// Centre x, y and size width, height of the clipped area, in the panel's space.
	public Vector4 clipRange { get { return mClipRange; } set { mClipRange = value; } }

	public static UIPanel Find(Transform trans)
	{
		return Find(trans, true);
	}

	// The nearest panel at or above trans; with none, one is added to the top of trans's tree if asked.
	public static UIPanel Find(Transform trans, bool createIfMissing)
	{
		Transform top = trans;
		for (; trans != null; trans = trans.parent)
		{
			UIPanel panel = trans.GetComponent<UIPanel>();
			if (panel != null) return panel;
			top = trans;
		}
		if (createIfMissing && top != null) return top.gameObject.AddComponent<UIPanel>();
		return null;
	}
}
