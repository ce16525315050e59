using UnityEngine;

/// <summary>
/// HUD info panel shown while a Legends of War tournament runs (TournamentInfoPanel picks it).
/// </summary>
public class LegendsOfWarInfoPanel : MonoBehaviour
{
	public bool IsLegendsOfWar()
	{
		return ClanTournamentHelper.HasActiveLegendsOfWarTournament();
	}
}
