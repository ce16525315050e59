/// <summary>
/// Refreshes a clan member's last-active time from an online-status notification. For live
/// notifications, Process finds the member by clide in the player's clan and copies the last
/// activity value; with no clan or no such member, nothing changes. Process always returns false,
/// and the item neither counts towards the rooster nor builds a sidebar view.
/// </summary>
public class FeedPlayerOnlineStatus : BaseFeedItem
{
	private com.torvinex.panda.proto.PlayerOnlineStatusTO playerOnlineStatus;

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		com.torvinex.panda.proto.PlayerOnlineStatusTO playerOnlineStatus = notification.playerOnlineStatus;
		FeedPlayerOnlineStatus playerOnlineStatusFeedItem = new FeedPlayerOnlineStatus {
			playerOnlineStatus = playerOnlineStatus
		};
		return playerOnlineStatusFeedItem;
	}

	public override bool Process (bool isHistoric)
	{
		if (!isHistoric) {
			Clan playerClan = GameManager.instance.profile.GetClan();
			if (playerClan != null) {
				ClanMember clanMember = playerClan.FindMember(playerOnlineStatus.clide);
				if (clanMember != null) {
					clanMember.lastActiveTime = playerOnlineStatus.lastActivity;
				}
			}
		}
		
		return false;
	}
	
	public override bool CountsTowardsRooster() {
		return false;
	}

	public override UnityEngine.GameObject CreateSideBarUi( UnityEngine.GameObject parentUi ) {
		return null;
	}
}
