// Stand-in for NGUI 2.x (UICheckbox): an on/off box (startsChecked at first) toggled by a click; tells
// onStateChange and eventReceiver's functionName (with the state) of each change.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);

	public bool startsChecked = true;
	public OnStateChange onStateChange;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool mChecked;

	public bool isChecked
	{
		get { return mChecked; }
		set { Set(value, false); }
	}

	void Awake()
	{
		mChecked = startsChecked;
	}

	void OnClick()
	{
		if (enabled) isChecked = !isChecked;
	}

	// Sets the state and tells the listeners even when it does not change.
	public void ForceSet(bool state)
	{
		Set(state, true);
	}

	void Set(bool state, bool force)
	{
		if (!force && mChecked == state) return;
		mChecked = state;
		if (onStateChange != null) onStateChange(state);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName)) eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}
