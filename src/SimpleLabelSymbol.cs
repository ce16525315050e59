/*
 * A label symbol whose text, optionally localized, is applied in Awake, and whose background is
 * hidden when the text is empty.
 */
using UnityEngine;

public class SimpleLabelSymbol : SymbolDefinition
{
	public string LabelText;

	public bool Localise;

	public bool HideBackgroundWhenEmpty = true;

	public UILabel _Label;

	public GameObject _Background;

	private void Awake()
	{
		OnSymbolUpdated();
	}

	private void Start()
	{
	}

	public void OnSymbolUpdated()
	{
		SetText(LabelText, Localise);
	}

	public void SetText(string str, bool localise = false)
	{
		LabelText = str;
		if (_Label != null)
		{
			_Label.text = ((!localise) ? str : Lang.GetString(str));
		}
		// The background stays visible when there is text or when HideBackgroundWhenEmpty is off.
		// For example, an empty string with the flag on hides it.
		bool value = !string.IsNullOrEmpty(str) || !HideBackgroundWhenEmpty;
		UIUtils.SetActiveIfExists(_Background, value);
	}

	public override bool SupportsLiveEditorUpdate()
	{
		return true;
	}
}
