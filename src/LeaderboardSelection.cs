/// <summary>
/// Leaderboard choices with implicit values 0 to 5, None first.
/// </summary>
public enum LeaderboardSelection
{
	None,
	Players,
	Clans,
	Contest,
	ClanTournament,
	Conquest
}
