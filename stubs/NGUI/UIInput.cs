// Stand-in for NGUI 2.x (UIInput): an editable text shown on its label. While selected it takes the typed
// text (the OnInput message: each character through the validator, up to maxChars; backspace deletes;
// return submits: the message functionName goes to eventReceiver). No on-screen keyboard opens here.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public delegate char Validator(string currentText, char nextChar);

	public UILabel label;
	public int maxChars = 0;
	public string caratChar = "|";
	public Validator validator;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	public TouchScreenKeyboard mKeyboard;

	string mText = "";
	string mDefaultText = "";
	bool mDoInit = true;

	public string text
	{
		get
		{
			Init();
			return mText;
		}
		set
		{
			Init();
			mText = value ?? "";
			UpdateLabel();
		}
	}

	// Shown on the label while the text is empty and the input not selected.
	public string defaultText
	{
		get
		{
			Init();
			return mDefaultText;
		}
		set
		{
			Init();
			mDefaultText = value ?? "";
			UpdateLabel();
		}
	}

	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (!value && UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
			else if (value) UICamera.selectedObject = gameObject;
		}
	}

	void Init()
	{
		if (!mDoInit) return;
		mDoInit = false;
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label != null) mDefaultText = label.text;
	}

	void OnSelect(bool isSelected)
	{
		Init();
		UpdateLabel(isSelected);
	}

	void OnInput(string input)
	{
		if (!enabled || !selected) return;
		Init();
		foreach (char c in input)
		{
			if (c == '\b')
			{
				if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1);
			}
			else if (c == '\r' || c == '\n')
			{
				Submit();
				return;
			}
			else if (c >= ' ')
			{
				char ch = validator != null ? validator(mText, c) : c;
				if (ch != '\0' && (maxChars <= 0 || mText.Length < maxChars)) mText += ch;
			}
		}
		UpdateLabel();
	}

	void Submit()
	{
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
		{
			eventReceiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
		}
		selected = false;
	}

	void UpdateLabel()
	{
		UpdateLabel(selected);
	}
	// The selection is told as it changes: OnSelect(false) comes while the object is still the selected one.
	void UpdateLabel(bool isSelected)
	{
		if (label == null) return;
		if (isSelected) label.text = mText + caratChar;
		else label.text = string.IsNullOrEmpty(mText) ? mDefaultText : mText;
	}
}
