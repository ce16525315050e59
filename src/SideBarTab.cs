/// <summary>
/// The alliance side bar's tabs. Chat to Warchest are the indexes of the tab buttons; None (no tab) is
/// outside that range.
/// </summary>
public enum SideBarTab
{
	None = -1,
	Chat,
	War,
	Perks,
	Leaderboard,
	Warchest
}
