// Stand-in for the Google Play services Java bindings that come with the Google Play Games plugin for Unity
// (Com.Google.Android.Gms.*): the types the game's binding interfaces name; nothing here talks to Android.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class GoogleApiClient
	{
	}

	public class PendingResult<R>
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats
	{
	}

	public class Stats_LoadPlayerStatsResultObject
	{
	}
}
