/// <summary>
/// Parameterless callback for a news feed request that failed.
/// </summary>
public delegate void NewsFeedFailedCallback();
