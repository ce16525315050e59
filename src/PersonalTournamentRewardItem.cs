/*
 * A contest reward item for personal tournaments, built from a threshold reward notification.
 * CreateFromNotification looks up the reward template by its id in the game config. When no
 * template is found, it logs a warning and returns null. The claimed flag and expiry come from the
 * notification. The item queues no canvas dialog, and ShowCanvasDialog shows nothing.
 */
using UnityEngine;

public class PersonalTournamentRewardItem : ContestRewardItem 
{
	public PersonalTournamentRewardItem(com.torvinex.panda.proto.ContestRewardTemplate template, bool claimed, long expiry) : base(template, claimed, expiry) {}

	public static new BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		com.torvinex.panda.proto.ContestThresholdRewardTO contestThresholdTransferObject = notification.contestThresholdReward;
		com.torvinex.panda.proto.ContestRewardTemplate template = GameManager.instance.gameConfig.FindContestRewardById(contestThresholdTransferObject.rewardRefId);
		
		if (template != null) {
			return new PersonalTournamentRewardItem(template, contestThresholdTransferObject.claimed, notification.expiry);
		} else {
			Logger.WarnCh("Contests", "Failed to find reward " + contestThresholdTransferObject.rewardRefId);
			return null;
		}
	}

	public override bool ShouldQueueForCanvasDialog( bool isHistoric ) {
		return false;
	}

	public override void ShowCanvasDialog() {
	}
}
