/// <summary>
/// Callback raised when a player context closes, with a flag for whether to close.
/// </summary>
public delegate void GlobalChatPlayerContextClosed(bool shouldClose);
