/*
 * Applies a clan membership change to the local profile and keeps it as a feed item with no
 * sidebar view or roster count. A change for the player joins, leaves or is only reported, and a
 * change for another member of the player's clan refreshes that clan. Quit and rejected changes
 * for the player set a toast message, and only items with one are queued to show it as a dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class FeedMembershipChange : BaseFeedItem {

	private MembershipTO membership;
	private string toasterMessage = null;

	public FeedMembershipChange() : base() {}

	public static new BaseFeedItem CreateFromNotification(NotificationTO to) {
		FeedMembershipChange fmc = new FeedMembershipChange {
			membership = to.membershipChange
		};
		return fmc;
	}

	public override bool Process(bool isHistoric) {
		Logger.DebugCh("clans", "membership updated", membership.clide, membership.clanName, membership.status);

		// Runs for historic items as well, since isHistoric is not checked.
		if (membership.clide == GameManager.instance.profile.clide) {
			// If the current user triggered this, then update their clan information
			if (membership.status == MembershipStatus.STATUS_ACCEPTED) {
				ClanHandler.GetInstance().JoinClan(membership.membershipID, membership.clanId, membership.clanName, null);
			} else if (membership.status == MembershipStatus.STATUS_QUIT) {
				// The toast text is set during Process, which FeedCollection.Add calls before
				// ShouldQueueForCanvasDialog, so the queue decision sees it.
				Dictionary<string, string> subs = new Dictionary<string, string>();
				subs["clanname"] = membership.clanName;
				toasterMessage = Lang.GetString ("VotedOutOfClanAlert", subs);

				GameManager.instance.profile.LeaveClan();
			} else if (membership.status == MembershipStatus.STATUS_REJECTED) {
				Dictionary<string, string> subs = new Dictionary<string, string>();
				subs["clanname"] = membership.clanName;
				toasterMessage = Lang.GetString ("ClanMembershipRejected",subs);
			}
		} else if (GameManager.instance.profile.GetClan() != null && membership.clanId == GameManager.instance.profile.GetClan().clanId) {
			// Another user has triggered a change in membership for your clan, so refresh clan roster
			GameManager.instance.profile.RefreshClan();
		}

		return true;
	}

	public override bool CountsTowardsRooster() {
		return false;
	}

	public override bool ShouldQueueForCanvasDialog(bool isHistoric) {
		// Accepted or other statuses for the player, and changes for others, leave the message
		// null and queue nothing.
		return this.toasterMessage != null;
	}

	public override void ShowCanvasDialog() {
		AlertToast.AddToRootUI(toasterMessage);
	}

	public override GameObject CreateSideBarUi(GameObject parentUi) {
		return null;
	}
}
