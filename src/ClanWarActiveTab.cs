/*
 * Fills the clan war leaderboard with the clan's war rivals ranked by war points, then fills the
 * reward dividers for each position. Populate does all of this in one pass. SetHeight separately
 * sizes the scrolling clip area and its drag collider to a given height.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanWarActiveTab : ClanWarActiveTabContent
{
	public List<ClanWarLeaderboardSymbol> leaderboardItems;
	public List<ClanWarDividerSymbol> leaderboardDividers;
	
	public UIDraggablePanel draggablePanel;
	public UIDragPanelContents dragArea;

	public override void Populate(Clan clan)
	{
		base.Populate (clan);

		var clanWar = Clan.ClanWar;

		int max = 500;				// Cludge, so that when no-one has war points, the bars are still all 0%.
		int min = -100;

		// max and min can only widen from 500 and -100. A rival with 800 points raises max to 800,
		// while rivals inside that range leave the bounds unchanged. Every item receives the same
		// pair to scale its bar.
		if (clanWar != null && clanWar.Rivals != null)
		{
			foreach (var rival in clanWar.Rivals)
			{
				if (rival.warPoints > max)
					max = rival.warPoints;
				if (rival.warPoints < min)
					min = rival.warPoints;
			}
		}
		
		var rivals = new List<com.torvinex.panda.proto.ClanWarRivalTO>();
		if (clanWar != null && clanWar.Rivals != null)
		{
			foreach (var rival in clanWar.Rivals)
			{
				rivals.Add(rival);
			}
		}

		// The negated comparison sorts the highest warPoints first.
		rivals.Sort(delegate(com.torvinex.panda.proto.ClanWarRivalTO p1, com.torvinex.panda.proto.ClanWarRivalTO p2) { return -p1.warPoints.CompareTo(p2.warPoints); });

		for (int i = 0; i < leaderboardItems.Count; i++)
		{
			if (rivals.Count > i)
			{
				var rival = rivals[i];
				leaderboardItems[i].gameObject.SetActive(true);
				leaderboardItems[i].SetRival(rival, max, min);
			}
			else
			{
				leaderboardItems[i].gameObject.SetActive(false);
			}
		}

		// Use our own clan's start trophies if it is listed among the rivals.
		int clanTrophies = GameManager.instance.profile.GetClan().GetClanHonourPoints();
		// Without a match, the reward lookup uses the clan's honour points.
		foreach (var rivalClan in rivals)
		{
			if (rivalClan.clanId == GameManager.instance.profile.GetClanId())
			{
				clanTrophies = rivalClan.startTrophies;
			}
		}

		for (int i = 0; i < leaderboardDividers.Count; i++)
		{
			if (rivals.Count > i)
			{
				var rival = rivals[i];

				// Rewards are looked up by trophies and 1-based rank, so divider 0 asks for first
				// place.
				var reward = GameManager.instance.gameConfig.GetRewardForClanWar(clanTrophies, i+1);
				// A missing or zero reward clears both texts and hides the winnings group, but
				// leaves the divider's own active state as it was.
				if (reward != null && reward.amount > 0)
				{
					leaderboardDividers[i].gameObject.SetActive(true);
					leaderboardDividers[i].winsText.text = Lang.GetString("ClanWar_WinsHeader");
					leaderboardDividers[i].winsQty.text = "" + reward.amount;
					leaderboardDividers[i].winnings.SetActive(true);
					leaderboardDividers[i].UpdateRewardType(reward.type);
				}
				else
				{
					leaderboardDividers[i].winsText.text = "";
					leaderboardDividers[i].winsQty.text = "";
					leaderboardDividers[i].winnings.SetActive(false);
				}

				// The header key is built from the 0-based index, so the top slot reads
				// TwPosition0.
				leaderboardDividers[i].header.text = Lang.GetString("TwPosition" + i);
			}
			else
			{
				leaderboardDividers[i].gameObject.SetActive(false);
			}
		}
	}

	public override void SetHeight(int height)
	{
		int topHeight = 84;						// This is the height of the clan logo, its innards, and padding around it.
		int bottomHeight = 0;

		// if not in map... we are in the territory war canvas thingy!...
		bool isInCanvas = TerritoryMap.Current == null && GameManager.instance.profile != null && GameManager.instance.profile.IsInEligibleClanWar;

		if (!isInCanvas)
			topHeight = 0;

		// With height 500 in the canvas, scrollHeight is 416 and panelCenter is 208, so the clip
		// centre is y = -208. Outside the canvas all 500 units scroll and the centre is -250.
		int scrollHeight = height - bottomHeight - topHeight;
		int panelCenter = bottomHeight + scrollHeight / 2;

		var clipRange = draggablePanel.panel.clipRange;
		clipRange.w = scrollHeight;
		clipRange.y = -panelCenter;
		draggablePanel.panel.clipRange = clipRange;

		var boxCollider = dragArea.gameObject.GetComponent<BoxCollider>();
		boxCollider.center = new Vector2(clipRange.x, clipRange.y);
		boxCollider.size = new Vector2(clipRange.z, clipRange.w);
		
		draggablePanel.ResetPosition();
	}
}
