/*
 * Helpers for individual leagues: they read reward position ranges from config, pick the reward
 * for a rank, enroll the profile when both league feature flags are on, and post reward analytics.
 * Rewards are found by id in gameConfig.leagueRewards. Each reward currency is posted as its own
 * event. Every event carries the shared league parameters built from the current profile and its
 * clan.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public static class LeagueHelper
{
	/// <summary>
	/// When the split gives one part, min and max are both that rank. Two parts give min and max in
	/// that order. Any other count logs a config error and returns a default PositionRange.
	/// int.Parse throws on a part that is not a whole number.
	/// </summary>
	public static PositionRange GetPositionRange(LeagueRewardTemplate reward)
	{
		string rangeString = reward.leaderboardPositionRange;
		string[] parts = StringUtils.SplitByHyphen(rangeString);
		if(parts.Length == 1)
		{
			int p = int.Parse(parts[0]);
			return new PositionRange(){min = p, max = p};
		}
		else if(parts.Length == 2)
		{
			int pMin = int.Parse(parts[0]);
			int pMax = int.Parse(parts[1]);
			return new PositionRange(){min = pMin, max = pMax};
		}
		else
		{
			Logger.ErrorCh("config", ErrorCode.LEAGUE_TEMPLATE_ERROR, "Failed to get league position range from range string " + rangeString);
			return new PositionRange();
		}


	}
	
	/// <summary>
	/// Returns the first reward in list order whose range contains the rank, inclusive at both
	/// ends, so overlapping ranges resolve to the earlier entry. No match gives null. Ranges are
	/// parsed again on each call.
	/// </summary>
	public static LeagueRewardTemplate GetRewardForRank(int rank, List<LeagueRewardTemplate> rewards)
	{
		foreach(LeagueRewardTemplate rew in rewards)
		{
			PositionRange range = GetPositionRange(rew);
			if(rank >= range.min && rank <= range.max)
			{
				return rew;
			}
		}
		return null;
	}

	public static void EnrollIfRequired()
	{
		if(GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.Leagues)
			&& GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.LeagueEnrolling))
		{
			UserProfile prof = GameManager.instance.profile;
			if(prof != null && !prof.IsInLeague())
			{
				DoEnrollAttempt(prof);
			}
		}
	}

	/// <summary>
	/// Only reached from EnrollIfRequired, after both league flags are on and a profile not yet in
	/// a league has been found.
	/// </summary>
	private static void DoEnrollAttempt(UserProfile prof)
	{
		// Set it so we dont spam this	
		prof.SetInLeague(true);
		
		EnrollLeagueCommand cmd = new EnrollLeagueCommand();
		cmd.execute();
	}

	/// <summary>
	/// Builds a new dictionary on each call. The alliance honour and level keys are added only when
	/// the profile has a clan.
	/// </summary>
	public static Dictionary<string, object> GetStandardLeagueAnalyticParams()
	{
		Dictionary<string, object> d = new Dictionary<string, object>();
		d["pv_league_level"] = GameManager.instance.profile.GetLeagueId();
		d["pv_contest_start_ts"] = GameManager.instance.profile.GetLeagueStartTime();
		d["pv_contest_end_ts"] = GameManager.instance.profile.GetLeagueEndTime();
		d["player_honor"] = GameManager.instance.profile.honour;
		
		Clan c = GameManager.instance.profile.GetClan();
		if(c != null)
		{
			d["alliance_honor"] = c.GetClanHonourPoints();
			d[Analytics.ALLIANCE_LEVEL_PARAM] = c.Level;
		}
		return d;
	}

	public static LeagueRewardTemplate GetRewardById (string rewardId)
	{
		if(!string.IsNullOrEmpty(rewardId))
		{
			foreach(LeagueRewardTemplate rew in GameManager.instance.gameConfig.leagueRewards)
			{
				if(rew.id == rewardId)
				{
					return rew;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Posts one event per currency, five in all, including currencies whose amount is zero. An
	/// empty or unknown id posts nothing.
	/// </summary>
	public static void PostAnalyticEventForRewardId(string rewardId, int score, int position)
	{
		LeagueRewardTemplate rew = GetRewardById(rewardId);
		if(rew != null)
		{
			PostAnalyticEventForRewardCurrency(rew.rewardGas, ResourceTypes.Gas, score, position);
			PostAnalyticEventForRewardCurrency(rew.rewardGold, ResourceTypes.Gold, score, position);
			PostAnalyticEventForRewardCurrency(rew.rewardPremium, ResourceTypes.Premium, score, position);
			PostAnalyticEventForRewardCurrency(rew.rewardSolid, ResourceTypes.Solid, score, position);
			PostAnalyticEventForRewardCurrency(rew.rewardLiquid, ResourceTypes.Liquid, score, position);
		}
	}
	
	private static void PostAnalyticEventForRewardCurrency(int amount, ResourceTypes res, int score, int position)
	{
		Dictionary<string, object> d = GetStandardLeagueAnalyticParams();
		d["currency_given_category"] =  "indiv_league";
		d["amount"] = amount;
		// Lower-cased enum name, e.g. ResourceTypes.Gas gives "gas".
		d["currency"] = res.ToString().ToLower();
		d["pv_contest_score"] = score;
		d["pv_contest_rank"] = position;
				
		Analytics.TrackEvent("indiv_league.reward", d);
	}
}
