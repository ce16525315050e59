/// <summary>
/// A feed item view was removed from the feed.
/// </summary>
public delegate void FeedItemRemoveCallback(BaseFeedItemView view);
