/*
 * Represents an incoming alliance join request in the feed. Process registers each item with the
 * clan feed state, so that a later result item with the same request id can find it and call
 * ReceiveResult. ReceiveResult records the outcome and fires OnJoinRequestResult for any listener.
 * Only pending requests count toward the rooster. The sidebar view is built only when the player's
 * clan is invite-only.
 */
using UnityEngine.UI;
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanJoinRequestItem : BaseFeedItem {

    public string RequestId;

    public string SenderName;

    public string SenderClide;

	public bool ResultExists;

	public MembershipStatus status;

	public string actorName;

	public string actorClide;

	public event Action OnJoinRequestResult;

    public override bool Process(bool isHistoric)
    {
		// Registration happens for historic items too, so a result that arrives later can still be
		// matched by request id.
		Profile.ClanFeedState.RegisterClanRequest(this);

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
		return true;
	}

	/// <summary>
	/// The status is copied first and then overwritten by Approve or Reject. An approved result
	/// ends as APPROVED and any other ends as DENIED, whatever status the result carried, such as
	/// LEFT_CLANHOUSE.
	/// </summary>
	public void ReceiveResult(ClanJoinRequestResultItem result){
		status = result.status;
		if (result.Approved){
			Approve(result.actorClide, result.actorName);
		} else {
			Reject(result.actorClide, result.actorName);
		}
	}

	public void Approve(string actorClide, string actorName){
		ResultExists = true;
		status = MembershipStatus.APPROVED;
		this.actorClide = actorClide;
		this.actorName = actorName;

		if (OnJoinRequestResult != null){
			OnJoinRequestResult();
		}
	}

	public void Reject(string actorClide, string actorName){
		ResultExists = true;
		status = MembershipStatus.DENIED;
		this.actorClide = actorClide;
		this.actorName = actorName;

		if (OnJoinRequestResult != null){
			OnJoinRequestResult();
		}
	}

	public override bool CountsTowardsRooster()
	{
		return status == MembershipStatus.PENDING;
	}
	
    public override GameObject CreateSideBarUi(GameObject parentUi)
    {
		GameObject go = null;

		Clan clan = GameManager.instance.profile.GetClan();
		if (clan != null 
			&& clan.GetClanType() == ClanTypeTO.INVITE_ONLY) {
			go = CreateFeedItemView(parentUi, "UI/sidebar/FeedItems/ClanJoinRequestFeedItemView");
		}

		return go;
	}

    public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{
		ClanMembershipRequestTO to = notification.membershipRequest;

		FeedClanJoinRequestItem item = new FeedClanJoinRequestItem();
		item.SenderName = to.senderName;
		item.SenderClide = to.senderClide;
		item.RequestId = to.membershipID;
		item.status = to.status;
		// Any non-pending status from the server, such as APPROVED, marks the request as already
		// answered.
		if (item.status != MembershipStatus.PENDING){
			item.ResultExists = true;
		}

		return item;
	}
}
