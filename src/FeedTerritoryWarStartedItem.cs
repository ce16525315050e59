/*
 * Handles the start of a territory war for the player's clan. For live notifications with a clan
 * and a war in the payload, Process populates the participating clans. Outside the login phase, if
 * the war id differs from the one already held, it also resets contributions, loads the new war
 * and grants starter energy. It then triggers a contest status update and reports a
 * conquest-started event. Both the sidebar text and the start panel are built from the
 * notification's war data.
 */
using UnityEngine;
using System.Collections.Generic;

internal class FeedTerritoryWarStartedItem : BaseFeedItem
{
	public com.torvinex.panda.proto.TerritoryWarStartNotificationTO notificationTo;

	public override bool Process (bool isHistoric)
	{
		UserProfile profile = GameManager.instance.profile;
		Clan playerClan = profile.GetClan();
		if(!isHistoric && playerClan != null && notificationTo.clanWar != null) {
			var clanWar = playerClan.ClanWar;
			ClanHandler.GetInstance().EnsureClansPopulatedForWar(notificationTo.clanWar);
			// Comparing war ids keeps a repeated notification for the same war from resetting
			// contributions or granting starter energy a second time.
			if (!IsLoginPhase && clanWar.id != notificationTo.clanWar.warId) {
				playerClan.ResetContributions();
				clanWar.PopulateFromTO (notificationTo.clanWar, notificationTo.territoryWar, playerClan.clanId, true);
				// Starter energy needs a territory war with a non-empty template id.
				if (notificationTo.territoryWar != null && !string.IsNullOrEmpty(notificationTo.territoryWar.territoryWarTemplateId)) {
					profile.AddStarterEnergyForTerritoryWar(notificationTo.territoryWar.territoryWarTemplateId, notificationTo.clanWar.warId);
				}
			}
			ContestHelper.TriggerStatusUpdated();

			if (notificationTo.clanWar.rivals != null) {
				Dictionary<string,object> conquestParams = TerritoryWarHelper.GetAnalyticParams(true, null, false, true, true, false, false);
				Analytics.TrackEvent(Analytics.CONQUEST_STARTED, conquestParams);
			}
		}
		
		return true;
	}
	
	public override GameObject CreateSideBarUi (GameObject parentUi) {
		var clan = GameManager.instance.profile.GetClan();
		if (clan != null && notificationTo.clanWar != null) {
			string playerClanName = GameManager.instance.profile.GetClan().GetName();
			
			string resultsString = Lang.GetString("ClanWarBeganFeedString");
			resultsString += "\n";
			resultsString += ClanWar.GetRivalNames( notificationTo.clanWar.rivals, playerClanName, ", ");
			
			FeedMessageItem messageItem = new FeedMessageItem();
			messageItem.Message = resultsString;
			messageItem.TimestampMs = TimestampMs;
			messageItem.Localize = false;
			messageItem.headerText = "FdAllianceWarStarted";
			
			return messageItem.CreateSideBarUi(parentUi);
		}
		return null;
	}

	private bool shouldShowCanvasDialog(Clan clan, com.torvinex.panda.proto.ClanWarTO clanWar) {
		bool duringWar = false;
		// The dialog is wanted only while the war's end time is still later than the current
		// server time; no clan or no war gives false.
		if (clan != null && clanWar != null && clanWar.endtime > ServerTime.GetInstance().GetCurrentTimeLong()) {
			duringWar = true;
		}
		return duringWar;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		if (!isHistoric) {
			Clan clan = GameManager.instance.profile.GetClan();
			return shouldShowCanvasDialog(clan, notificationTo.clanWar);
		}
		return false;
	}

	public override void ShowCanvasDialog() {
		Clan clan = GameManager.instance.profile.GetClan();
		if (clan != null) {
			// The panel gets a fresh ClanWar populated from the notification, not the clan's own
			// war object.
			ClanWar currentWar = new ClanWar();
			currentWar.PopulateFromTO(notificationTo.clanWar, notificationTo.territoryWar, clan.clanId, true);
			ClanWarStartedPanel.AddToRootUI(currentWar);
		}
	}
	
	public static FeedTerritoryWarStartedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO to ) {
		return new FeedTerritoryWarStartedItem {
			TimestampMs = to.timestamp,
			notificationTo = to.territoryWarStarted
		};
	}
}
