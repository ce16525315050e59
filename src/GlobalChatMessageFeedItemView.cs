using UnityEngine;

/// <summary>
/// View of one global chat message: sender, their alliance and the text; tapping the sender opens the
/// global chat player menu (its popup handle carries the message).
/// </summary>
public class GlobalChatMessageFeedItemView : BaseFeedItemView
{
	public UserContextPopupHandle popupHandle;
	public UILabel Label;
	public UILabel Sender;
	public UILabel SenderAlliance;

	public override void SetFeedItem(BaseFeedItem feedItem)
	{
		base.SetFeedItem(feedItem);
		FeedGlobalChatMessageItem chat = feedItem as FeedGlobalChatMessageItem;
		if (chat != null)
		{
			Label.text = CharUtil.RemoveUtf16(chat.Message);
			Sender.text = CharUtil.RemoveUtf16(chat.SenderName);
			if (SenderAlliance)
			{
				SenderAlliance.text = chat.SenderAllianceName ?? string.Empty;
			}
			popupHandle.memberClide = chat.SenderClide;
			popupHandle.username = chat.SenderName;
			popupHandle.globalChat = chat.Chat;
			popupHandle.chatTime = DateUtils.DateTimeToUnixMSTimestamp(feedItem.Timestamp);
		}
		Update();
		UpdateSize();
	}
}
