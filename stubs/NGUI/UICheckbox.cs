// Stand-in for NGUI 2.x (UICheckbox): an on/off box (startsChecked at first) toggled by a click; tells
// onStateChange and eventReceiver (SendMessage(functionName, state)) of each change; in a radio group
// (radioButtonRoot) checking one unchecks the others and a checked box stays checked when clicked.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);

	public bool startsChecked = true;
	public OnStateChange onStateChange;
	public Transform radioButtonRoot;
	public bool optionCanBeNone;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool mChecked;

	public bool isChecked
	{
		get { return mChecked; }
		set { if (radioButtonRoot == null || value || optionCanBeNone) Set(value, false); }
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
		if (radioButtonRoot != null && state)
		{
			foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
			{
				if (other != this && other.radioButtonRoot == radioButtonRoot) other.Set(false, false);
			}
		}
		mChecked = state;
		if (onStateChange != null) onStateChange(state);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName)) eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}
