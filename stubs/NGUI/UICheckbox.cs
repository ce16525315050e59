// Stand-in for NGUI 2.x (UICheckbox): an on/off box toggled by a click; tells onStateChange and the
// eventReceiver's functionName of each change. Boxes under one radioButtonRoot exclude each other.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);

	public static UICheckbox current;

	public UISprite checkSprite;
	public bool startsChecked = true;
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;

	bool mChecked;

	// A radio box is not unchecked from outside unless none may be checked.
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
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
			{
				if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false, false);
			}
		}
		mChecked = state;
		if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
		current = this;
		if (onStateChange != null) onStateChange(state);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
		{
			eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
		}
		current = null;
	}
}
