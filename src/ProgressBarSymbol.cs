/*
 * ShowLocked writes the unlock level and replaces the current-value text with a localized
 * reach-level message.
 */
using UnityEngine;

public class ProgressBarSymbol : SymbolDefinition
{
	public ProgressBarViewComp progressBar;

	public UILabel current;

	public SimpleLabelSymbol UnlockLevel;

	public UIImageWithPathSymbol Image;

	public void ShowLocked(int level)
	{
		if ((bool)UnlockLevel)
		{
			UnlockLevel.SetText(level.ToString(), false);
		}
		if ((bool)current)
		{
			current.text = Lang.GetString("Info_ReachLevelToUnlock");
			Vector3 localPosition = current.transform.localPosition;
			// The shift is relative to the label's current position, so each call moves the label
			// another 36 units.
			localPosition.x += 36f;
			current.transform.localPosition = localPosition;
		}
	}
}
