/// <summary>
/// The places whose last-seen time the profile keeps (RoosterTimes).
/// </summary>
public enum RoosterType
{
	BattleLog
}
