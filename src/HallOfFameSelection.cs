/// <summary>
/// Hall of fame filter: all entries, clans only, or individuals only.
/// </summary>
public enum HallOfFameSelection
{
	All,
	Clans,
	Individual
}
