/*
 * Tracks a contest that the player or their clan is enrolled in. ActiveContest stores points,
 * enrollment time, status and the contest helper, and derives status by comparing server time with
 * the enrollment time and with an end time that subclasses supply. ActiveAllianceContest fills
 * these fields from a server ContestTO and keeps its own end time; for war-dependent contests it
 * takes the end from the clan's current war instead. The static lookups choose which enrollment to
 * show: a personal contest in progress comes before the clan's, and the leaderboard falls back to
 * the personal contest even when it is not running. Score changes go through UpdatePoints, which
 * also fires the shared contest status trigger.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class ActiveAllianceContest : ActiveContest
{
    /// <summary>
    /// Set from the server TO in PopulateFromTO or computed in SetEnrolled; GetEndTime returns it,
    /// while GetEndTimeForMe may use the clan war's end instead.
    /// </summary>
    private DateTime endTime;

    public ActiveAllianceContest() : base()
    {
    }

    public static bool ContestIdExists(ContestTO contest)
    {
        // False both for a null contest and for an id absent from the config's contest helper map;
        // either case is logged before returning.
        bool retVal = contest != null && GameManager.instance.gameConfig.contestHelpers.ContainsKey(contest.contestId);
        if (!retVal)
        {
            LogContestNotFound(contest);
        }
        return retVal;
    }

    public void PopulateFromTO(ContestTO contest)
    {
        if (contest != null)
        {
            ContestHelper cHelper = GameManager.instance.gameConfig.GetContestHelper(contest.contestId);
            // With no helper for the id nothing is overwritten, so the object keeps its
            // constructor state: not enrolled, with the helper from GetActive.
            if (cHelper != null)
            {
                enrollTime = DateUtils.UnixTimeStampToDateTime(contest.enrollTime);
                currentPoints = contest.score;
                maxPoints = contest.maxScore;
                helper = cHelper;
                status = contest.status;
                endTime = DateUtils.UnixTimeStampToDateTime(contest.endTime);
            }
            else
            {
                LogContestNotFound(contest);
            }
        }
    }

    private static void LogContestNotFound(ContestTO contest)
    {
        Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find contest template defined in clan event TO: " + (contest == null ? "NULL" : contest.contestId));
    }

    public override DateTime GetEndTime()
    {
        return endTime;
    }

    public override DateTime GetEndTimeForMe()
    {
        // War-dependent contests end with the clan's current war, not with endTime; the clan and
        // its war are dereferenced without null checks, so both must exist when this runs.
        if (helper.IsWarDependentContest())
        {
            Clan muhClan = GameManager.instance.profile.GetClan();
            ClanWar muhWar = muhClan.ClanWar;

            return muhWar.EndTime;
        }
        else
        {
            return base.GetEndTimeForMe();
        }
    }

    public override void SetEnrolled(ContestHelper contestHelper)
    {
        base.SetEnrolled(contestHelper);

        // The base call must run first because it stamps enrollTime with the current server time;
        // the end is that time plus the template duration, e.g. enrolling at 10:00 with 90 minutes
        // gives 11:30.
        endTime = enrollTime.AddMinutes(contestHelper.template.durationMinutes);
    }

    public string GetId()
    {
        if (helper != null && helper.template != null)
        {
            return helper.template.id;
        }
        else
        {
            Logger.ErrorCh("config", ErrorCode.CONTEST_TEMPLATE_ERROR, "Tried to get id of active contest with no helper or template");
            // Callers get this sentinel string instead of null once the error is logged.
            return "NO_ID";
        }
    }
}

public abstract class ActiveContest
{

    protected int currentPoints;
    protected int maxPoints;
    /// <summary>
    /// MinValue means no enrollment is known; DeriveStatus treats it as not enrolled.
    /// </summary>
    protected DateTime enrollTime = DateTime.MinValue;
    public ContestHelper helper;
    protected ContestStatusTO status;

    /// <summary>
    /// Needs GameManager.instance.profile to be available, since the initial helper is looked up
    /// from it; every contest starts as not enrolled.
    /// </summary>
    public ActiveContest()
    {
        status = ContestStatusTO.CONT_NOT_ENROLLED;
        helper = ContestHelper.GetActive(GameManager.instance.profile);
    }

    public int GetCurrentPoints()
    {
        return currentPoints;
    }

    public int GetMaxPoints()
    {
        return maxPoints;
    }

    public virtual void UpdatePoints(int contestPoints)
    {
        currentPoints = contestPoints;
        // maxPoints only rises: with a max of 50, UpdatePoints(30) leaves the max at 50, while
        // UpdatePoints(70) sets both to 70.
        maxPoints = Math.Max(contestPoints, maxPoints);

        ContestHelper.TriggerStatusUpdated();
    }

    public void AddPoints(int newPoints)
    {
        // Relative to currentPoints, so a negative value lowers the current score but never the
        // maximum.
        UpdatePoints(currentPoints + newPoints);
    }

    public static ActiveContest GetLeaderboardEnrollment()
    {
        return GetLeaderboardEnrollment(GameManager.instance.profile);
    }

    public static ActiveContest GetLeaderboardEnrollment(UserProfile profile)
    {
        // leaderboard shows active enrollment but not the "Not Enrolled" status since it's should be a
        // non-status
        ActiveContest retVal = GetActiveEnrollment(profile);

        // if we don't have an active one, show our personal one
        if (retVal == null && profile != null)
            retVal = profile.activePersonalContest;

        return retVal;
    }

    public static ActiveContest GetActiveEnrollment()
    {
        return GetActiveEnrollment(GameManager.instance.profile);
    }

    /// <summary>
    /// Returns only a contest whose stored status is in progress; a running personal contest comes
    /// before the clan's. The result is null for a null profile, for no clan, or when nothing is in
    /// progress.
    /// </summary>
    public static ActiveContest GetActiveEnrollment(UserProfile profile)
    {
        ActiveContest retVal = null;
        if (profile != null)
        {
            // If our own contest is going exlusively show our own contest
            if (profile.activePersonalContest != null
             && profile.activePersonalContest.IsInProgress())
            {
                retVal = profile.activePersonalContest;
            }
            // otherwise if we're not individual show clan contest
            else
            {
                Clan clan = profile.GetClan();
                if (clan != null)
                {
                    if (clan.ActiveContest != null && clan.ActiveContest.IsInProgress())
                    {
                        retVal = clan.ActiveContest;
                    }
                }
            }
        }

        return retVal;
    }

    public DateTime GetStartTime()
    {
        return enrollTime;
    }

    /// <summary>
    /// Status is set only here, in SetEnrolled, in PopulateFromTO and in the constructor, so
    /// IsInProgress reflects the passing of time only after this is called.
    /// </summary>
    public virtual void DeriveStatus()
    {
        // An enrollment time that is still in the future also counts as not enrolled.
        if (enrollTime == DateTime.MinValue || ServerTime.GetInstance().GetCurrentTime() < enrollTime)
        {
            // if our enrollment isn't in our game data yet, we're not enrolled
            status = ContestStatusTO.CONT_NOT_ENROLLED;
        }
        else if (ServerTime.GetInstance().GetCurrentTime() < GetEndTimeForMe())
        {
            // otherwise we are now IN PROGRESS
            status = ContestStatusTO.CONT_IN_PROGRESS;
        }
        else
        {
            // and after that we have ended
            status = ContestStatusTO.CONT_ENDED;
        }
    }

    public abstract DateTime GetEndTime();

    /*
     *  This is the time for the particular user per context for example a clan war
     *  may end at a certain time, but some members may join late and have a shorter 
     *  timer.
     */
    public virtual DateTime GetEndTimeForMe()
    {
        DateTime time = ServerTime.GetInstance().GetCurrentTime();
        DateTime endTime = GetEndTime();

        // Once the end has passed this returns MinValue, which makes DeriveStatus report ended and
        // GetMyTimeRemaining clamp to zero.
        if (endTime >= time)
        {
            return endTime;
        }
        return DateTime.MinValue;
    }

    public TimeSpan GetMyTimeRemaining()
    {
        DateTime time = ServerTime.GetInstance().GetCurrentTime();
        DateTime endTime = GetEndTimeForMe();

        TimeSpan remaining = endTime - time;
        
        // Clamped so callers never get a negative span; an end 30 seconds ago yields zero rather
        // than minus 30 seconds.
        if (remaining < TimeSpan.Zero)
        {
            remaining = TimeSpan.Zero;
        }

        return remaining;
    }

    public string GetMyTimeRemainingString()
    {
        return DateUtils.CreateFriendlyTimeSpanString(GetMyTimeRemaining());
    }

    public virtual bool ShouldHaveEnded()
    {
        // Uses GetEndTime rather than GetEndTimeForMe, so the clan war override does not apply
        // here.
        return ServerTime.GetInstance().GetCurrentTime() >= GetEndTime();
    }

    public ContestStatusTO GetContestStatus()
    {
        return status;
    }

    public virtual void SetEnrolled(ContestHelper contestHelper)
    {
        status = ContestStatusTO.CONT_IN_PROGRESS;
        helper = contestHelper;
        // Enrolling restarts scoring from zero and stamps enrollment with the current server time.
        currentPoints = maxPoints = 0;
        enrollTime = ServerTime.GetInstance().GetCurrentTime();
    }

    public virtual bool IsInProgress()
    {
        return status == ContestStatusTO.CONT_IN_PROGRESS;
    }

    public virtual void GetRoomEntries(Action<List<UserProfile>> success, Action failure)
    {
        // Default for contests without rooms: logs and calls failure synchronously, never success.
        Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Contest does not support rooms");
        failure();
    }

    public void ShowContestStartedPopup( Action onClose = null )
    {
        UnityEngine.Debug.Log("Contest Started Popup");

        // Requires helper and helper.template to be non-null; the header gets the contest name
        // both upper-cased and as-is.
        string headerKey = "ContestBegunHeader";
        string header = Lang.GetString( headerKey, new Dictionary<string, string>() 
        {
            { "namecaps", helper.GetContestName().ToUpper() },
            { "name", helper.GetContestName() },
        });

        string descKey = "ContestRemaining";
        string desc = Lang.GetString( descKey, new Dictionary<string, string>() 
        {
            { "time", GetMyTimeRemainingString() },
        });

        BigImagePopup.Show( header, desc, helper.GetEnrolContestDesc(), helper.template.infoGraphic, onClose );
    }
}
