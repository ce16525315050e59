/*
 * Shows a level number on a badge. The background uses the badge template that gameConfig finds
 * for that level, or the Icon_XP sprite when none is found.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class PlayerLevelSymbol : SymbolDefinition
{
	public UILabel levelLabel;

	public UIImageWithPathSymbol Background;

	private const string FALLBACK_BG = "Icon_XP";

	public void SetXpLevel(int level)
	{
		if (levelLabel != null)
		{
			levelLabel.text = string.Empty + level;
		}
		if (Background != null)
		{
			BadgeTemplate badgeTemplate = GameManager.instance.gameConfig.FindBadgeForXpLevel(level);
			if (badgeTemplate != null)
			{
				Background.SetPath(badgeTemplate.uiImage);
			}
			else
			{
				Background.SetPath("Icon_XP");
			}
		}
	}
}
