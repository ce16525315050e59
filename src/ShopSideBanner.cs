/*
 * Fills a shop side banner's optional parts (image, description, count label and button) and
 * switches between a content holder and an empty-state holder. Each setter checks its own
 * reference first, so a banner whose inspector fields are left unassigned just skips those parts.
 */
using UnityEngine;

public class ShopSideBanner : MonoBehaviour
{
	public UIImageWithPathSymbol Image;
	public UILabel Description;
	public SimpleButtonSymbol Button;
	
	public SimpleLabelSymbol CountRooster;
	
	public GameObject ContentHolder;
	public GameObject EmptyContentHolder;
	
	public void SetContentEnabled(bool enabled)
	{
		UIUtils.SetActiveIfExists(ContentHolder, enabled);
		UIUtils.SetActiveIfExists(EmptyContentHolder, !enabled);
	}
	
	public void SetDescription(string text, bool tryToLocalize = true)
	{
		if(Description != null)
		{
			Description.text = GetTextOrLocalizedText(text, tryToLocalize);
		}
	}
	
	public void SetCount(int count)
	{
		if(CountRooster != null)
		{
			// The counter is hidden for zero or negative counts, but its text is still written, so
			// SetCount(0) hides a label that reads "0".
			UIUtils.SetActiveIfExists(CountRooster, count > 0);
			CountRooster.SetText("" + count, false);
		}
	}
	
	public void SetImage(string imagePath)
	{
		if(Image != null)
		{
			Image.SetPath (imagePath);
		}
	}
	
	public void SetButtonText(string text, bool tryToLocalize=true)
	{
		if(Button != null)
		{
			Button.SetText(text, tryToLocalize);
		}
	}
	
	// private helper to create and return an augmented string or return the original
	private string GetTextOrLocalizedText(string text, bool tryToLocalize)
	{
		string modifiedText = text;
		
		// go find the text in the localization mappings
		if(tryToLocalize)
		{
			string localizedText = Lang.GetString(text);
			// A null lookup result is treated as a missing key, and the caller's raw text is shown
			// unchanged.
			if(localizedText != null)
			{
				modifiedText = localizedText;
			}
		}
		
		return modifiedText;
	}
}
