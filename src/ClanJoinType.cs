/// <summary>
/// Where the player found the clan they join.
/// </summary>
public enum ClanJoinType
{
	Unknown,
	Search,
	Profile,
	Leaderboard,
	Recruiting,
	Recommended,
	Friend,
	Created,
	Contest,
	ClanWarLeaderboard
}
