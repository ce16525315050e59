/*
 * Replaces the player clan's war chest with the one from a notification, but only for live
 * notifications and only when the player has a clan. Process returns false in every case, and the
 * item neither counts towards the rooster nor builds a sidebar view.
 */
using UnityEngine;

public class FeedWarChestChange : BaseFeedItem
{
	private com.torvinex.panda.proto.WarChestTO newWarChest;

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		com.torvinex.panda.proto.WarChestTO warchestUpdate = notification.warchestUpdate;
		return new FeedWarChestChange { 
			newWarChest = warchestUpdate
		};
	}
	
	public override bool Process (bool isHistoric)
	{
		if (!isHistoric) {
			Clan playerClan = GameManager.instance.profile.GetClan();
			if (playerClan != null) {
				playerClan.SetWarChest (newWarChest);
			}
		}
		return false;
	}

	public override bool CountsTowardsRooster() {
		return false;
	}

	public override GameObject CreateSideBarUi( GameObject parentUi ) {
		return null;
	}
}
