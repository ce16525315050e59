/// <summary>
/// The action the player took in the member context menu, for that member.
/// </summary>
public delegate void ClanMemberContextClosed(ClanMemberContextAction action, ClanMember member);
