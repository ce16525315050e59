/// <summary>
/// What the player chose in the clan member context menu; None when it was closed without an action.
/// </summary>
public enum ClanMemberContextAction
{
	None,
	Visit,
	Promote,
	Demote,
	Kick
}
