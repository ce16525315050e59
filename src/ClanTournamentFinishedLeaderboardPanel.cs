/*
 * Shows the final results of a clan tournament. Awake creates the tiered leaderboard prefab as a
 * child and raises it by 40 units. Show adds the panel on top of the root UI and passes the
 * tournament id both to that child and to the title. SetClanTournamentId reaches the leaderboard
 * only if Awake has already created it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClanTournamentFinishedLeaderboardPanel : MonoBehaviour
{
	private ClanTournamentLeaderboard ClanTournamentPanel;
	
	private GameObject clanTournamentPanelPrefab;

	public UILabel Title;
	
	public static void Show(string clanTournamentId)
	{
		string prefab = "UI/ClanTournamentFinishedLeaderboardPanel";
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot(prefab);
		if (panel != null)
		{
			ClanTournamentFinishedLeaderboardPanel finishedLeaderboardPanel = panel.GetComponent<ClanTournamentFinishedLeaderboardPanel>();
			if (finishedLeaderboardPanel != null)
			{
				finishedLeaderboardPanel.SetClanTournamentId(clanTournamentId);
			}
		}
	}
	
	private void Awake()
	{
		if (clanTournamentPanelPrefab == null)
		{
			// The prefab is loaded only when none is assigned. If the resource is missing, no
			// child is made and only the title is updated.
			clanTournamentPanelPrefab = Resources.Load("UI/ContestTieredLeaderboard") as GameObject;
		}
		
		if(clanTournamentPanelPrefab != null)
		{
			var go = NGUITools.AddChild(this.gameObject, clanTournamentPanelPrefab);
			go.name = "ClanTournamentPanel";
			ClanTournamentPanel = go.GetComponent<ClanTournamentLeaderboard>();
			
			// re-position object slightly up a bit
			var pos = ClanTournamentPanel.gameObject.transform.localPosition;
			pos.y += 40;
			ClanTournamentPanel.gameObject.transform.localPosition = pos; 
		}
	}
	
	private void OnDestroy()
    {
	}

	// Use this for initialization

	void Start()
    {
	}

	// Update is called once per frame

	void Update()
    {
	}

	public void SetClanTournamentId(string clanTournamentId )
	{
		if (ClanTournamentPanel != null)
		{
			ClanTournamentPanel.SetClanTournamentId(clanTournamentId);
		}
		
		if (Title != null)
		{
			// If the id matches no tournament, the title keeps its current text.
			var clanTournament = ClanTournamentHelper.GetClanTournamentById(clanTournamentId);
			if (clanTournament != null)
			{
				Title.text = Lang.GetString("ClanTournamentResultsHeader", new Dictionary<string, string>{{"tournamentname", Lang.GetString(clanTournament.nameKey)}});
			}
		}
	}

	public void Close()
	{
		Destroy(this.gameObject);
	}
}
