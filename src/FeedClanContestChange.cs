using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanContestChange : BaseFeedItem {

	ClanContestChangeNotificationTO changeTo;

	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ClanContestChangeNotificationTO to = notification.clanContestChange;
		return new FeedClanContestChange { changeTo = to};
		
	}

	/// <summary>
	/// Updates only live, never historic, and always returns false, so no feed entry or unread
	/// count results.
	/// </summary>
	public override bool Process(bool isHistoric) {
		//This message indicates that there has been a change in our alliances' contest stats
		//and we only need to update this information, that's it

		if (!isHistoric){
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null){
				// While a war is running, points go to the war, and only when the notification's
				// contest id matches the war id; stale contest ids are ignored.
				if (clan.IsInClanWar) { // we are in an active war where the contest list is active in that war
					
					// only process this update if the contest update is the active contest
					if (clan.ClanWar.id == changeTo.contestId) {
						clan.UpdateClanWarPoints(changeTo.clanId, changeTo.contestPoints, changeTo.memberContestChange);
					}

				} else if(clan.IsInActiveContest) { // standard active contest
					
					// Outside a war the contest must be known to the config's contest helpers,
					// otherwise the update is logged and dropped.
					if(GameManager.instance.gameConfig.contestHelpers.ContainsKey(changeTo.contestId)) {
						clan.UpdateContestPoints(changeTo.clanId, changeTo.contestPoints, changeTo.memberContestChange);
					} else {
						Logger.WarnCh("Contests", "Couldn't fine contest with id " + changeTo.contestId + ". Ignoring notification");
					}
						
				} else { // the alliance is either not in an active war or an active contest, there is no status update to do
					Logger.WarnCh("Contests", "Received notification about contest change, but no active war or contest, change id: " + changeTo.contestId);
				}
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
