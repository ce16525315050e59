/*
 * Wraps a finished-contest notification. The factory drops the notification when its contest id
 * has no configured helper. Process hands the contest to the player's clan on live delivery. Live
 * items are also queued for a canvas dialog that shows either the contest-over popup or a plain
 * big-image popup.
 */
using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanContestFinished : BaseFeedItem {

	public ContestTO contestTo;

	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		FeedClanContestFinished feed = new FeedClanContestFinished();
		feed.contestTo = notification.contestFinished;
		
		// Ignore feed if we don't have a referenced contest helper
		if(!GameManager.instance.gameConfig.contestHelpers.ContainsKey(feed.contestTo.contestId)) {
			Logger.WarnCh("Contests", "Couldn't fine contest with id " + feed.contestTo.contestId + ". Ignoring notification");
			// The caller then receives null instead of a feed item for this notification.
			feed = null;
		}
		
		return feed;
	}

	public override bool Process(bool isHistoric) {
		if (!isHistoric){
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null){
				clan.ProcessContestFinish(contestTo);
			}
		}
		return true;
	}

	public override bool CountsTowardsRooster()
	{
		return false;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return !isHistoric;
	}
	
	public override void ShowCanvasDialog() {
		Clan clan = GameManager.instance.profile.GetClan();
		if (clan != null) {
			if (clan.ActiveContest != null && clan.ActiveContest.helper != null) {
				ContestHelper helper = clan.ActiveContest.helper;
				ContestTemplate template = helper.template;

				// Templates with one or more rewards use ContestOverPopup. With zero rewards, the
				// popup is built from the helper's header, its description and the template's
				// post-popup graphic.
				if (template.rewards.Count > 0) {
					ContestOverPopup.Show(clan.ActiveContest);
				} else {
					string title = helper.GetContestOverHeader();
					BigImagePopup.Show(title, string.Empty, helper.GetContestOverDesc(), template.postPopupGraphic);
				}
			}
		}
	}
}
