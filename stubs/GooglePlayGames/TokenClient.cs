// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.TokenClient): only named by the game.
namespace GooglePlayGames
{
	public interface TokenClient
	{
	}
}
