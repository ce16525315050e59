/*
 * Closes out a territory war when a war-finished notification arrives. For live notifications
 * where the player's clan has a war object, Process makes sure the war's clans are populated and
 * reports a conquest-ended event. Outside the login phase it also updates won or lost stats,
 * repopulates the war and leaves the territory map. The single won flag drives the stats, the
 * analytics result and the troop celebration. CreateSideBarUi builds its text here and hands
 * rendering to a FeedMessageItem.
 */
using UnityEngine;
using System.Collections.Generic;

internal class FeedTerritoryWarFinishedItem : BaseFeedItem
{

	public com.torvinex.panda.proto.TerritoryWarFinishedNotificationTO TerritoryWarFinishedNotificationTo;

	public override bool Process (bool isHistoric)
	{
		UserProfile profile = GameManager.instance.profile;
		Clan playerClan = profile.GetClan();
		if(!isHistoric && playerClan != null) {
			ClanWar clanWar = playerClan.ClanWar;
			if (clanWar != null) {
				var clanWarTo = TerritoryWarFinishedNotificationTo.clanWar;
				ClanHandler.GetInstance().EnsureClansPopulatedForWar (clanWarTo);

				// A positive reward means the war was won. A missing reward counts as a loss.
				bool won = TerritoryWarFinishedNotificationTo.resourceReward != null && TerritoryWarFinishedNotificationTo.resourceReward.amount > 0;
				// The analytics event is only sent when the notification lists rivals.
				if (clanWarTo.rivals != null) {
					Dictionary<string,object> conquestParams = TerritoryWarHelper.GetAnalyticParams(true, null, false, true, false, false, false);
					// Reward fields are only added when a reward exists; without one, the event
					// still carries the end time and the "lost" result.
					if (TerritoryWarFinishedNotificationTo != null && TerritoryWarFinishedNotificationTo.resourceReward != null) {
						conquestParams[Analytics.GAS_EARNED] = TerritoryWarFinishedNotificationTo.resourceReward.amount;
						conquestParams["currency"] = TerritoryWarFinishedNotificationTo.resourceReward.resourceType;
						conquestParams["amount"] = TerritoryWarFinishedNotificationTo.resourceReward.amount;
						conquestParams["currency_given_category"] = "conquest";
						string clanIds = string.Empty;
						string clanScores = string.Empty;
						// Builds parallel comma-separated lists, so positions match across them:
						// clans A with 12 points and B with 7 give ids "A,B" and scores "12,7".
						foreach(var clanResult in TerritoryWarFinishedNotificationTo.territoryWarFinishedResults.clanResults) {
							if (clanIds.Length > 0) {
								clanIds += ",";
							}
							if (clanScores.Length > 0) {
								clanScores += ",";
							}
							clanIds += clanResult.clanId;
							clanScores += clanResult.territoryPoints;
						}
						conquestParams[Analytics.CONQUEST_CLAN_IDS] = clanIds;
						conquestParams[Analytics.CONQUEST_CLAN_SCORES] = clanScores;
					}
					conquestParams[Analytics.END_TIME] = ServerTime.GetInstance().GetCurrentTime();
					if (won) {
						conquestParams[Analytics.CONQUEST_RESULT] = "won";
					} else {
						conquestParams[Analytics.CONQUEST_RESULT] = "lost";
					}
					Analytics.TrackEvent(Analytics.CONQUEST_ENDED, conquestParams);
				}

				if (!IsLoginPhase) {
					if (won) {
						playerClan.UpdateWarStatsForWarWon (true);
					} else {
						playerClan.UpdateWarStatsForWarLost (true);
					}
					clanWar.PopulateFromTO(clanWarTo, null, playerClan.clanId, true);
					TerritoryMap.LeaveCurrent();
				}

				if (won) {
					GameManager.instance.profile.TellTroopsToConga (90, GameManager.instance.profile.FindAlliancePortal ());
				}

				profile.RefreshContestPerks();
			}
		}
		
		return true;
	}
	
	public override GameObject CreateSideBarUi (GameObject parentUi) {
		string resultsString = string.Empty;
		
		// Uses the same rule as Process: a reward with a positive amount shows the won text with
		// the localized amount, and anything else shows the lost text.
		com.torvinex.panda.proto.ResourceTO reward = TerritoryWarFinishedNotificationTo.resourceReward;
		if (reward != null && reward.amount > 0) {
			ResourceTypes rewardResource = ResourceTypesUtil.FromTransferObject(reward.resourceType);
			string rewardStr = ResourceTypesUtil.GetLocalizedResourceAmount(rewardResource, reward.amount);
			
			resultsString += (Lang.GetString("AllianceWarWon") + "\n" + Lang.GetString("AllianceWarWonRewards", new Dictionary<string, string>
			{
				{ "resources", rewardStr }
			}));
		} else {
			resultsString += Lang.GetString("AllianceWarLost");	
		}
		
		// The text is already localized, so Localize is turned off; the timestamp is copied so the
		// message view carries this item's time.
		FeedMessageItem messageItem = new FeedMessageItem();
		messageItem.Message = resultsString;
		messageItem.TimestampMs = TimestampMs;
		messageItem.Localize = false;
		messageItem.headerText = "FdAllianceWarFinished";
		
		return messageItem.CreateSideBarUi(parentUi);
	}
	
	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		// Mocked comms always queue the panel; otherwise only live notifications for a player who
		// joined the clan before the war started do.
		return GameManager.instance.mockedComms || (!isHistoric && GameManager.instance.profile.JoinedClanBeforeWarStart);
	}

	public override void ShowCanvasDialog() {
		TerritoryWarFinishedPanel.AddToRootUI(TerritoryWarFinishedNotificationTo);
	}
	
	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		return new FeedTerritoryWarFinishedItem {
			TerritoryWarFinishedNotificationTo = notification.territoryWarFinished
		};
	}
}
