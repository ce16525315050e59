// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.BasicApi: Achievement, PlayerStats,
// PlayGamesClientConfiguration, CommonStatusCodes, ResponseStatus): the types the game names, with the members it reads.
namespace GooglePlayGames.BasicApi
{
	public class Achievement
	{
		public string Id { get; set; }
		public bool IsIncremental { get; set; }
		public bool IsRevealed { get; set; }
		public bool IsUnlocked { get; set; }
		public int CurrentSteps { get; set; }
		public int TotalSteps { get; set; }
	}

	public class PlayerStats
	{
	}

	public struct PlayGamesClientConfiguration
	{
	}

	public enum CommonStatusCodes
	{
	}

	public enum ResponseStatus
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}
