/*
 * Turns a clan membership change notification into a feed item that updates local clan state.
 * Process first compares the membership's clide with the local profile's. For the local player,
 * ACTIVE joins the clan, BANNED builds a localized voted-out message and leaves the clan, and
 * FORCED builds a rejection message. For any other player it refreshes the clan, but only when the
 * change concerns the player's current clan. Any message Process sets is what later queues the
 * toast dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class FeedMembershipChangeV2 : BaseMessageNotificationItem {

	private com.torvinex.panda.proto.MembershipTO membership;
	private string toasterMessage;

	public static BaseFeedItem CreateFromNotification( com.torvinex.panda.proto.NotificationTO to ) {
		FeedMembershipChangeV2 feedItem = new FeedMembershipChangeV2 { 
			membership = to.membershipChange
		};
		
		return feedItem;
	}

	public override bool Process (bool isHistoric) {
		Logger.DebugCh("clans", "membership updated", membership.clide, membership.clanName, membership.status);
		if (membership.clide == GameManager.instance.profile.clide) {
			if (membership.status == com.torvinex.panda.proto.MembershipStatus.ACTIVE) {
				ClanHandler.GetInstance().JoinClan(membership.membershipID, membership.clanId, membership.clanName, null);
			} else if (membership.status == com.torvinex.panda.proto.MembershipStatus.BANNED) {
				var parameters = new Dictionary<string, string>();
				parameters["clanname"] = membership.clanName;
				toasterMessage = Lang.GetString("VotedOutOfClanAlert", parameters);
				GameManager.instance.profile.LeaveClan();
			} else if (membership.status == com.torvinex.panda.proto.MembershipStatus.FORCED) {
				var parameters = new Dictionary<string, string>();
				parameters["clanname"] = membership.clanName;
				toasterMessage = Lang.GetString("ClanMembershipRejected", parameters);
			}
		} else {
			if (GameManager.instance.profile.GetClan() != null && membership.clanId == GameManager.instance.profile.GetClan().clanId) {
				GameManager.instance.profile.RefreshClan();
			}
		}
		StartClaim();
		return true;
	}
	
	public override bool CountsTowardsRooster() {
		return false;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		// Depends on Process having run first; ACTIVE changes and changes for other players leave
		// the message null, so no dialog is queued.
		return toasterMessage != null;
	}

	public override void ShowCanvasDialog() {
		AlertToast.AddToRootUI(toasterMessage);
	}

	public override GameObject CreateSideBarUi( GameObject parentUi ) {
		return null;
	}
}
