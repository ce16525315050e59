using System.Collections.Generic;

/// <summary>
/// Analytics helpers for the clan search screens; every event is sent only while the
/// AllianceSearchAnalytics feature flag is on.
/// </summary>
public static class ClanSearchAnalyticsUtils {
	private static bool IsFeatureEnabled() {
		// Read on every call, so toggling the flag takes effect without a restart.
		return GameManager.instance.gameConfig.FeatureEnabled (FeatureFlags.AllianceSearchAnalytics);
	}

	/// <summary>
	/// Records that the user end a search for clans with clanId.
	/// </summary>
	/// <param name="clanId">Clan identifier - i.e. the most prominent property of the search result
	/// clicked on.</param>
	public static void SearchedForClan (string clanId)
    {
		if (IsFeatureEnabled ()) {
			Dictionary<string, object> param = new Dictionary<string, object> {
				{ "item_id", clanId }
			};
			Analytics.TrackEvent ("Clan.Search", param);
		}
    }
		
	/// <summary>
	/// Records that the user viewed clan clanId from the search results or suggestions.
	/// </summary>
	/// <param name="clanId">Clan identifier.</param>
	public static void ViewedClanProfile (string clanId)
	{
		if (IsFeatureEnabled ()) {
			Dictionary<string, object> param = new Dictionary<string, object> {
				{ "item_id", clanId }
			};
			Analytics.TrackEvent ("Clan.Profile", param);
		}
	}

	/// <summary>
	/// Records that the user scrolled through and viewed all or part of the recommendation
	/// panel.
	/// </summary>
	/// <param name="percentageViewed">Percentage of the recommendation clans viewed (value
	/// between 0 and 1)</param>
	public static void ViewedRecommendedClans (float percentageViewed)
	{
		// The fraction is sent under the same "item_id" key the other clan events use for clan
		// identifiers, not a separate percentage key.
		if (IsFeatureEnabled ()) {
			Dictionary<string, object> param = new Dictionary<string, object> {
				{ "item_id", percentageViewed }
			};
			Analytics.TrackEvent ("Clan.MoreRecommended", param);
		}
	}
}
