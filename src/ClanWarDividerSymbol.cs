/*
 * Groups the divider's header, winnings labels and prize icons, and passes a reward type on to the
 * prize icons.
 */
using UnityEngine;

public class ClanWarDividerSymbol : SymbolDefinition
{
	public UILabel header;
	public GameObject winnings;
	public UILabel winsText;
	public UILabel winsQty;
	public PrizeIconsSymbol prizeIcons;

	public void UpdateRewardType(ResourceTypes rewardType)
	{
		prizeIcons.UpdateRewardType(rewardType);
	}
}
