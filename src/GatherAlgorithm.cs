using System;
using com.torvinex.panda.proto;

/// <summary>
/// Amount a mine has made since it was last gathered. The mine makes its rate per second, times
/// the owner's clan perk for that resource; while a boost runs (until boostEndTime) it makes the
/// boosted rate instead. The amount is rounded down and never passes the cap (the boosted cap
/// while the boost still runs at the given time).
/// </summary>
public class GatherAlgorithm
{
	public static int GetAmountCanBeGathered(DateTime lastGatherTime, DateTime time, float resourcePerSecond, int resourceCap,
	                                         UserPerks perks, ResourceTypes type,
	                                         DateTime boostEndTime, float boostedResourcePerSecond, int boostedResourceCap)
	{
		if (time <= lastGatherTime)
		{
			return 0;
		}

		float perkMultiplier = GetPerkMultiplier(perks, type);
		double boostedSeconds = 0;
		if (boostEndTime > lastGatherTime)
		{
			DateTime boostedUntil = boostEndTime < time ? boostEndTime : time;
			boostedSeconds = (boostedUntil - lastGatherTime).TotalSeconds;
		}
		double plainSeconds = (time - lastGatherTime).TotalSeconds - boostedSeconds;

		double amount = (plainSeconds * resourcePerSecond + boostedSeconds * boostedResourcePerSecond) * perkMultiplier;
		int cap = boostEndTime > time ? boostedResourceCap : resourceCap;
		return (int)Math.Min(Math.Floor(amount), cap);
	}

	/// <summary>
	/// How far to move the last gather time when amount is added to (positive) or taken from
	/// (negative) the mine: back by the time the mine needs to make the amount, or forward.
	/// </summary>
	public static TimeSpan GetChangeToLastGatherTimeForResourceChange(int amount, float resourcePerSecond, ResourceTypes type, UserPerks perks)
	{
		double rate = resourcePerSecond * GetPerkMultiplier(perks, type);
		if (rate <= 0)
		{
			return TimeSpan.Zero;
		}
		return TimeSpan.FromSeconds(-amount / rate);
	}

	private static float GetPerkMultiplier(UserPerks perks, ResourceTypes type)
	{
		if (perks == null)
		{
			return 1f;
		}
		if (type == ResourceTypes.Solid)
		{
			return perks.GetPerkValue(ClanPerkType.SolidCollectionRateMultiplier, 1f);
		}
		if (type == ResourceTypes.Liquid)
		{
			return perks.GetPerkValue(ClanPerkType.LiquidCollectionRateMultiplier, 1f);
		}
		return 1f;
	}
}
