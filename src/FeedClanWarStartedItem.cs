/*
 * Handles the start of an alliance war. Process makes sure the clans in the war are populated,
 * replaces the clan's current war when the id differs, and sends a war_started analytics event.
 * The sidebar text lists the rival names. The canvas dialog builds a separate ClanWar for the
 * start panel.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

class FeedClanWarStartedItem : BaseFeedItem {
	public ClanWarTO ClanWarTo;

	public override bool Process(bool isHistoric) {
		UserProfile profile = GameManager.instance.profile;
		Clan clan = profile.GetClan();
		if (!isHistoric && clan != null && ClanWarTo != null) {
			ClanWar war = clan.ClanWar;

			ClanHandler.GetInstance().EnsureClansPopulatedForWar(ClanWarTo);

			// Contributions are reset only when the war id changes, so a repeated notification for
			// the same war keeps them. During the login phase the war is not repopulated here.
			// clan.ClanWar must be set, since war is dereferenced without a check.
			if (!IsLoginPhase && war.id != ClanWarTo.warId) {
				clan.ResetContributions();
				war.PopulateFromTO(ClanWarTo, null, clan.clanId, true);
			}

			//analytics
			if (ClanWarTo.rivals != null)
			{
				string mlStr = ClanWar.GetClanIdsString(ClanWarTo.rivals, ",");

				string eventName = "war_started";
				Dictionary<string, object> props = new Dictionary<string, object>();
				props.Add("clan_id", clan.clanId);
				props.Add("start_time", DateUtils.UnixTimeStampToDateTime(ClanWarTo.starttime));
				props.Add("end_time", DateUtils.UnixTimeStampToDateTime(ClanWarTo.endtime));
				props.Add("clan_ids_in_war", mlStr);
				props.Add("alliance_honor", clan.GetClanHonourPoints());

				Analytics.TrackEvent(eventName, props);
			}
		}
		return true;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{

		Clan clan = GameManager.instance.profile.GetClan();

		if (clan != null) {

			string myClanname = GameManager.instance.profile.GetClan().GetName();
			string wasInitiated = Lang.GetString("ClanWarBeganFeedString");

			string feedText = wasInitiated;

			feedText += "\n";

			feedText += ClanWar.GetRivalNames(ClanWarTo.rivals, myClanname, ", ");

			FeedMessageItem feed = new FeedMessageItem();
			feed.Message = feedText;
			feed.TimestampMs = TimestampMs;
			feed.Localize = false;
			feed.headerText = "FdAllianceWarStarted";

			return feed.CreateSideBarUi(parentUi);
		}
		return null;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return !isHistoric && GameManager.instance.profile.GetClan() != null;
	}
	
	public override void ShowCanvasDialog() {
		Clan clan = GameManager.instance.profile.GetClan();

		// The panel is skipped once the war's end time has passed by server time, for example when
		// the start notification arrives after the war ended.
		if (clan != null && ClanWarTo.endtime > ServerTime.GetInstance().GetCurrentTimeLong()) {
			ClanWar war = new ClanWar();
			war.PopulateFromTO(ClanWarTo, null, clan.clanId, true);
			ClanWarStartedPanel.AddToRootUI(war);
		}
	}

	/// <summary>
	/// The item's timestamp is taken from the war's start time.
	/// </summary>
	public static FeedClanWarStartedItem CreateFromNotification(NotificationTO to){
		return new FeedClanWarStartedItem { 
			TimestampMs = to.warStarted.starttime,
			ClanWarTo = to.warStarted
		};
	}
}
