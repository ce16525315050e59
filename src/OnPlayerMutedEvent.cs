/// <summary>
/// Parameterless callback raised when a player is muted.
/// </summary>
public delegate void OnPlayerMutedEvent();
