using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;


class FeedClanWarFinishedItem : BaseFeedItem {
	public ClanWarFinishedTO ClanWarFinishedTo;

	public override bool Process(bool isHistoric) {
		UserProfile profile = GameManager.instance.profile;
		Clan clan = profile.GetClan();
		// Skipped for history and when there is no clan or no war object.
		if (!isHistoric && clan != null) {
			ClanWar war = clan.ClanWar;

			if (war != null) {
				ClanWarTO updatedWar = ClanWarFinishedTo.clanwar;

				ClanHandler.GetInstance().EnsureClansPopulatedForWar(updatedWar);

				// A positive resource reward is the sole sign of a win; zero or less counts as a
				// loss.
				bool warWasWon = ClanWarFinishedTo.resourceReward.amount > 0;

				// During login only the dance and analytics run; war stats and the war object keep
				// server state.
				if (!IsLoginPhase) {
					// if we won the war, our castle level has gone up .. so we need to reflect that locally while we wait to get the castleList update
					if (warWasWon) {
						clan.UpdateWarStatsForWarWon(false);
					} else {
						clan.UpdateWarStatsForWarLost(false);
					}

					// Populated after the win or loss stats are updated.
					war.PopulateFromTO(updatedWar, null, clan.clanId, true);
				}

				if (warWasWon) {
					// The troop dance runs for 90 on a win, even during the login phase.
					GameManager.instance.profile.TellTroopsToConga(90f, GameManager.instance.profile.FindAlliancePortal(), true);
				}

				// analytics
				if (updatedWar.rivals != null)
				{
					string mlStr = ClanWar.GetClanIdsString(updatedWar.rivals, ",");
					var scoresList = new List<string>();

					// Scores follow the rivals order, matching the id string built above.
					foreach (ClanWarRivalTO to in updatedWar.rivals)
					{
						scoresList.Add(to.warPoints.ToString());
					}

					string eventName = "war_ended";
					Dictionary<string, object> props = new Dictionary<string, object>();
					props.Add("clan_id", clan.clanId);
					props.Add("clan_war_result", warWasWon ? "win" : "lost");
					props.Add("start_time", DateUtils.UnixTimeStampToDateTime(updatedWar.starttime));
					props.Add("end_time", DateUtils.UnixTimeStampToDateTime(updatedWar.endtime));
					props.Add("clan_ids_in_war", mlStr);
					props.Add("scores", string.Join(",", scoresList.ToArray()));
					props.Add("alliance_honor", clan.GetClanHonourPoints());

					Analytics.TrackEvent(eventName, props);
				}

				// ensure we clear war perks, we now only have clan perk
				profile.RefreshContestPerks();
			}
		}

		return true;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		string feedText = string.Empty;

		// create winning message
		ResourceTO reward = ClanWarFinishedTo.resourceReward;
		// Top players get topPlayersResourceReward instead of the base reward.
		if (reward.amount > 0) {
			bool isTopPlayer = ClanWarFinishedTo.topPlayerClides.Contains(GameManager.instance.profile.clide);
			if (isTopPlayer) {
				reward = ClanWarFinishedTo.topPlayersResourceReward;
			}

			ResourceTypes type = ResourceTypesUtil.FromTransferObject(reward.resourceType);
			string rewardString = ResourceTypesUtil.GetLocalizedResourceAmount(type, reward.amount);

			feedText += Lang.GetString("AllianceWarWon") + "\n" + Lang.GetString("AllianceWarWonRewards", new Dictionary<string, string> { { "resources", rewardString } });
		} else {
			feedText += Lang.GetString("AllianceWarLost");
		}

		FeedMessageItem feed = new FeedMessageItem();
		feed.Message = feedText;
		feed.TimestampMs = TimestampMs;
		feed.Localize = false;
		feed.headerText = "FdAllianceWarFinished";

        return feed.CreateSideBarUi(parentUi);
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		/* Even though war results are stored locally, they're not persisted to the online message queue properly. 
		 * So we need to fake UI that particular canvas dialog not to be shown consecutively but only when reopening the game.
		 */
		return GameManager.instance.mockedComms || (!isHistoric && GameManager.instance.profile.JoinedClanBeforeWarStart);
	}

	public override void ShowCanvasDialog() {
		if (ClanWarFinishedTo != null) {
			ClanWarFinishedPanel.AddToRootUI(ClanWarFinishedTo);
		}
	}

	public static BaseFeedItem CreateFromNotification(NotificationTO notification){
		return new FeedClanWarFinishedItem { ClanWarFinishedTo = notification.warFinished };
	}
}
