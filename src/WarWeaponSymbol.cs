/*
 * Shows a war weapon's localized name and sprite along with the owning clan's flag, and each of
 * these widgets is optional. A missing template or clan logs an error and hides all three widgets
 * instead.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class WarWeaponSymbol : SymbolDefinition
{
	public UILabel Label;

	public UIImageWithPathSymbol Image;

	public ClanFlagSymbol Owner;

	public void Set(WarWeaponTemplate template, Clan clan)
	{
		if (template == null || clan == null)
		{
			Logger.ErrorCh("UI", ErrorCode.WAR_WEAPON_SYMBOL, "Attempting to populate war weapon symbol with template " + template + " and alliance " + clan);
			if ((bool)Label)
			{
				Label.gameObject.SetActive(false);
			}
			if ((bool)Image)
			{
				Image.gameObject.SetActive(false);
			}
			if ((bool)Owner)
			{
				Owner.gameObject.SetActive(false);
			}
			return;
		}
		// Widgets are shown again here because an earlier call with missing data may have hidden
		// them.
		if ((bool)Label)
		{
			Label.gameObject.SetActive(true);
			Label.text = TerritoryWarHelper.GetLocalisedWeaponName(template);
		}
		if ((bool)Image)
		{
			Image.gameObject.SetActive(true);
			Image.SetPath(TerritoryWarHelper.GetUiSpriteForWeapon(template));
		}
		if ((bool)Owner)
		{
			Owner.gameObject.SetActive(true);
			Owner.SetClan(clan);
		}
	}
}
