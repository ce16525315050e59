using UnityEngine;

/// <summary>
/// HUD info panel shown while the player's clan is in a territory war (TournamentInfoPanel picks it).
/// </summary>
public class TerritoryWarsInfoPanel : MonoBehaviour
{
	public bool IsTerritoryWar()
	{
		return GameManager.instance.profile.IsInActiveTerritoryWar();
	}
}
