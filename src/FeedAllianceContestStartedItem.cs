using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

class FeedAllianceContestStartedItem : BaseFeedItem
{
	public ContestTO contestTo;

	public FeedAllianceContestStartedItem ()
	{
	}

	/// <summary>
	/// Only live notifications for a known contest change clan state. A contest with a new id
	/// resets the clan's contributions before loading it, while the same id leaves the existing
	/// data in place.
	/// </summary>
	public override bool Process(bool isHistoric)
	{
		Clan clan = GameManager.instance.profile.GetClan();

		if (! isHistoric && clan != null && ActiveAllianceContest.ContestIdExists(this.contestTo))
		{
			ActiveAllianceContest activeContest = clan.ActiveContest;
			if (activeContest == null)
			{
				activeContest = new ActiveAllianceContest();
				clan.ActiveContest = activeContest;
				activeContest.PopulateFromTO(this.contestTo);
				// The status update is only triggered when a contest is first created, not when it
				// is replaced.
				ContestHelper.TriggerStatusUpdated();
			}

			// Double-check we are still within the contest window
			// Here, it is fine to clear previous contest data, however if we decide down the road to kill off 
			// and restart alliance contests which are "back to back" in time, this will need a bit of rework.
			else if (activeContest.helper != null && activeContest.helper.template.id != this.contestTo.contestId) {
				clan.ResetContributions();
				activeContest.PopulateFromTO(this.contestTo);
			}

			string name = Analytics.ALLIANCE_CONTEST_STARTED;
			var args = new System.Collections.Generic.Dictionary<string, object> ();
			args.Add("clan_id", clan.clanId);
			args.Add("start_time", activeContest.GetStartTime());
			args.Add("end_time", activeContest.GetEndTime());
			args.Add("alliance_honor", clan.GetClanHonourPoints());
			Analytics.TrackEvent(name, args);
		}

		// Always returns true, even when the notification is historic or skipped.
		return true;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		if (this.contestTo != null) 
		{
			ContestHelper contestHelper = GameManager.instance.gameConfig.GetContestHelper(this.contestTo.contestId);

			if (contestHelper != null) 
			{
				FeedMessageItem messageItem = new FeedMessageItem ();
				messageItem.Localize = false;
				var substitution = new Dictionary<string, string>();
				substitution.Add("contest", contestHelper.GetContestName());
				messageItem.Message = Lang.GetString ("FdAllianceEnrolledInEventText", substitution);
				messageItem.TimestampMs = TimestampMs;
				messageItem.headerText = "FdAllianceEnrolledInEventHeader";
				return messageItem.CreateSideBarUi(parentUi);
			}
		}
		return null;
	}

	public override bool ShouldQueueForCanvasDialog (bool isHistoric)
	{
		// Do not queue up if this is part of existing history
		if (isHistoric)
		{
			return false;
		}

		// Only try to pop up if we are in clan
		return GameManager.instance.profile.GetClan() != null;
	}

	public override void ShowCanvasDialog ()
	{
		ActiveContest activeContest = ActiveContest.GetActiveEnrollment();

		if (activeContest != null) {
			activeContest.ShowContestStartedPopup(null);
		} else {
			Logger.WarnCh("Contests", ErrorCode.CONTEST_FEED_ERROR, "Failed to find active enrollment for FeedAllianceStartedItem");
		}
	}

	public static BaseFeedItem CreateFromNotification(NotificationTO notification)
	{
		FeedAllianceContestStartedItem feedItem = new FeedAllianceContestStartedItem ();
		// The timestamp is the client's server time when the item is created, not a time carried
		// by the notification.
		feedItem.Timestamp = ServerTime.GetInstance().GetCurrentTime();
		feedItem.contestTo = notification.contestStarted;
		
		// check for valid ids in the config
		if ( feedItem.contestTo.contestId == null || !GameManager.instance.gameConfig.contestHelpers.ContainsKey(feedItem.contestTo.contestId) ) {
			Logger.WarnCh("Contests", "Couldn't fine contest with id " + feedItem.contestTo.contestId + ". Ignoring notification");
			feedItem = null;
		}
		
		return feedItem;
	}
}
