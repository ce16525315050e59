/*
 * Displays one chat message in a feed. SetFeedItem copies the sender and message into the labels,
 * the popup handle and the context menu, then refreshes and resizes the view. If the sender is
 * found in the profile's clan, the view subscribes to that member's role changes to keep the role
 * label current, and unsubscribes on destroy. Messages that span several lines stretch the
 * backgrounds vertically around the label instead of using the base sizing.
 */
using System;
using UnityEngine;

public class ChatMessageFeedItemView : BaseFeedItemView {

	public UserContextPopupHandle popupHandle;

	public UILabel Label;
	//label that has the sender's name
	public UILabel Sender;
    public UILabel SenderClanStatus;
	public MoreInfoButtonSymbol ContextMenu;
	
	private ClanMember member;
	
	private const float TEXT_VPADDING = 8f;

	/// Gets the feed chat message item.
	/// <value>The feed chat message item.</value>
	public FeedChatMessageItem FeedChatMessageItem {
		get {
			// Null when the assigned item is not a FeedChatMessageItem, and SetFeedItem then takes
			// its else branch.
			return FeedItem as FeedChatMessageItem;
		}
	}
	
	/// <summary>
	/// Sets the feed item and updates the view to display the chat message.
	/// </summary>
	/// <param name="feedItem">Feed item.</param>
	public override void SetFeedItem(BaseFeedItem feedItem) {
		base.SetFeedItem(feedItem);
		
		if(FeedChatMessageItem != null) {
			popupHandle.memberClide = FeedChatMessageItem.SenderClide;
			popupHandle.username = FeedChatMessageItem.SenderName;
			popupHandle.chatTime = DateUtils.DateTimeToUnixMSTimestamp (FeedItem.Timestamp);
			Label.text = CharUtil.RemoveUtf16(FeedChatMessageItem.Message);
			Sender.text = CharUtil.RemoveUtf16(FeedChatMessageItem.SenderName);
            if(SenderClanStatus)
            {
                member = GameManager.instance.profile.GetClan().FindMember(FeedChatMessageItem.SenderClide);
                if (member != null)
                {
                    member.OnRoleChanged += MemberOnRoleChanged;
                    // Called once directly so the role name appears now rather than only after the
                    // next role change.
                    MemberOnRoleChanged();
                }
                else 
                {
                    SenderClanStatus.text = string.Empty;
                }
            }
			if(ContextMenu) {
				ContextMenu.SetClide(FeedChatMessageItem.SenderClide);
				ContextMenu.popupHandle.chatTime = DateUtils.DateTimeToUnixMSTimestamp (FeedItem.Timestamp);
			}
		} else {
			if(ContextMenu) {
				ContextMenu.SetClide(null);
			}
		}

		// Runs after the labels are filled so that the size is measured from the new text.
		Update();
		UpdateSize();
    }

    public void OnDestroy()
    {
        if (member != null)
        {
            member.OnRoleChanged -= MemberOnRoleChanged;
        }
    }
    private void MemberOnRoleChanged()
    {
        if (SenderClanStatus)
        {
            SenderClanStatus.text = member.GetClanRoleName();
        }
    }

    /// <summary>
    /// Only y changes. Min y drops to at most bounds.min.y minus 8 and max y rises to at least
    /// bounds.max.y plus 8. For example, label -30..10 with background -20..20 gives -38..20, a
    /// height of 58.
    /// </summary>
    private void YExpandBackground(GameObject background, Bounds bounds) 
	{
		if(background != null) 
		{
			Bounds labelBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, background.transform);
			
			labelBounds.SetMinMax(
				new Vector3(labelBounds.min.x, Mathf.Min(labelBounds.min.y, bounds.min.y - TEXT_VPADDING), labelBounds.min.z), 
				new Vector3(labelBounds.max.x, Mathf.Max(labelBounds.max.y, bounds.max.y + TEXT_VPADDING), labelBounds.max.z)
			);
			
			background.transform.localScale = labelBounds.size;
		}
	}

	public override void UpdateSize() {
		if(Background != null || Background2 != null) {
			// Only processed text containing a newline takes this path; a single line falls
			// through to base.UpdateSize.
			if(Label.processedText.IndexOf('\n') != -1) {
				Bounds labelBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, Label.transform);
				
				YExpandBackground(Background, labelBounds);
				YExpandBackground(Background2, labelBounds);
				return;
			}
		}
		base.UpdateSize();
	}
}
