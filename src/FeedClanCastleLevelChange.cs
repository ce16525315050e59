using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanCastleLevelChange : BaseFeedItem {

	ClanTotalCastleLevelChangeTO clChange;

	public static BaseFeedItem CreateFromNotification(NotificationTO notification)
	{
		ClanTotalCastleLevelChangeTO to = notification.clanTotalCastleLevelChange;
		return new FeedClanCastleLevelChange { clChange = to };

	}

	/// <summary>
	/// Updates shared clan state only for live notifications; always returns false, so it never
	/// becomes a visible feed entry.
	/// </summary>
	public override bool Process(bool isHistoric) {
		//This message indicates that there has been a change in our alliances' total castle level
		//and we only need to update this information, that's it

		if (!isHistoric){
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null){
				clan.UpdateTotalCastleLevel(clChange);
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
