using UnityEngine;

/// <summary>
/// View of a clan feed message (FeedMessageItem and its kinds, e.g. a rally or the message of the day):
/// its text, localized with its parameters when the item asks for it.
/// </summary>
public class FeedMessageItemView : BaseFeedItemView
{
	public UILabel Label;

	public override void SetFeedItem(BaseFeedItem feedItem)
	{
		base.SetFeedItem(feedItem);
		FeedMessageItem message = feedItem as FeedMessageItem;
		if (message != null && message.Message != null)
		{
			Label.text = message.Localize && message.MessageParams != null ? Lang.GetString(message.Message, message.MessageParams)
				: message.Localize ? Lang.GetString(message.Message, message.Message) : message.Message;
		}
		Update();
		UpdateSize();
	}
}
