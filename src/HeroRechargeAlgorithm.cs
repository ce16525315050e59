using System;
using com.torvinex.panda.proto;

/// <summary>
/// Recharge of a hero after battle: each missing hit point takes rechargeTimeSecsPerHp seconds
/// (or the whole-second rechargeTimePerHp when the float is not set); a dead hero takes
/// rechargeTimeForDeath. Skipping the rest costs premium by the time left.
/// </summary>
public class HeroRechargeAlgorithm
{
	public static int GetNumberOfSecondsToRecharge(HeroTemplate template, int healthRemaining)
	{
		return template == null ? 0 : GetNumberOfSecondsToRecharge(template, healthRemaining, healthRemaining <= 0 ? 0 : GetMaxHealth(template));
	}

	/// <summary>
	/// The same for a hero whose full health is known (the hero's troop template's HP).
	/// </summary>
	public static int GetNumberOfSecondsToRecharge(HeroTemplate template, int healthRemaining, int maxHealth)
	{
		if (template == null)
		{
			return 0;
		}
		if (healthRemaining <= 0)
		{
			return template.rechargeTimeForDeath;
		}
		int missingHealth = maxHealth - healthRemaining;
		if (missingHealth <= 0)
		{
			return 0;
		}
		return (int)Math.Ceiling(missingHealth * GetSecondsPerHp(template));
	}

	/// <summary>
	/// Share of full health the hero has back when secondsLeft of recharge remain.
	/// </summary>
	public static float GetPercentFromSeconds(HeroTemplate template, int secondsLeft)
	{
		double fullRecharge = GetMaxHealth(template) * GetSecondsPerHp(template);
		if (fullRecharge <= 0)
		{
			return 1f;
		}
		return (float)Math.Max(0.0, 1.0 - secondsLeft / fullRecharge);
	}

	public static Cost GetCostForTimeToRechargeHero(int seconds)
	{
		return new Cost(TimeCostAlgorithm.GetCostForTime(seconds), ResourceTypes.Premium);
	}

	private static double GetSecondsPerHp(HeroTemplate template)
	{
		return template.rechargeTimeSecsPerHp > 0 ? template.rechargeTimeSecsPerHp : template.rechargeTimePerHp;
	}

	private static int GetMaxHealth(HeroTemplate template)
	{
		TroopTemplate troop = GameManager.instance.gameConfig.getTroopTemplate(template.troopTemplateId, true);
		return troop != null ? troop.HP : 0;
	}
}
