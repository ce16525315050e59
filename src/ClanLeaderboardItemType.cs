/// <summary>
/// Names the categories a clan leaderboard can rank: honor, donations, war points.
/// </summary>
public enum ClanLeaderboardItemType
{
  Honor = 0,  
  Donations = 1,  
  WarPoints = 2,
}
