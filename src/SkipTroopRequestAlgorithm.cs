/// <summary>
/// Premium price of asking for troops again before troopRequestBlockMinutes have passed: the
/// price of skipping the time still to wait.
/// </summary>
public class SkipTroopRequestAlgorithm
{
	public static int GetCostToSkipCurrentTroopRequestTime(UserProfile profile)
	{
		return TimeCostAlgorithm.GetCostForTime(profile.GetSecondsUntilCanRequestTroops());
	}
}
