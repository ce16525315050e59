/*
 * Applies the same tournament-end handling on the message-notification base class, with two
 * differences. Process updates a matching active contest even for historic notifications and then
 * calls StartClaim. A dialog is queued whatever isHistoric is.
 */
using UnityEngine;

internal class FeedPersonalTournamentEndedV2 : BaseMessageNotificationItem
{
	private com.torvinex.panda.proto.PersonalTournamentEndNotificationTO tournamentTo;

	public override bool Process (bool isHistoric)
	{
		ActivePersonalContest personalContest = GameManager.instance.profile.activePersonalContest;
		// Only the contest whose room id matches is changed; a mismatch or a missing contest
		// leaves state alone, but StartClaim still runs.
		if (personalContest != null && personalContest.roomId == tournamentTo.tournamentRoomId) {
			personalContest.rewardIds = tournamentTo.rewardIds;
			personalContest.rewarded = true;
			ContestHelper.TriggerStatusUpdated();
		}
		StartClaim();
		return true;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		return true;
	}

	public override void ShowCanvasDialog() {
		ContestHelper.ShowPostContestPopup(tournamentTo);
	}

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		FeedPersonalTournamentEndedV2 feedTournamentEnded = new FeedPersonalTournamentEndedV2() {
			Timestamp = ServerTime.GetInstance().GetCurrentTime(),
			tournamentTo = notification.personalTournamentEnd
		};
		return feedTournamentEnded;
	}
}
