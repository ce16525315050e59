// Stand-in for NGUI 2.x (UICamera): the UI's event camera. It keeps the UI cameras, the selected, hovered
// object and current touch. Nothing is drawn and no touch is read from the screen: the start program's
// input sets hoveredObject to the widget it touches and sends it the messages (OnPress, OnClick, ...), and
// a raycast hits that widget while it is set.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
	}

	static readonly List<UICamera> mList = new List<UICamera>();
	static GameObject mSel;

	public static Camera currentCamera;
	// The touch being handled: here always the mouse at rest, so a click sent as a message has not moved.
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static GameObject hoveredObject;

	// The camera of the first UI camera.
	public static Camera mainCamera
	{
		get { return mList.Count > 0 ? mList[0].GetComponent<Camera>() : null; }
	}

	// The selected object; it gets OnSelect(false) when left and the new one OnSelect(true).
	public static GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel == value) return;
			if (mSel != null) mSel.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
			mSel = value;
			if (mSel != null) mSel.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
		}
	}

	public static bool Raycast(Vector3 inPos, out RaycastHit hit)
	{
		hit = new RaycastHit();
		if (hoveredObject == null || !hoveredObject.activeInHierarchy) return false;
		hit.collider = hoveredObject.GetComponent<Collider>();
		hit.transformValue = hoveredObject.transform;
		return true;
	}

	void Awake()
	{
		mList.Add(this);
	}

	void OnDestroy()
	{
		mList.Remove(this);
	}
}
