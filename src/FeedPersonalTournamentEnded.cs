/*
 * Applies a personal tournament's end notification to the player's active contest and shows the
 * post-contest popup. For live notifications only, Process copies the reward ids onto the active
 * contest when its room id matches, marks it rewarded and triggers a status update. Historic items
 * change nothing and queue no dialog.
 */
using UnityEngine;

internal class FeedPersonalTournamentEnded : BaseFeedItem
{
	private com.torvinex.panda.proto.PersonalTournamentEndNotificationTO tournamentTo;

	public override bool Process (bool isHistoric)
	{
		if (!isHistoric) {
			ActivePersonalContest personalContest = GameManager.instance.profile.activePersonalContest;
			if (personalContest != null && personalContest.roomId == tournamentTo.tournamentRoomId) {
				personalContest.rewardIds = tournamentTo.rewardIds;
				personalContest.rewarded = true;
				ContestHelper.TriggerStatusUpdated();
			}
		}

		return true;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return !isHistoric;
	}

	public override void ShowCanvasDialog() {
		ContestHelper.ShowPostContestPopup(tournamentTo);
	}

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		// The timestamp is the current server time at creation, not a value taken from the
		// notification.
		FeedPersonalTournamentEnded feedTournamentEnded = new FeedPersonalTournamentEnded() {
			Timestamp = ServerTime.GetInstance().GetCurrentTime(),
			tournamentTo = notification.personalTournamentEnd
		};
		return feedTournamentEnded;
	}
}
