/// <summary>
/// What the player chose in the clan context menu; None when it was closed without an action.
/// </summary>
public enum ClanContextAction
{
	None,
	View,
	Join
}
