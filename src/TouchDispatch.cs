/*
 * Forwards this object's mouse-down and mouse-up callbacks to target as named messages, so another
 * object can react to clicks on this one's collider. An empty message name or a missing target
 * turns that forward off.
 */
using UnityEngine;


public class TouchDispatch : MonoBehaviour {

	public GameObject target;
	public string mouseDownMessage = "OnMouseDown";
	public string mouseUpMessage = "OnMouseUp";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if (target && !string.IsNullOrEmpty(mouseDownMessage))
		{
            // DontRequireReceiver keeps Unity from logging an error when the target has no method
            // with that name.
            target.SendMessage(mouseDownMessage, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnMouseUp()
	{
		if (target && !string.IsNullOrEmpty(mouseUpMessage))
            target.SendMessage(mouseUpMessage, SendMessageOptions.DontRequireReceiver);
	}
}
