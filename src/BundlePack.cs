/*
 * Decides whether an in-app purchase bundle may be unlocked, shown and bought, combining its IAP
 * template, any number of time-window schedules and the per-player details the server sends.
 * Schedules arrive through AddSchedule and details through SetDetails, and the checks read these
 * together with the current server time. Packs with no schedule can be locked by onboarding flags
 * and unlock only while no details exist, while scheduled packs must fall inside a schedule window
 * and clear purchase cooldowns. Expiry runs from the last session start when one is recorded,
 * otherwise from the server's unlock time.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

public class BundlePack
{
    /// <summary>
    /// Only stored and read through UnlockedThisSession; nothing in this class sets it.
    /// </summary>
    bool _unlockedThisSession;
    //this is the IAP definition
    InAppPurchaseTemplate _iap;
    //this is the schedule(s)
    List<InAppPurchaseScheduleTemplate> _schedules;
    //this is what we get from the server
    StarterPackDetailsTO _details;

    public BundlePack(InAppPurchaseTemplate iap)
    {
        _iap = iap;
        _schedules = new List<InAppPurchaseScheduleTemplate>();
        _details = null;
    }

    public string Id
    {
        get
        {
            return (_iap != null) ? _iap.id : string.Empty;
        }
    }

    public string PackType
    {
        get
        {
            return (_iap != null) ? _iap.starterPackType : string.Empty;
        }
    }

    public InAppPurchaseTemplate IAP
    {
        get
        {
            return _iap;
        }
    }

    public StarterPackDetailsTO Details
    {
        get
        {
            return _details;
        }
    }

    public void SetDetails(StarterPackDetailsTO details)
    {
        _details = details;
    }

    public void AddSchedule(InAppPurchaseScheduleTemplate schedule)
    {
        _schedules.Add(schedule);
    }

    /// <summary>
    /// Returns true if the player holds any one of the comma-separated notFlags; a pack with at
    /// least one schedule skips this check and is never locked here. E.g. notFlags "a,b" with the
    /// player holding only b locks the pack.
    /// </summary>
    bool IsLockedByFlags(UserProfile userProfile)
    {
        bool locked = false;

        // Only packs without a schedule can be locked by flags
        if (_schedules.Count == 0)
        {
            if (!string.IsNullOrEmpty(_iap.starterPackNotFlags))
            {
                string[] flags = StringUtils.SplitByComma(_iap.starterPackNotFlags);
                foreach (string flag in flags)
                {
                    if (userProfile.HasOnboardingFlag(flag))
                    {
                        locked = true;
                    }
                }
            }
        }

        return locked;
    }

    /// <summary>
    /// Needs every comma-separated required flag and, when macroConditions is set, a passing
    /// multi-line macro test; with neither set the pack counts as unlocked. The loop does not stop
    /// at the first missing flag, but the result is the same.
    /// </summary>
    bool IsUnlockedByFlags(UserProfile userProfile)
    {
        bool unlocked = true;

        // All flags present
        if (!string.IsNullOrEmpty(_iap.starterPackReqFlags))
        {
            string[] flags = StringUtils.SplitByComma(_iap.starterPackReqFlags);
            foreach (string flag in flags)
            {
                if (!userProfile.HasOnboardingFlag(flag))
                {
                    unlocked = false;
                }
            }
        }

        // MacroCondition fails
        if (!string.IsNullOrEmpty(_iap.macroConditions) && !MacroCondition.Shared.TestMultiLineMacro(userProfile, _iap.macroConditions))
        {
            unlocked = false;
        }

        return unlocked;
    }

    /// <summary>
    /// The required flags and macro are evaluated only when the pack is not already locked, so a
    /// locked pack logs just one reason.
    /// </summary>
    public bool MeetsFlagAndMacroConditions(UserProfile userProfile)
    {
        bool locked = IsLockedByFlags(userProfile);
        if (locked)
        {
            Logger.Log("Pack is locked by it's notFlags");
        }
        bool unlocked = true;
        if (!locked)
        {
            unlocked = IsUnlockedByFlags(userProfile);
            if (!unlocked)
            {
                Logger.Log("Pack is not unlocked by it's flags");
            }
        }

        return unlocked && !locked;
    }

    public bool IsScheduled()
    {
        return _schedules.Count > 0;
    }

    /// <summary>
    /// Treats the presence of server details as the pack having been unlocked.
    /// </summary>
    public bool HasBeenUnlocked()
    {
        return _details != null;
    }

    /// <summary>
    /// True when the recorded last session start lies in the schedule's half-open window [start,
    /// end), meaning the pack was already seen in this window.
    /// </summary>
    private bool HasBeenSeenThisSchedule(InAppPurchaseScheduleTemplate schedule)
    {
        if (_details != null && _details.lastSessionStartTime >= schedule.startTimeMs && _details.lastSessionStartTime < schedule.endTimeMs)
        {
            Logger.Log("Pack has already been this schedule: " + schedule.id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// With no details nothing blocks the purchase; otherwise it fails if the last purchase fell
    /// inside this schedule's window or the cooldown since that purchase has not run out.
    /// </summary>
    private bool CheckPurchaseTime(InAppPurchaseScheduleTemplate schedule)
    {
        if (_details != null)
        {
            // Already bought this one
            if (_details.purchasedTime >= schedule.startTimeMs && _details.purchasedTime < schedule.endTimeMs)
            {
                Logger.Log("Pack has already been purchased in schedule: " + schedule.id);
                return false;
            }

            //Are we in cooldown
            //special case, first purchase is always available (purchasedTime == 0)
            long currTime = ServerTime.GetInstance().GetCurrentTimeLong();

            // The schedule's cooldown wins when positive, otherwise the IAP's applies.
            int cooldownMins = (schedule.cooldownTimeInMins > 0) ? schedule.cooldownTimeInMins : _iap.cooldownTimeInMins;
            // E.g. 30 minutes gives 30 * 60 * 1000 = 1,800,000 ms; the product is computed in int
            // arithmetic, so it holds for cooldowns up to 35,791 minutes.
            int cooldownTimeInMillis = cooldownMins * 60 * 1000;
            if (currTime < _details.purchasedTime + cooldownTimeInMillis)
            {
                Logger.Log("Pack is in scheduled cooldown, schedule: " + schedule.id);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Unscheduled packs can be unlocked only while no details exist. Scheduled packs use the first
    /// schedule, in the order added, whose window contains the current time, then need the purchase
    /// checks to pass and the pack not to have been seen in that window.
    /// </summary>
    public bool CanBeUnlocked()
    {
        if (!IsScheduled())
        {
            // unscheduled pack have no unlocktime so we only want to show it when there's no details
            bool isNull = (_details == null);
            if (!isNull)
            {
                Logger.Log("Unscheduled pack has already been unlocked");
            }
            return isNull;
        }

        //find a schedule and checking if it's been unlocked in this window
        InAppPurchaseScheduleTemplate validSchedule = null;
        long time = ServerTime.GetInstance().GetCurrentTimeLong();

        foreach (InAppPurchaseScheduleTemplate schedule in _schedules)
        {
            if (time >= schedule.startTimeMs && time < schedule.endTimeMs)
            {
                validSchedule = schedule;
                break;
            }
        }

        if (validSchedule == null)
        {
            Logger.Log("Expecting a valid schedule - None found, cannot be unlocked");
            return false;
        }

        return CheckPurchaseTime(validSchedule) && !HasBeenSeenThisSchedule(validSchedule);
    }


    /// <summary>
    /// Returns the first schedule whose window contains the unlock time and whose display period
    /// after the window's end has not yet passed, or null. E.g. a window ending at T with 60
    /// available minutes stays valid until T + 3,600,000 ms.
    /// </summary>
    InAppPurchaseScheduleTemplate GetValidSchedule()
    {
        long currentTime = ServerTime.GetInstance().GetCurrentTimeLong();
        long unlockTime = currentTime;

        // Work out the schedule we first unlocked in
        if (_details != null)
        {
            // Details with a lastSessionStartTime of 0 set unlockTime to 0, which only a schedule
            // starting at or before 0 can contain.
            unlockTime = _details.lastSessionStartTime;
        }

        foreach (InAppPurchaseScheduleTemplate schedule in _schedules)
        {
            long availableMs = schedule.starterPackAvailableMinutes * 60 * 1000;

            if (unlockTime >= schedule.startTimeMs && unlockTime < schedule.endTimeMs && currentTime < schedule.endTimeMs + availableMs)
            {
                return schedule;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns 0 with no details. After a session start, expiry is that start plus the display
    /// minutes, taken from the valid schedule when it sets a positive value, else from the IAP;
    /// e.g. start S with 30 minutes gives S + 1,800,000.
    /// </summary>
    public long GetValidUntilLong()
    {
        long validUntil = 0;
        if (_details == null)
        {
            return 0;
        }

        // Then we've detected a session start
        if (_details.lastSessionStartTime > 0)
        {
            InAppPurchaseScheduleTemplate schedule = GetValidSchedule();

            int displayMins = _iap.starterPackAvailableMinutes;
            if (schedule != null && schedule.starterPackAvailableMinutes > 0)
            {
                displayMins = schedule.starterPackAvailableMinutes;
            }
            validUntil = _details.lastSessionStartTime + displayMins * 60 * 1000;
        }
        else //Server unlock only applies when they're not logged into the game, as some purchases are time critical (e.g. 30m speed up
        {
            validUntil = _details.unlockedTime;
        }
        return validUntil;
    }

    /// <summary>
    /// Returns 0 once a pop-up time is recorded; otherwise the valid schedule's positive expiry
    /// pop-up minutes, else the IAP's.
    /// </summary>
    public int GetExpiryPopUpInMins()
    {
        if (_details != null && _details.lastPopUpTime > 0)
        {
            return 0;
        }
        InAppPurchaseScheduleTemplate schedule = GetValidSchedule();
        if (schedule != null && schedule.expiryPopUpMinutes > 0)
        {
            return schedule.expiryPopUpMinutes;
        }
        return _iap.expiryPopUpMinutes;
    }

    /// <summary>
    /// False without details. Scheduled packs with details return true with no quantity check;
    /// unscheduled ones allow more only while purchasedQuantity is below
    /// starterPackAvailableQuantity, so a quantity of 1 after one purchase gives false.
    /// </summary>
    public bool CanPurchaseMore()
    {
        if (_details != null)
        {
            if(IsScheduled())
            {
                return true;
            }
            return _iap.starterPackAvailableQuantity > _details.purchasedQuantity;
        }
        return false;
    }

    /// <summary>
    /// Scheduled packs must first have a valid schedule and pass the purchase checks. The pack is
    /// then valid only when GetValidUntilLong gives a positive time still in the future, so no
    /// details, or an unlockedTime of 0 with no session start, means invalid.
    /// </summary>
    public bool IsValid()
    {
        bool valid = false;

        if (IsScheduled())
        {
            InAppPurchaseScheduleTemplate schedule = GetValidSchedule();
            if (schedule == null)
            {
                Logger.Log("No valid schedule for pack");
                return false;
            }
            if(!CheckPurchaseTime(schedule))
            {
                return false;
            }
        }

        long validUntil = GetValidUntilLong();
        // Server might not have sent an unlock time
        if (validUntil > 0)
        {
            long time = ServerTime.GetInstance().GetCurrentTimeLong();
            valid = (validUntil > time);
            if(!valid)
            {
                Logger.Log("Pack has expired and is no longer valid");
            }
        }

        return valid;
    }

    public long GetUnlockTime()
    {
        long unlockTime = 0;
        if (_details == null)
        {
            return 0;
        }

        // Then we've detected a session start
        if (_details.lastSessionStartTime > 0)
        {
            unlockTime = _details.lastSessionStartTime;
        }
        else //Server unlock only applies when they're not logged into the game, as some purchases are time critical (e.g. 30m speed up
        {
            // Recovers the unlock moment by stepping back from the server's expiry by the IAP's
            // available minutes; a schedule's own minutes are not used here.
            unlockTime = _details.unlockedTime - (_iap.starterPackAvailableMinutes * 60 * 1000);
        }
        return unlockTime;
    }

    public bool UnlockedThisSession{
        get{ return _unlockedThisSession; }
        set{ _unlockedThisSession = value; }
    }
}
