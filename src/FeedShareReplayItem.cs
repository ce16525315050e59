/*
 * Represents a replay shared in clan chat. CreateFromNotification decodes the base64 message and
 * copies the sender, replay and version fields. Process accepts the item only if it isn't muted or
 * was sent by the local player, and only if its battle content version is empty or matches the
 * current game config. CountsTowardsRooster repeats the same muted rule.
 */
using UnityEngine;

public class FeedShareReplayItem : BaseFeedItem
{
	public string SenderClide;
	public string SenderName;
	public string Message;
	public bool muted;
	public string replayId;
	private string battleContentVersion;

	public long ContentTime {
		get;
		private set;
	}

	public override bool Process (bool isHistoric)
	{
		if (muted) {
			if (SenderClide != GameManager.instance.profile.clide) { // Player can always see own muted replay items
				return false;
			}
		}

		return (string.IsNullOrEmpty(battleContentVersion) || battleContentVersion == GameManager.instance.gameConfig.globalSettings.battleContentVersion);
	}
	
	public override GameObject CreateSideBarUi (GameObject parentUi)
	{
		return CreateFeedItemView (parentUi, "UI/sidebar/FeedItems/ShareReplayFeedItemView");
	}
	
	public override bool CountsTowardsRooster() {
		if (GameManager.instance != null && GameManager.instance.clide == SenderClide) {
			return false;
		} else if (muted) {
			if (SenderClide != GameManager.instance.profile.clide) {
				return false;
			}
		}
		return true;
	}
	
	public static BaseFeedItem CreateFromNotification (com.torvinex.panda.proto.NotificationTO notification) {
		var sharedReplay = notification.sharedBattle;
		// ContentTime falls back to the notification timestamp when the replay's content time is
		// 0.
		return new FeedShareReplayItem {
			Message = StringUtils.FromBase64(sharedReplay.message),
			replayId = sharedReplay.replayID,
			muted = sharedReplay.muted,
			SenderClide = sharedReplay.senderClide,
			SenderName = sharedReplay.senderName,
			battleContentVersion = sharedReplay.battleContentVersion,
			ContentTime = sharedReplay.contentTime == 0 ? notification.timestamp : sharedReplay.contentTime
		};
	}
}
