using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// End of an energy recharge whose speed changes during a war. Each scale step applies from
/// appliesAfterMinutes after the war start and multiplies the recharge speed by its
/// rechargeRateMultiplier; before the first step the speed is normal. The recharge needs
/// rechargeTimeSeconds at normal speed. A recharge that stops (multiplier 0 from some step on)
/// never ends.
/// </summary>
public class EnergyScaleAlgorithm
{
	public static DateTime CalculateScaledEndTime(DateTime rechargeStartTime, DateTime warStartTime, List<EnergyScaleTemplate> energyScales, int rechargeTimeSeconds)
	{
		List<EnergyScaleTemplate> steps = new List<EnergyScaleTemplate>(energyScales);
		steps.Sort((a, b) => a.appliesAfterMinutes.CompareTo(b.appliesAfterMinutes));

		double remaining = rechargeTimeSeconds;
		DateTime current = rechargeStartTime;
		float rate = 1f;
		int next = 0;
		while (next < steps.Count && warStartTime.AddMinutes(steps[next].appliesAfterMinutes) <= current)
		{
			rate = steps[next].rechargeRateMultiplier;
			next++;
		}

		while (next < steps.Count)
		{
			DateTime stepStart = warStartTime.AddMinutes(steps[next].appliesAfterMinutes);
			double progressUntilStep = (stepStart - current).TotalSeconds * rate;
			if (rate > 0 && progressUntilStep >= remaining)
			{
				return current.AddSeconds(remaining / rate);
			}
			remaining -= progressUntilStep;
			current = stepStart;
			rate = steps[next].rechargeRateMultiplier;
			next++;
		}

		if (rate <= 0)
		{
			return DateTime.MaxValue;
		}
		return current.AddSeconds(remaining / rate);
	}
}
