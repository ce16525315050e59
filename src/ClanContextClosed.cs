/// <summary>
/// The action the player took in the clan context menu, with the clan's id and name.
/// </summary>
public delegate void ClanContextClosed(ClanContextAction action, string clanId, string clanName);
