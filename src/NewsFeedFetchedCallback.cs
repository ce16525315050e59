/// <summary>
/// Callback receiving the list of fetched news feed stories.
/// </summary>
public delegate void NewsFeedFetchedCallback(System.Collections.Generic.List<NewsFeedStory> stories);
