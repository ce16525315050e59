/*
 * Passes a live war-flag notification to the player's clan only while the clan is in a clan war.
 * The item returns false from Process, does not count toward the rooster and creates no sidebar
 * view.
 */
using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanWarFlagChange : BaseFeedItem
{
	ClanWarFlagChangeNotificationTO flagChange;
	
	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ClanWarFlagChangeNotificationTO to = notification.clanWarFlagChange;
		return new FeedClanWarFlagChange { flagChange = to};
	}

	public override bool Process(bool isHistoric) {
		if (!isHistoric){
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null && clan.IsInClanWar){
				clan.UpdateClanWarFlags(flagChange);
			}
		}

		return false;
	}

	public override bool CountsTowardsRooster()
	{
		return false;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		return null;
	}
}
