/*
 * String keys for the leaderboard categories; CLANS and CLANTOURNAMENT hold values built on the
 * word alliances.
 */
using UnityEngine;

public class LeaderboardSelectionStrings
{
	public const string PLAYERS						= "players";
	public const string CLANS						= "alliances";
	public const string CONTEST			            = "contest";
    public const string CONQUEST                    = "conquest";
    public const string CLANTOURNAMENT              = "alliancetournament";
}
