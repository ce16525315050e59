/*
 * Leaderboard scope, numbered from 1: Public is 1, Social 2.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardCollection
	{
		Public = 1,
		Social
	}
}
