// Stand-in for Prime31's Play Game Services plugin (PlayGameServices, GPGPlayerInfo): nobody is signed in,
// so there is no local player.
public class GPGPlayerInfo
{
	public string playerId;
}

public static class PlayGameServices
{
	public static GPGPlayerInfo getLocalPlayerInfo()
	{
		return null;
	}
}
