using UnityEngine;

/// <summary>
/// View of a battle replay a clan member shared: who shared it, the message, and a button that
/// loads the replay by its id and plays it.
/// </summary>
public class ShareReplayFeedItemView : BaseFeedItemView
{
	public UILabel Sender;
	public UILabel Label;

	private FeedShareReplayItem SharedReplay
	{
		get { return FeedItem as FeedShareReplayItem; }
	}

	public override void SetFeedItem(BaseFeedItem feedItem)
	{
		base.SetFeedItem(feedItem);
		if (SharedReplay != null)
		{
			Sender.text = CharUtil.RemoveUtf16(SharedReplay.SenderName);
			Label.text = CharUtil.RemoveUtf16(SharedReplay.Message);
		}
		Update();
		UpdateSize();
	}

	public void OnWatchClicked()
	{
		GameManager.instance.StartRepayFromId(SharedReplay.replayId, SharedReplay.ContentTime);
	}
}
