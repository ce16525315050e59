/*
 * Applies a recruitment notification to the player's clan when it arrives live. Process always
 * returns true, and the item counts toward the rooster and uses the recruit-start sidebar view.
 */
using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanRecruitmentChange : BaseFeedItem {

	ClanRecruitmenChangeNotificationTO recruitmentChange;

	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ClanRecruitmenChangeNotificationTO to = notification.recruitment;
		return new FeedClanRecruitmentChange 
		{
			recruitmentChange = to
		};
	}

	public override bool Process(bool isHistoric) {
		if (!isHistoric){
			Clan clan = GameManager.instance.profile.GetClan();
			// Without a clan, the recruitment data is not applied.
			if (clan != null){
				clan.PopulateClanRecruitment(recruitmentChange.recruitment);
			}
		}
		return true;
	}

	public override bool CountsTowardsRooster()
	{
		return true;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		return CreateFeedItemView(parentUi, "UI/sidebar/FeedItems/ClanRecruitStartFeedItemView");
	}
}
