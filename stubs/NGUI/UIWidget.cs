// Stand-in for NGUI 2.x (UIWidget): the base of everything drawn on the UI — colour, alpha, pivot, depth,
// the panel it belongs to and its size (relativeSize in the transform's space, scaled by localScale).
// Nothing is drawn.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight
	}

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mDepth;
	[SerializeField] protected Material mMat;
	protected UIPanel mPanel;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha { get { return mColor.a; } set { mColor.a = value; } }

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = UIPanel.Find(transform);
			return mPanel;
		}
	}

	public virtual Material material { get { return mMat; } set { mMat = value; } }

	public bool isVisible { get { return enabled && gameObject.activeInHierarchy && mColor.a > 0.001f; } }

	// Size of the widget in its own transform's units (the transform's scale gives pixels).
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// The widget's left and top edges in units of its size: TopLeft (0, 0) .. BottomRight (-1, 1).
	internal Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			return new Vector2(-(p % 3) * 0.5f, (p / 3) * 0.5f);
		}
	}

	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		transform.localPosition = pos;
	}

	protected virtual void OnEnable() { }

	public virtual void Update() { }
}
