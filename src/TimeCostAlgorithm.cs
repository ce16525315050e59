using System;
using com.torvinex.panda.proto;

/// <summary>
/// Premium cost of skipping a wait. The global settings give the cost of skipping one minute, one
/// hour, one day and one week; times between two of these are priced on the straight line between
/// them, and times past a week go on at the last segment's rate. Any wait left costs at least 1.
/// </summary>
public class TimeCostAlgorithm
{
	private const int SecondsPerMinute = 60;
	private const int SecondsPerHour = 3600;
	private const int SecondsPerDay = 86400;
	private const int SecondsPerWeek = 604800;

	public static int GetCostForTime(int seconds)
	{
		return GetCostForTime(seconds, GameManager.instance.gameConfig.globalSettings);
	}

	public static int GetCostForTime(int seconds, GlobalSettings settings)
	{
		if (seconds <= 0)
		{
			return 0;
		}

		int[] times = { 0, SecondsPerMinute, SecondsPerHour, SecondsPerDay, SecondsPerWeek };
		int[] costs = { 0, settings.timeSkipMin, settings.timeSkipHour, settings.timeSkipDay, settings.timeSkipWeek };

		int segment = 1;
		while (segment < times.Length - 1 && seconds > times[segment])
		{
			segment++;
		}

		double slope = (double)(costs[segment] - costs[segment - 1]) / (times[segment] - times[segment - 1]);
		double cost = costs[segment - 1] + slope * (seconds - times[segment - 1]);
		return Math.Max(1, (int)Math.Ceiling(cost));
	}
}
