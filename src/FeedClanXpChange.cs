/*
 * Applies a clan XP change from a live notification to the current profile's clan; the item is
 * never kept as a feed entry and has no sidebar view.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedClanXpChange : BaseFeedItem {

	private ClanXpChangeTO xpChange;

	public FeedClanXpChange() : base() {}

	public static new BaseFeedItem CreateFromNotification(NotificationTO notification) {
		ClanXpChangeTO xpChange = notification.clanXpChange;
		FeedClanXpChange feed = new FeedClanXpChange {
			xpChange = xpChange
		};
		return feed;
	}

	public override bool Process(bool isHistoric) {
		if(isHistoric == false) {
			Clan clan = GameManager.instance.profile.GetClan();
			if(clan != null) {
				clan.UpdateXp(xpChange);
			}
		}
		// Returning false tells FeedCollection.Add not to store, queue or announce this item,
		// whether historic or live.
		return false;
	}

	public override bool CountsTowardsRooster() {
		return false;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi) {
		return null;
	}

}
