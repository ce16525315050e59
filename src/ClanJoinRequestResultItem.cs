using UnityEngine.UI;
using com.torvinex.panda.proto;
using UnityEngine;

public class ClanJoinRequestResultItem : BaseFeedItem {

    public string RequestId;

	public bool Approved;

	public MembershipStatus status;

	public string actorName;

	public string actorClide;

    /// <summary>
    /// Applies the result to the earlier request entry; a missing entry is only logged, and the
    /// result itself never shows as a feed entry.
    /// </summary>
    public override bool Process(bool isHistoric)
    {
		FeedClanJoinRequestItem clanRequest = Profile.ClanFeedState.GetClanRequestWithId(RequestId);

		if (clanRequest != null){
			clanRequest.ReceiveResult(this);
		} else {
			Logger.Debug("Received clan join request feed item where original feed could not be found. RequestId:" + RequestId);
		}

		// Membership refresh happens only for live results, matching the request item's rule.
		if (!isHistoric){
			if (status == MembershipStatus.APPROVED || 
				status == MembershipStatus.LEFT_CLANHOUSE ||
				status == MembershipStatus.REMOVED){
				
				//Scenarios:
				//Your request has been approved.
				//Your request was cancelled because you have already joined another alliance.
				//An alliance leader has kicked you from the alliance, so we're refreshing your alliance in any case.
				GameManager.instance.profile.RefreshClan();
			}
		}

		return false;
	}

 	public override GameObject CreateSideBarUi(GameObject parentUi)
    {
		return null;
	}

    public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ClanMembershipRequestResultTO to = notification.processedMembershipRequest;

		return new ClanJoinRequestResultItem 
		{
			RequestId = to.membershipID,
			Approved = to.approved,
			status = to.status,
			actorClide = to.actionClide,
			actorName = to.actionName
		};
	}
}
