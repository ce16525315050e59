/*
 * Tracks one player's entry in a personal tournament contest. It is filled from server transfer
 * objects and works out Available, Active or Ended from the room id and the server-time end time.
 * It also fetches, sorts and caches the room leaderboard, and it decides when to ask the server to
 * validate the tournament end. The cached roomPlayers list serves two uses: GetRoomEntries returns
 * it, and getRewardStaggerMillis reads the player's rank from it, but only once a leaderboard load
 * has filled it.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class ActivePersonalContest : ActiveContest
{
	public string roomId;
	public List<string> rewardIds;
	public string rankText;
	public bool rewarded;    
	private List<UserProfile> roomPlayers;
	private DateTime roomPlayersTime;
	public DateTime lastNudgedRewardTime = DateTime.MinValue;
	
	public PersonalTournamentContestHelper PersonalContestHelper
	{
		get { return helper as PersonalTournamentContestHelper; }
	}

	/// <summary>
	/// Returns null when the transfer object is null or when its contest id does not resolve to a
	/// personal tournament helper; only the second case logs an error.
	/// </summary>
	public static ActivePersonalContest BuildFromTO(PlayerTournamentTO playerTournamentTO)
	{
		ActivePersonalContest activeContest = null;
		if (playerTournamentTO != null)
		{
			ContestHelper helper = GameManager.instance.gameConfig.GetContestHelper(playerTournamentTO.contestId);
			if (helper != null && helper is PersonalTournamentContestHelper)
			{
				activeContest = new ActivePersonalContest();
				activeContest.PopulateFromTO(playerTournamentTO);
			}
			else
			{
				Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR,"Missing personal contest " + playerTournamentTO.contestId);
			}	
		}
		return activeContest;
	}
	
	/// <summary>
	/// Fields are assigned before DeriveStatus because that call reads roomId and helper.
	/// </summary>
	public void PopulateFromTO(PlayerTournamentTO to)
	{
		roomId = to.tournamentRoomId;
		currentPoints = to.score;
		rewarded = to.rewarded;
		rewardIds = to.rewardId;
		helper = GameManager.instance.gameConfig.GetContestHelper(to.contestId);
		DeriveStatus();
	}
	
	/// <summary>
	/// Sets Ended directly instead of calling DeriveStatus, and leaves points and reward ids
	/// unchanged.
	/// </summary>
	public void PopulateFromPersonalTournamentEndNotificationTO(PersonalTournamentEndNotificationTO to)
	{
		roomId = to.tournamentRoomId;
		helper = GameManager.instance.gameConfig.GetContestHelper(to.contestId);
		rewarded = true;
		status = ContestStatusTO.Ended;
	}

	/// <summary>
	/// Negative totals are clamped, so -5 is stored as 0.
	/// </summary>
	public override void UpdatePoints(int contestPoints)
	{
		base.UpdatePoints(Mathf.Max(0,contestPoints));
	}

	/// <summary>
	/// An empty room id means the player has not enrolled. At exactly the end time the status is
	/// Ended, which matches the inclusive check in ShouldHaveEnded. When the helper is not
	/// personal, the end time is DateTime.MinValue, so the status falls through to Ended.
	/// </summary>
	public override void DeriveStatus()
	{
		if (string.IsNullOrEmpty(roomId))
		{
			status = ContestStatusTO.Available;
		}
		else if (ServerTime.GetInstance().GetCurrentTime() < GetEndTimeForMe())
		{
			status = ContestStatusTO.Active;
		}
		else
		{
			status = ContestStatusTO.Ended;
		}
	}

	/// <summary>
	/// The room id is stored before SetEnrolled runs.
	/// </summary>
	public void Enroll(ContestHelper helper, string roomId)
	{
		this.roomId = roomId;
		SetEnrolled(helper);
	}

	/// <summary>
	/// Compares against the local clock, not server time. With a 30 second setting, a list loaded
	/// at time t is reused until just before t+30s.
	/// </summary>
	private bool IsPlayersCacheValid()
	{
		bool cacheValid = false;
		if (roomPlayers != null)
		{
			TimeSpan cacheSeconds = TimeSpan.FromSeconds(GameManager.instance.gameConfig.globalSettings.roomLeaderboardCacheSeconds);
			cacheValid = DateTime.Now < roomPlayersTime + cacheSeconds;
		}
	    return cacheValid;
	}

	/// <summary>
	/// On a cache hit, success is called synchronously. Otherwise it is called from the command
	/// callback, and the cache is left untouched on error.
	/// </summary>
	public override void GetRoomEntries(Action<List<UserProfile>> success, Action failure)
	{
		if (IsPlayersCacheValid())
		{
			success(roomPlayers);
		}
		else
		{
			GetTournamentRoomCommand command = new GetTournamentRoomCommand(roomId);
			command.onSuccess = delegate(BaseResp response)
			{
			    // Sorts in place by descending score, with ties in ascending tiebreaker order and
			    // a null tiebreaker treated as empty. For example, scores 50 and 80 order as 80,
			    // 50.
			    response.respGetTournamentRoom.players.Sort(delegate(PlayerTournamentTO x, PlayerTournamentTO y)
			    {
			        if (y.score == x.score)
			        {
			            string tbx = x.tiebreaker ?? string.Empty;
			            string tby = y.tiebreaker ?? string.Empty;
			            return tbx.CompareTo(tby);
			        }
			        return y.score - x.score;
			    });
				roomPlayers = response.respGetTournamentRoom.players.ConvertAll(delegate(PlayerTournamentTO playerTournamentTO) {
					// An entry from another room is logged but still kept in the list.
					if (playerTournamentTO.tournamentRoomId != roomId)
					{
						Logger.ErrorCh("Contests", ErrorCode.CONTEST_LEADERBOARD_ERROR, "Got leaderboard entry in wrong room!? " + playerTournamentTO.tournamentRoomId + "!="+roomId);
					}
					UserProfile profile;
					// The local player's entry reuses and updates the shared GameManager profile
					// instead of creating a copy.
					if (playerTournamentTO.clide == GameManager.instance.profile.clide)
					{
						profile = GameManager.instance.profile;
						profile.UpdateFromPlayerTournamentTO(playerTournamentTO);
					}
					else
					{
						profile = new UserProfile();
						profile.PopulateFromPlayerTournamentTO(playerTournamentTO);
					}
				    return profile;
				});
				// The timestamp is set only after a successful conversion, so IsPlayersCacheValid
				// counts from that point.
				roomPlayersTime = DateTime.Now;
				Logger.DebugCh("Contests", "Loaded " + roomPlayers.Count + " players in our room " + roomId);
				success(roomPlayers);
			};
			command.onError = delegate(BaseResp response)
			{
				Logger.WarnCh("Contests", "Failed to load leaderboard for room.");
				failure();
			};
			command.execute();
		}
	}

	public override bool ShouldHaveEnded()
	{
		return ServerTime.GetInstance().GetCurrentTime() >= GetEndTimeForMe();
	}

	public override DateTime GetEndTime()
	{
		return helper.GetEntryEndTime(DateUtils.DateTimeToUnixMSTimestamp(enrollTime));
	}
    
    /// <summary>
    /// Despite its name, minutes holds milliseconds. It is scaled by the player's rank in the
    /// cached leaderboard, and a hash-based stagger is added when staggeredHighLoadMillis is
    /// positive.
    /// </summary>
    public long getRewardStaggerMillis()
    {
        long minutes = helper.template.rewardDurationMinutes*60*1000;
        long stagger = 0;
        long maxStagger = GameManager.instance.gameConfig.globalSettings.staggeredHighLoadMillis;
        if (maxStagger > 0 && GameManager.instance.clide != null)
        {
            stagger = GameManager.instance.clide.GetHashCode() % maxStagger;
        }
        if (roomPlayers != null)
        {
            // If the player is not found, the index ends equal to the list count.
            float playerIndex = 0;
            foreach (UserProfile userProfile in roomPlayers)
            {
                if (userProfile.clide == GameManager.instance.clide)
                {
                    break;
                }
                playerIndex++;
            }
            // For example, a 10 minute duration is 600000 ms. Index 5 with a room maximum of 50
            // gives 0.1, so 60000 ms before the stagger is added. With no cached leaderboard, the
            // full duration is used.
            float percent = playerIndex / GameManager.instance.gameConfig.globalSettings.maxPlayerPerTournamentRoom;
            minutes = (long) (minutes * percent);
        }
        return minutes + stagger;
    }

    /// <summary>
    /// Reward time is registrationStart plus the contest duration plus the stagger, all in Unix
    /// milliseconds. It returns false without a helper or template.
    /// </summary>
    public bool ShouldHaveRewarded()
	{
        if (helper != null && helper.template != null)
        { 
		    DateTime rewardTime = DateUtils.UnixTimeStampToDateTime(helper.template.registrationStart + DateUtils.MinutesToMillis(helper.template.durationMinutes) + getRewardStaggerMillis());
		    DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();
		    return currentTime > rewardTime;
        }
        return false;
	}
    
    
    public bool canNudge()
	{
		// lastNudgedRewardTime starts at DateTime.MinValue, so the first check passes the
		// five-minute gap.
		double minutesSinceNudge = (System.DateTime.Now - lastNudgedRewardTime).TotalMinutes;
        return minutesSinceNudge > 5 && FeatureEnabledRequirment.IsAvailable(Features.ValidateTournamentReward);
	}
   
	/// <summary>
	/// Returns DateTime.MinValue when the helper is not a personal tournament helper, so callers
	/// comparing it with the current time see the contest as over.
	/// </summary>
	public override DateTime GetEndTimeForMe()
	{
        if (PersonalContestHelper != null)
        {
            return PersonalContestHelper.GetEntryEndTime(DateUtils.DateTimeToUnixMSTimestamp(enrollTime));
        }
        return DateTime.MinValue;
    }
    
    /// <summary>
    /// The nudge time is recorded right after execute, without waiting for a response. This limits
    /// nudges to one per five minutes for as long as the contest stays unrewarded.
    /// </summary>
    public void NudgeServerToFinishContestIfRequired(){
     	if (canNudge() && !rewarded && ShouldHaveRewarded())
        {
            new ValidateEndOfTournament().execute();
            lastNudgedRewardTime = DateTime.Now;
            GameManager.instance.SendCachedAuditChanges();    
        }
    }
}
