using System;

/// <summary>
/// Experience the player gains: a troop donation gives the troop's donationXpValue; finishing a
/// building gives the whole square root of the finished level's build seconds; an attack gives one
/// point per star earned.
/// </summary>
public class XPGainConversions
{
	public static int GetXPGainForTroopDonation(TroopTemplate template)
	{
		return template != null ? template.donationXpValue : 0;
	}

	public static int GetXPGainForBuilding(BuildingTemplate after, BuildingTemplate before)
	{
		if (after == null || after.buildSec <= 0)
		{
			return 0;
		}
		return (int)Math.Floor(Math.Sqrt(after.buildSec));
	}

	public static int GetXPGainForBattleOutcome(BattleOutcome outcome)
	{
		return outcome != null ? outcome.stars : 0;
	}
}
