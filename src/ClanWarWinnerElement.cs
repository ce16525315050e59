/*
 * Summarizes a finished clan war. AddToParent instantiates the prefab, stores the result and runs
 * Init, which branches on the reward amount. A positive amount means the player's clan won, and
 * the panel shows what the player earned under the clan's own flag. Otherwise it names the rival
 * with the most points under that rival's flag.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class ClanWarWinnerElement : MonoBehaviour {
	public List<ProgressBarPlaceholder> progressBars;
	public ClanFlagSymbol ClanFlag;

	[HideInInspector]
	public ClanWarFinishedTO clanWarTo;

	public UILabel winningClanLabel;
	public UILabel playerWinningsLabel;

	public static ClanWarWinnerElement AddToParent(GameObject parent, ClanWarFinishedTO war) {
		GameObject element = NGUITools.AddChild(parent, Resources.Load("UI/ClanWarWinnerElement", typeof(GameObject)) as GameObject);
		ClanWarWinnerElement winner = element.GetComponent<ClanWarWinnerElement> ();
		winner.clanWarTo = war;
		winner.Init ();
		return winner;
	}
	
	private void Init () {
		if (clanWarTo.resourceReward.amount > 0) {
			winningClanLabel.text = Lang.GetString("AllianceWarWon");

			ResourceTypes resourceType;
			// Reward types map to local resource types; any type not listed falls back to Solid.
			ResourceTypeTO resourceTypeTO = clanWarTo.resourceReward.resourceType;
			if (resourceTypeTO == ResourceTypeTO.RESOURCE_PREMIUM) {
				resourceType = ResourceTypes.Premium;
			} else if (resourceTypeTO == ResourceTypeTO.RESOURCE_LIQUID){
				resourceType = ResourceTypes.Liquid;
			} else if (resourceTypeTO == ResourceTypeTO.Resource_Gas) {
				resourceType = ResourceTypes.Gas;
			}
			else if (resourceTypeTO == ResourceTypeTO.RESOURCE_GOLD) {
				resourceType = ResourceTypes.Gold;
			} else {
				resourceType = ResourceTypes.Solid;
			}

			// Top players get the amount from topPlayersResourceReward and a different title, but
			// the resource type still comes from resourceReward.
			bool isTopPlayer = clanWarTo.topPlayerClides.Contains (GameManager.instance.clide);
			int playerWinnings = isTopPlayer ? clanWarTo.topPlayersResourceReward.amount : clanWarTo.resourceReward.amount;

			if (isTopPlayer) {
				winningClanLabel.text = Lang.GetString ("TopPlayerReward");
			}

			Cost resourceWon = new Cost (playerWinnings, resourceType);

			playerWinningsLabel.text = Lang.GetString ("AllianceWonReward", new Dictionary<string, string> {
				{ "amount", resourceWon.GetLocalString () },					
			});

			Clan clan = GameManager.instance.profile.GetClan();
			if (ClanFlag && clan != null && clan.ClanSettings != null) {
				ClanFlag.DrawUsingSettings(clan.ClanSettings.flagSetting);
			}

		} else {

			ClanWarRivalTO winningRival = null;
			int winningPoints = 0;
			// Strict > keeps the earlier rival on a tie, so scores of 50, 50 and 20 pick the first
			// rival. It also never picks a rival with zero or fewer points, so all-zero scores
			// leave the label blank.
			foreach (ClanWarRivalTO rival in clanWarTo.clanwar.rivals) {
				if (rival.warPoints > winningPoints) {
					winningPoints = rival.warPoints;
					winningRival = rival;
				}
			}
			if (winningRival != null) {
				winningClanLabel.text = Lang.GetString ("ClanWon", new Dictionary<string, string> {
					{ "clanName", winningRival.clanName }
				});
				if (ClanFlag && winningRival.clanFlagSetting != null){
					ClanFlag.DrawUsingSettings(winningRival.clanFlagSetting);
				}
			} else {
				winningClanLabel.text = string.Empty;
			}
			playerWinningsLabel.text = string.Empty;
		}
	}
}
