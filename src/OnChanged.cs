/// <summary>
/// Handler given the feed item that changed.
/// </summary>
public delegate void OnChanged(BaseFeedItem feedItem);
