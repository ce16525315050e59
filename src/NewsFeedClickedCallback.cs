/// <summary>
/// Handler given the thumbnail item of a clicked news story.
/// </summary>
public delegate void NewsFeedClickedCallback(NewsFeedThumbnailItem story);
