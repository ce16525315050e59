/// <summary>
/// Premium price of finishing a conversion at once: the price of skipping the seconds left.
/// </summary>
public class ConversionBuildingAlgorithm
{
	public static Cost GetCostForTimeToSkip(int secondsRemaining)
	{
		return new Cost(TimeCostAlgorithm.GetCostForTime(secondsRemaining), ResourceTypes.Premium);
	}
}
