// Stand-in for NGUI 2.x (UIAnchor): keeps where an object is anchored on the screen (camera, relative and
// absolute offsets); nothing is drawn, so it does not move the object.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
	public Vector2 relativeOffset = Vector2.zero;
	public Vector2 absoluteOffset = Vector2.zero;
}
