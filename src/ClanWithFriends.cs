using System.Collections.Generic;

/// <summary>
/// A clan with the player's Facebook friends who are in it.
/// </summary>
public class ClanWithFriends
{
	public Clan Clan;
	public List<FacebookProfile> friends = new List<FacebookProfile>();
}
