/*
 * Fills one row of a clan tournament leaderboard from a ClanLeaderboardTO and its rank. It sets
 * the name, score, rank, localised clan type and flag, and sets up a context button for
 * leaderboard joins. Each element is optional and is skipped when it is not assigned.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class ClanTournamentLeaderboardSubItem : MonoBehaviour
{
	public UILabel NameLabel;
	public UILabel ScoreLabel;
	public UILabel RankLabel;
    public UILabel ClanNameLabel;
    public ClanFlagSymbol ClanFlag;

	public MoreClanInfoButtonSymbol ContextButton;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void SetClan(ClanLeaderboardTO clan, int rank)
	{
		if (NameLabel != null)
		{
			NameLabel.text = clan.name;
		}
		
		if (ScoreLabel != null)
		{
			// Prepending an empty string turns the numeric score into label text.
			ScoreLabel.text = string.Empty+clan.score;
		}
		if (RankLabel != null)
		{
			RankLabel.text = string.Empty + rank;
		}

        if (ClanNameLabel != null)
        {
            ClanNameLabel.text = Clan.GetClanTypeLocalised(clan.clanSettings.clanType);
        }
		
		if (ClanFlag)
		{
			// The flag object is switched on before its settings and id are applied.
			ClanFlag.gameObject.SetActive(true);
			ClanFlag.SetClanSettingsAndId(clan.id, clan.clanSettings.flagSetting);
		}

		if (ContextButton != null)
        {
			// ClanJoinType.Leaderboard tells the button where the join request comes from.
			ContextButton.SetClan(clan, ClanJoinType.Leaderboard);
        }
	}
}
