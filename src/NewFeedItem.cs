/// <summary>
/// A feed item was added to the feed collection.
/// </summary>
public delegate void NewFeedItem(BaseFeedItem feedItem);
