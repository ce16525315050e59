/// <summary>
/// Names clan tournament formats, with Unknown as a separate catch-all value.
/// </summary>
public enum ClanTournamentType
{
  TieredLeaderboard = 0,  
  LegendsOfWar = 1,  
  Unknown = 2,
}
