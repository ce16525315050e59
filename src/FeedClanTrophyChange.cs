/*
 * Applies a live trophy-change notification to the player's clan, but only when the notification's
 * clan id matches the current clan. The item returns false from Process, does not count toward the
 * rooster and has no sidebar view.
 */
using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanTrophyChange : BaseFeedItem
{
	ClanTrophyChangeNotificationTO trophyChange;
	
	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ClanTrophyChangeNotificationTO to = notification.clanTrophyChange;

		return new FeedClanTrophyChange { trophyChange = to};
	}

	public override bool Process(bool isHistoric) {
		if (!isHistoric){
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null && clan.clanId == trophyChange.clanId){
				clan.SetClanTrophyChange(trophyChange);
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
