/*
 * Shows one clan leaderboard entry through one of two prebuilt rows: the highlighted row for the
 * player's own clan, otherwise the regular row.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class LeaderboardClanItemContainer : MonoBehaviour 
{
	public LeaderboardClanItem highlight;
	public LeaderboardClanItem regular;
	
	void Start () {
		
	}
	
	void Update () {
		
	}

	public void SetClan(ClanLeaderboardTO clan, int rank, bool isPlayer, Action close, ContestHelper contest = null,bool conquest = false)
	{
		// Both rows get the callback, but only the active row is filled.
		highlight.onClose = close;
		regular.onClose = close;

		if (isPlayer) 
		{
			highlight.gameObject.SetActive(true);
			regular.gameObject.SetActive(false);
			highlight.SetClan(clan, rank, contest);
		} 
		else 
		{
			regular.gameObject.SetActive(true);
			highlight.gameObject.SetActive(false);
			regular.SetClan(clan, rank, contest);
		}
	}
}
