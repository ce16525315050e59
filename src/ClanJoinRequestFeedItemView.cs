/*
 * Shows a clan join request in the feed: status text, who decided it, and accept/reject buttons
 * for elders or leaders while the request is open. Until a result exists it listens to the item's
 * OnJoinRequestResult event to redraw, and it unsubscribes in OnDestroy. The buttons send approve
 * or decline commands and then record the decision on the item with the local player as actor.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanJoinRequestFeedItemView : BaseFeedItemView
{	
	
	public FeedClanJoinRequestItem FeedClanJoinRequestItem { get { return FeedItem as FeedClanJoinRequestItem; }}
	public UserContextPopupHandle popupHandle;	
	public GameObject decided; 
	public GameObject undecided;
	public UILabel actorLabel;
	public UILabel Label;
	public UILabel StatusLabel;
	public List<GameObject> Buttons;

	public override void SetFeedItem(BaseFeedItem feedItem)
	{
		base.SetFeedItem(feedItem);
		// FeedClanJoinRequestItem is null when the item is another type; then only the time step
		// below runs.
		if(FeedClanJoinRequestItem != null){
			UpdateDisplay();
			// subcribe to the result
			if(!FeedClanJoinRequestItem.ResultExists)
				FeedClanJoinRequestItem.OnJoinRequestResult += UpdateDisplay;
		}
		Update();
	}

	private void UpdateDisplay(){
		string requestString = Lang.GetString("ClanJoinRequestMemberRequest",
			new Dictionary<string, string>{{"username",FeedClanJoinRequestItem.SenderName}});
		
		popupHandle.memberClide = FeedClanJoinRequestItem.SenderClide;
		popupHandle.username = FeedClanJoinRequestItem.SenderName;
		popupHandle.chatTime = DateUtils.DateTimeToUnixMSTimestamp (FeedClanJoinRequestItem.Timestamp);

		decided.SetActive(FeedClanJoinRequestItem.ResultExists);
		undecided.SetActive(!FeedClanJoinRequestItem.ResultExists);

		if(FeedClanJoinRequestItem.ResultExists)
		{
			string statusStr = string.Empty;

			// IS_MEMBER reads as approved, IS_REJECTED as rejected, and every other status as
			// cancelled.
			switch(FeedClanJoinRequestItem.status){
				case MembershipStatus.IS_MEMBER:
					statusStr = Lang.GetString("ClanJoinRequestApproved");
					break;
				case MembershipStatus.IS_REJECTED:
					statusStr = Lang.GetString("ClanJoinRequestRejected");
					break;
				default:
					statusStr = Lang.GetString("ClanJoinRequestCancelled");
					break;
			}

			if (StatusLabel)
				StatusLabel.text = statusStr;

			if(actorLabel){
				if(string.IsNullOrEmpty(FeedClanJoinRequestItem.actorName))
					actorLabel.text = string.Empty;
				else{
					string actorString = Lang.GetString("ClanJoinRequestMemberRequestActor",
						new Dictionary<string, string>{{"name",FeedClanJoinRequestItem.actorName}});

					actorLabel.text = actorString;
				}
			}
		}else{
			if(StatusLabel)
				StatusLabel.text = string.Empty;
			if(actorLabel)
				actorLabel.text = string.Empty;
		}

		Label.text = requestString;
		// Buttons show only for a request with no result, viewed by an elder or leader.
		bool showbtn = !FeedClanJoinRequestItem.ResultExists && GameManager.instance.profile.isElderOrLeader();
		Buttons.ForEach(delegate(GameObject btn) {
			btn.SetActive(showbtn);	
		});

		// The local player's own request gets no user popup.
		if(FeedClanJoinRequestItem.SenderClide == GameManager.instance.profile.clide){
			popupHandle.gameObject.SetActive(false);
		}else{
			popupHandle.memberClide = FeedClanJoinRequestItem.SenderClide;
			popupHandle.username = FeedClanJoinRequestItem.SenderName;
		}
	}

	public void OnAcceptClicked()
	{
		// The server command goes out first. The item is then marked with the local player's clide
		// and username as the deciding actor.
		ApproveJoinClanCommand command = new ApproveJoinClanCommand(FeedClanJoinRequestItem.SenderClide);
		command.execute();

		FeedClanJoinRequestItem.Approve(GameManager.instance.profile.clide, GameManager.instance.profile.username);
	}

	public void OnRejectClicked()
	{
		DeclineJoinClanCommand command = new DeclineJoinClanCommand(FeedClanJoinRequestItem.SenderClide);
		command.execute();		

		FeedClanJoinRequestItem.Reject(GameManager.instance.profile.clide, GameManager.instance.profile.username);
	}

	public void OnDestroy(){
		// Removing a handler that was never added has no effect, so this also covers items that
		// already had a result.
		if(FeedClanJoinRequestItem != null)
			FeedClanJoinRequestItem.OnJoinRequestResult -= UpdateDisplay;
	}
}
