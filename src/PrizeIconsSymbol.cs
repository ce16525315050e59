/*
 * Shows only the icon that matches the reward type and skips unassigned icons. Gas shows the onyx
 * icon, Premium the diamond, Liquid the essence, Solid the jade and Gold the gold icon; any other
 * type hides all five.
 */
using UnityEngine;

public class PrizeIconsSymbol : SymbolDefinition
{
	public UISprite onyxIcon;

	public UISprite diamondIcon;

	public UISprite essenceIcon;

	public UISprite jadeIcon;

	public UISprite goldIcon;

	public void UpdateRewardType(ResourceTypes rewardType)
	{
		if ((bool)onyxIcon)
		{
			onyxIcon.gameObject.SetActive(rewardType == ResourceTypes.Gas);
		}
		if ((bool)diamondIcon)
		{
			diamondIcon.gameObject.SetActive(rewardType == ResourceTypes.Premium);
		}
		if ((bool)essenceIcon)
		{
			essenceIcon.gameObject.SetActive(rewardType == ResourceTypes.Liquid);
		}
		if ((bool)jadeIcon)
		{
			jadeIcon.gameObject.SetActive(rewardType == ResourceTypes.Solid);
		}
		if ((bool)goldIcon)
		{
			goldIcon.gameObject.SetActive(rewardType == ResourceTypes.Gold);
		}
	}
}
