/// <summary>
/// The host config the client loads before login (JSON): the game server host to connect to, and
/// the url of a game config to start from.
/// </summary>
public class HostInfo
{
	public string host;
	public string bootstrapGameConfig;
}
