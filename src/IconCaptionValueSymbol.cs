/*
 * Each time the object is enabled, it sets the icon sprite and the localized caption. SetValue
 * writes the value label.
 */
using UnityEngine;

public class IconCaptionValueSymbol : SymbolDefinition
{
	public UISprite IconSprite;

	public UILabel CaptionLabel;

	public UILabel ValueLabel;

	public string IconFilename;

	public string CaptionLocTag;

	private void OnEnable()
	{
		IconSprite.spriteName = IconFilename;
		CaptionLabel.text = Lang.GetString(CaptionLocTag);
	}

	public void SetValue(string value)
	{
		ValueLabel.text = value;
	}
}
