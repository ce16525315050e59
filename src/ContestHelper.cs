using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;
/* Super class for all the different types of contest.  New type of contests should create their one subclass of this contest.
This class is very much focusing on SOME client functionality - it's all about deciding when to display the contest in the map and what to do after the contest is over.
The point of sharing stuff is to avoid ContestController magically changing what type of contest it is and acting accordingly.
Contest classes are specific to the type of Contest, but should not know anything about functionality where the information is common to the contest config - i.e. don't
make a subclass of this class for every new contest, just to hold hardcoded data from a particular contest - that information needs to come from CMS.
Its hard to explain, but in general if you are adding to this class, try to keep it as generic as possible.  */public abstract class ContestHelper
{
    public readonly ContestTemplate template;
    protected ContestHelper(ContestTemplate template)
    {
        this.template = template;
    }
    public static ContestHelper Create(ContestTemplate template)
    {
        ContestHelper newHelper = null;
        if (template.contestType == ContestType.AvE)
        {
            newHelper = new AvEContestHelper(template);
        }
        else if (template.contestType == ContestType.PERSONAL_TOURNAMENT)
        {
            newHelper = new PersonalTournamentContestHelper(template);
        }
        else if (template.contestType == ContestType.WAR_BLITZ)
        {
            newHelper = new WarBlitzContestHelper(template);
        }
        else
        {
            // An unknown type returns null after logging. Callers that look up a helper have to
            // handle a null.
            Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Unknown contest type " + template.contestType);
        }
        return newHelper;
    }

    // STATIC METHODS
    private static double waitingStatusUpdateTime = -1;

    /* Listen to this delegate for when something happens that could change the enrollable or active (or both) contests - for example when the first enrollable becomes
     an active contest, or a clan declares so they can enroll in the next contest */
    public static event Action OnStatusUpdate;
    /// <summary>
    /// This is waiting a real amount of seconds, rather than a frame appropriate time, in order that it abort appropriately even if task-switching messes with time.
    /// </summary>
    /// <returns></returns>
    private static IEnumerator StartWaitingForNextStatusUpdate()
    {
        DateTime nextEventTime = GetNextEventTime();
        if(nextEventTime!=DateTime.MaxValue)
        {
            float waitSeconds = (float)(nextEventTime - ServerTime.GetInstance().GetCurrentTime()).TotalSeconds;
            // When the next event time is already due or past, nothing is scheduled. Refreshes
            // then stop until EnqueueNextStatusUpdate is called again.
            if(waitSeconds>0)
            {
                waitingStatusUpdateTime = waitSeconds;
                Logger.InfoCh("Contests", "Waiting for " + waitSeconds + " seconds for next contest event at " + nextEventTime);
                yield return new WaitForSeconds(waitSeconds);
                // Each new wait overwrites waitingStatusUpdateTime. An older coroutine that wakes
                // up finds a different value and exits without firing, so normally only the latest
                // wait triggers the update and reschedules. The float widens exactly to double, so
                // the latest waiter's own value compares equal.
                if(waitSeconds==waitingStatusUpdateTime)
                {
                    waitingStatusUpdateTime = -1.0;
                    TriggerStatusUpdated();
                    EnqueueNextStatusUpdate(); // Wait for next event...
                }
            }

        }
    }
    public static void EnqueueNextStatusUpdate()
    {
        EnqueueNextStatusUpdate(GameManager.instance);
    }
    
    public static void EnqueueNextStatusUpdate(GameManager gameManager)
    {
        CoroutineHelper coroutineHelper = gameManager.GetCoroutineHelper();
        // With no coroutine helper, the next update is silently not scheduled.
        if(coroutineHelper!=null)
            coroutineHelper.StartCoroutine(StartWaitingForNextStatusUpdate());
    }
    
    /* Call this to tell everything that might care that there is a new status.  This will also queue up a timer to a) update the time so you get auto-switch at next time value, and
     b) activate the event in case it hasn't already happened */
    public static void TriggerStatusUpdated()
    {
        // Status is derived before listeners are notified, so they read the refreshed status.
        ActiveContest enrollment = ActiveContest.GetActiveEnrollment();
        if(enrollment!=null)
            enrollment.DeriveStatus();
        if(OnStatusUpdate!=null)
            OnStatusUpdate();
    }
    private static DateTime GetNextEventTime()
    {
        GameConfig gameConfig = GameManager.instance.gameConfig;
        DateTime now = ServerTime.GetInstance().GetCurrentTime();
        DateTime earliestTime = DateTime.MaxValue;
        foreach(KeyValuePair<string, ContestHelper> keyValue in gameConfig.contestHelpers)
        {
            if(keyValue.Value!=null)
            {
                foreach(DateTime t in keyValue.Value.IterateEventTimes())
                {
                    if(t>now)
                    {
                        if(t<earliestTime)
                        {
                            earliestTime = t;                            
                        }
                        // Only the first future time in each helper's sequence is considered. It
                        // is that helper's earliest time only while IterateEventTimes yields its
                        // times in ascending order.
                        break;
                    }
                }
            }
        }
        // DateTime.MaxValue means no helper has a future event, and the caller then schedules
        // nothing.
        return earliestTime;
    }
    

    public virtual IEnumerable<DateTime> IterateEventTimes()
    {
        yield return GetPreContestTime();
        yield return GetRegistrationStartTime();
        // This is evaluated lazily during enumeration. The personal end time is only offered while
        // this contest's registration window is open at the moment the sequence is walked.
        if(IsInEnrollPhase())
        {
            ActiveContest enroll = ActiveContest.GetActiveEnrollment();
            if(enroll!=null)
            {
                yield return enroll.GetEndTimeForMe(); // When the contest has ended for me.  Think of case of player-completed war that timed out
            }        
        }
        yield return GetRegistrationEndTime();
        yield return GetPostContestTime();
    }
    /*
     Get the currently active contest - if any
     */
    public static ContestHelper GetActive(UserProfile profile = null)
    {
        if(profile == null)
        {
            profile = GameManager.instance.profile;
        }
        ContestHelper activeContest = null;
        // An enrolled contest is returned with no time window or unlock check.
        ActiveContest enrolledIn = ActiveContest.GetActiveEnrollment();
        if(enrolledIn!=null)
        {
            activeContest = enrolledIn.helper;
        }
        // But otherwise - you CAN be active without being enrolled - i.e. the free for all contests
        if(activeContest==null)
        {
            GameConfig gameConfig = GameManager.instance.gameConfig;
            for(int i = 0; i< gameConfig.contests.Count; i++)
            {
                ContestTemplate contestTemplate = gameConfig.contests[i];
                ContestHelper helper = gameConfig.GetContestHelper(contestTemplate.id);
                if(helper!=null)
                {
                    long preContestTime = helper.GetPreContestTimeLong();
                    // The window end is computed straight from the template, so an override of
                    // GetPostContestTimeLong does not move it. The start does go through the
                    // virtual GetPreContestTimeLong.
                    long endTime = contestTemplate.registrationEnd+DateUtils.MinutesToMillis(contestTemplate.postContestMinutes);
                    long now = ServerTime.GetInstance().GetCurrentTimeLong();
                    if(now >= preContestTime && now < endTime)
                    {
                        // Among contests inside their window, the later registrationStart wins. On
                        // equal starts the earlier entry in gameConfig.contests is kept. A locked
                        // contest is skipped without displacing the current pick.
                        if(activeContest==null||contestTemplate.registrationStart>activeContest.template.registrationStart) // Assume high value contests are done later!)
                        {
                            if(helper.IsUnlocked(profile))
                            {
                                activeContest = helper;
                            }
                        }
                    }
                }
                else
                {
                    Logger.Warn( "Couldn't find contest helper for '" + contestTemplate.id + "'.");
                }
            }
        }
        return activeContest;
    }
    

    public static ContestHelper GetEnrolled(UserProfile profile)
    {
        // profile is not used; the result depends only on the active enrollment.
        ContestHelper resultContest = null;
        ActiveContest enrollment = ActiveContest.GetActiveEnrollment();
        if(enrollment!=null)
        {
            resultContest = enrollment.helper; 
        }
        return resultContest;
    }
    
    /*
     Get the contest that can be enrolled now - if any
     */
    public static ContestHelper GetEnrollable(UserProfile profile)
    {
        ContestHelper resultContest = null;
        GameConfig gameConfig = GameManager.instance.gameConfig;
        for(int i = 0; i<gameConfig.contests.Count; i++)
        {
            ContestTemplate contestTemplate = gameConfig.contests[i];
            ContestHelper helper = gameConfig.GetContestHelper(contestTemplate.id);
            if(helper!=null)
            {
                if(helper.IsInEnrollPhase())
                {
                    if(resultContest==null || contestTemplate.registrationStart>resultContest.template.registrationStart) // Assume high value contests are done later!)
                    {
                        if(helper.IsUnlocked(profile))
                        {
                            resultContest = helper;
                        }
                    }
                }
            }
            else
            {
                Logger.Warn( "Couldn't find contest helper for '" + contestTemplate.id + "'.");
            }
        }
        return resultContest;
    }
    /*
     Get the contest that can be enrolled now - or will be in the future
     */
    public static ContestHelper GetNextEnrollable(UserProfile profile)
    {
        ContestHelper resultContest = null;
        GameConfig gameConfig = GameManager.instance.gameConfig;
        for(int i = 0; i<gameConfig.contests.Count; i++)
        {
            ContestTemplate contestTemplate = gameConfig.contests[i];
            ContestHelper helper = gameConfig.GetContestHelper(contestTemplate.id);
            if(helper!=null)
            {
                if(helper.IsInEnrollPhase() || helper.IsInPreEventPhase())
                {
                    if(resultContest==null|| contestTemplate.registrationStart>resultContest.template.registrationStart )// Assume high value contests are done later!)
                    {
                        if(helper.IsUnlocked(profile))
                        {
                            resultContest = helper;
                        }
                    }
                }
            }
        }
        return resultContest;
    }
    /*
     Get the contest that can be enrolled now - if any
     */
    public static ContestHelper GetEnrolledOrEnrollable(UserProfile profile)
    {
        ContestHelper result = GetEnrolled(profile);
        // An enrollment takes priority over any contest whose registration is open.
        if(result == null)
            result = GetEnrollable(profile);
        
        return result;
    }
    /* Is the reward for this contest unlocked for the player? */
    private bool IsUnlocked(UserProfile profile)
    {
        if (!string.IsNullOrEmpty(template.contestRewardRequired))
        {
            // When a token is required, a null profile counts as locked. With no token required,
            // every profile is unlocked.
            return profile != null && profile.HasRewardToken(template.contestRewardRequired);
        }
        return true;
    }
    /* Return the one (if any) with the latest registration already open(!) */
    private static ContestHelper GetLatest(IEnumerable<ContestHelper> helpers)
    {
        ContestHelper latest = null;
        foreach (ContestHelper helper in helpers)
        {
            // The strict comparison keeps the first of equal registrationStart values. An empty
            // sequence gives null.
            if (latest == null || helper.template.registrationStart > latest.template.registrationStart)
            {
                latest = helper;
            }
        }
        return latest;
    }
    /* Get the contest exclusively for the leaderboard - your whole alliance will see this when pressing leaderboard button */
    public static ContestHelper GetLeaderboardEvent()
    {
        ContestHelper contestHelper = GetActive(GameManager.instance.profile);
        if(contestHelper == null)
        {
            long now = ServerTime.GetInstance().GetCurrentTimeLong();
            DateTime nowDateTime = ServerTime.GetInstance().GetCurrentTime();
            /* First check contest contest that starts before now - this is a tie breaker if 2 events are ongoing! */
            List<ContestHelper> helpers = new List<ContestHelper>(GameManager.instance.gameConfig.contestHelpers.Values);
            // This fallback never checks IsUnlocked, so the leaderboard can pick a contest the
            // player has not unlocked. Helpers come from dictionary values, so ties on
            // registrationStart resolve in the dictionary's enumeration order. If nothing has
            // started yet, the result stays null.
            List<ContestHelper> started = helpers.FindAll(delegate(ContestHelper candidateHelper) {
                return candidateHelper.template.registrationStart <= now;
            });
            if(started.Count == 1)
            {
                contestHelper = started[0];
            }
            else if(started.Count > 1)
            {
                List<ContestHelper> active = started.FindAll(delegate(ContestHelper candidateHelper) {
                    // GetEndTime(true) returns DateTime.MinValue for finished contests, so only
                    // those whose post-contest time is still ahead pass.
                    return candidateHelper.GetEndTime(true) > nowDateTime;
                });
                if(active.Count == 0)
                {
                    // If there are loads of old expired rewards, then use the latest one which has mattering rewards!
                    contestHelper = GetLatest(started);
                }
                else if(active.Count == 1)
                {
                    contestHelper = active[0];
                }
                else
                {
                    List<ContestHelper> custom = active.FindAll(delegate(ContestHelper candidateHelper) {
                        // Only a null suffix counts as having no custom leaderboard; an empty
                        // string still counts as custom.
                        return candidateHelper.template.leaderboardSuffix != null;
                    });
                    if(custom.Count == 0)
                    {            
                        contestHelper = GetLatest(active);                        
                    }
                    else if(custom.Count == 1)
                    {
                        contestHelper = custom[0];
                    }
                    else
                    {
                        /* Multiple leaderboards - just use the one that starts at last.  Should hopefully behave sensibly mostly! */
                        contestHelper = GetLatest(custom);
                    }
                }
            }
        }
        return contestHelper;
    }
    
    public static ContestTemplate GetActiveContestTemplate(UserProfile profile)
    {
        ContestHelper contest = GetActive(profile);
        return contest != null ? contest.template : null;
    }
    public static bool ShouldUseContestSideBar()
    {
        return ShouldUseContestSideBar(GameManager.instance.profile);
    }
    public static bool ShouldUseContestSideBar(UserProfile profile)
    {
        ContestHelper activeHelper = GetActive(profile);
        return activeHelper != null && activeHelper.UseSidebar(profile);
    }
    public bool UseSidebar()
    {
        return UseSidebar(GameManager.instance.profile);
    }
    public bool UseSidebar(UserProfile profile)
    {
        // profile must not be null. A player with no clan always gets the sidebar.
        Clan clan = profile.GetClan();
        if(clan == null)
        {
            return true;
        }
        // An ended clan war hides the tab only for war-dependent contests outside their pre- and
        // post-event phases.
        if(clan.ClanWar.Status == ClanWarStatusTO.Ended && IsWarDependentContest() && !IsInPreEventPhase() && !IsInPostEventPhase())
        {
            return false;
        }
        if(IsWarDependentContest())
        {
            // Any contests show tab whilst the pre-event and event stuff are still going - no dependency on war
            if (IsInPreEventPhase() || IsInPostEventPhase())
            {
                return true;
            }
            // Always keep the tab open until the war is over (e.g. so players can see how they did)
            if (clan.ActiveContest != null)
            {
                // The tab is dropped once the clan has enrolled and its contest should have ended.
                // An un-enrolled clan falls through to the war-status check.
                bool clanHasBeenEnrolledInContest = clan.ActiveContest.GetContestStatus() != ContestStatusTO.UnEnrolled;
                bool contestHasEnded = clan.ActiveContest.ShouldHaveEnded();
                if (clanHasBeenEnrolledInContest && contestHasEnded)
                {
                    return false;
                }
            }
            
            // Outside the pre- and post-event phases, a war-dependent contest keeps the tab only
            // while the clan war is Ready or InProgress.
            if (clan.ClanWar.Status == ClanWarStatusTO.Ready || clan.ClanWar.Status == ClanWarStatusTO.InProgress)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        return true;
    }
    
    public virtual string GetWarTabPrefab()
    {
        return "UI/sidebar/AveTab";
    }
    
    public virtual string GetWarTabActiveStatePrefab()
    {
        return null;
    }
    
    public virtual bool IsWarDependentContest()
    {
        return false;
    }
    
    public virtual bool IsWarContest()
    {
        return false;
    }

    public virtual bool UsesContestContribution()
    {
        return false;
    }

    public virtual bool DoesContestRequireClan()
    {
        return true;
    }

    /* NON STATIC METHODS * NON STATIC METHODS * NON STATIC METHODS
     */
    /* If you want to vary reward order more, then make this work for your contest, or override it in sub class */
    public virtual void sortRewards(List<ContestRewardTemplate> items)
    {
        // List.Sort is not stable, so rewards with equal pointsThreshold can come out in any
        // order.
        items.Sort((p1,p2) => p1.pointsThreshold.CompareTo(p2.pointsThreshold));
    }
    /* Is the contest in the phase of "ComingSoon"? */
    public bool IsInPreEventPhase()
    {
        long preContestTime = GetPreContestTimeLong();
        long enrollStartTime = template.registrationStart;
        long nowTime = ServerTime.GetInstance().GetCurrentTimeLong();
        // The window is half-open, [pre-contest time, registrationStart). Exactly at
        // registrationStart the contest moves into the enroll phase.
        return nowTime >= preContestTime && nowTime < enrollStartTime;
    }
    /* If contest should be paused with CLOSED. ie between pre contest time to contest end time*/
    public bool IsBetweenPreAndPost()
    {
        if (template != null)
        {
            long now = ServerTime.GetInstance().GetCurrentTimeLong();

            // Both bounds are exclusive, unlike the half-open phase checks. PreTime does not go
            // through the virtual GetPreContestTimeLong.
            if (now > PreTime() && now < PostTime())
            {
                return true;
            }
        }

        return false;
    }

    public long PreTime()
    {
        return (template.registrationStart - DateUtils.MinutesToMillis(template.preContestMinutes));
    }

    public long PostTime()
    {
        // PostTime counts from registrationStart plus durationMinutes plus postContestMinutes,
        // whereas GetPostContestTimeLong counts from registrationEnd. Example: start 10:00,
        // duration 120 and post 60 give 13:00.
        return (template.registrationStart + DateUtils.MinutesToMillis(template.postContestMinutes) + DateUtils.MinutesToMillis(template.durationMinutes));
    }
    /* Is the contest in the phase of "Some rankings, and complete" */
    public bool IsInPostEventPhase()
    {
        if(template != null)
        {
            long postContestTime = template.registrationEnd;
            long endedTime = PostTime();
            long nowTime = ServerTime.GetInstance().GetCurrentTimeLong();
            // The window is [registrationEnd, PostTime). With registrationEnd 11:00 and PostTime
            // 13:00 the post phase runs from 11:00 to 13:00. It is empty whenever registrationEnd
            // is at or after PostTime.
            if (nowTime >= postContestTime && nowTime < endedTime)
            {
                return true;
            }
        }
        return false;
    }
    /* Is the event starting later */
    public bool IsNotStarted()
    {
        if(template != null)
        {
            long enrollStartTime = template.registrationStart;
            long nowTime = ServerTime.GetInstance().GetCurrentTimeLong();
            if (nowTime < enrollStartTime)
            {
                return true;
            }
        }
        return false;
    }
    /* Is the Contest in phase of "you can sign up for it" */
    public bool IsInEnrollPhase()
    {
        if(template != null)
        {
            long enrollStartTime = template.registrationStart;
            long enrollEndTime = template.registrationEnd;
            long nowTime = ServerTime.GetInstance().GetCurrentTimeLong();
            // The window is half-open, [registrationStart, registrationEnd). Exactly at
            // registrationEnd the contest has left the enroll phase and IsInPostEventPhase begins.
            if (nowTime >= enrollStartTime && nowTime < enrollEndTime)
            {
                return true;
            }
        }
        return false;
    }
    /* The contest rewards should be available to collect - often used here so you can't "quick cure" the war to collect the
     reward as it works now - can override to false for those contests */
    public virtual bool IsInRewardPhase()
    {
        return false;
    }
    public string GetPreContestDescription()
    {
        return Lang.GetString(template.comingSoonBody);
    }

    public string GetPreContestName()
    {
        return Lang.GetString(template.comingSoonHeader);
    }
    public string GetFriendlyTimeStringUntilEnrolmentStarts()
    {
        System.DateTime start = DateUtils.UnixTimeStampToDateTime(template.registrationStart); 
        System.DateTime now = ServerTime.GetInstance().GetCurrentTime();
        // The span is negative once registration has opened.
        return DateUtils.CreateFriendlyTimeSpanString(start - now, false);
    }
    public string GetEnrolContestName()
    {
        return Lang.GetString(template.declareHeader);
    }
    public string GetEnrolContestDesc()
    {
        return Lang.GetString(template.declareBody);
    }
    public string GetContestOverDesc()
    {
        return Lang.GetString(template.overBody);
    }
    public string GetContestOverHeader()
    {
        return Lang.GetString(template.overHeader);
    }
    public string GetFriendlyTimeStringUntilEnrolmentEnds()
    {
        System.DateTime until = DateUtils.UnixTimeStampToDateTime(template.registrationEnd); 
        System.DateTime now = ServerTime.GetInstance().GetCurrentTime();
        return DateUtils.CreateFriendlyTimeSpanString(until - now, false);
    }
    public virtual void Enroll(Action<ActiveContest> OnEnrolled = null, Action OnFailed = null)
    {
        // Reporters are turned away before the confirmation dialog, so no command is sent for
        // them.
        if (GameManager.instance.profile.GetClanRole() == ClanRoleTO.Reporter)
        {
            BasicDialog.Show(Lang.GetString("TooLowRankToEnrollContest"));
            if (OnFailed != null)
            {
                OnFailed();
            }
            return;
        }

        BasicDialog.Show(Lang.GetString("ContestEnrollAreYouSure"), Lang.GetString("ContestEnrollAreYouSureYes"), Lang.GetString("ContestEnrollAreYouSureNo"),
                        delegate(bool clickedok)
                        {
                            if(clickedok)
                            {
                                LoadingPanel.Show(Lang.GetString("ContestEnrolling"));
                                EnrollAllianceContestCommand command = new EnrollAllianceContestCommand(this);
                                command.onSuccess = delegate(BaseResp response)
                                {
                                    LoadingPanel.Hide();
                                    // Only an explicit non-OK status counts as failure. A null
                                    // response or a missing respEnrollContest goes down the
                                    // success path.
                                    if (response != null
                                        && response.respEnrollContest != null
                                        && response.respEnrollContest.status != ContestCommandStatus.OK)
                                    {
                                        BasicDialog.Show(Lang.GetString("ContestEnrollFail") + "(" + response.respEnrollContest.status + ")");
                                        if (OnFailed != null)
                                        {
                                            OnFailed();
                                        }
                                    }
                                    else
                                    {
                                        // Ok update the plugin profile AND the clan object (so we can start seeing rankings ans stuff)...
                                        Clan clan = GameManager.instance.profile.GetClan();
                                        // Enrollment is recorded on the clan before OnEnrolled, so
                                        // the callback receives the new contest. It also comes
                                        // before TriggerStatusUpdated, so the refresh runs after
                                        // the clan has changed.
                                        ActiveAllianceContest contest = clan.SetEnrolledInContest(this);

                                        if (OnEnrolled != null)
                                        {
                                            OnEnrolled(contest);
                                        }
                                        TriggerStatusUpdated();
                                    }
                                };
                                command.onError = delegate(BaseResp response)
                                {
                                    LoadingPanel.Hide();
                                    BasicDialog.Show(Lang.GetString("ContestEnrollFail"));
                                    if (OnFailed != null)
                                    {
                                        OnFailed();
                                    }
                                };
                                command.execute();
                            }
                        },
                        true);
    }
    public static void PopulateImageForReward(UIImageWithPathSymbol image, ContestRewardTemplate reward)
    {
        if (reward != null)
        {
            // An explicit rewardImage overrides any image derived from the reward type. A null
            // reward, or any lookup that fails, leaves the image as it was and only logs.
            if (!string.IsNullOrEmpty(reward.rewardImage))
            {
                image.SetPath(reward.rewardImage);
                return;
            }
            if(ContestRewardHelper.IsBuilding(reward))
            {
                BuildingTemplate building = GameManager.instance.gameConfig.getBuildingTemplate(reward.rewardObject);
                if (building != null)
                {
                    image.SetStructureTemplate(building, null, 0);
                    return;
                }
                Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find building template " + reward.rewardObject + " referred to by contest reward " + reward.id);
            }
            else if(ContestRewardHelper.IsCurrency(reward))
            {
                ResourceTypes resource = ResourceTypesUtil.ResourceFromString(reward.rewardObject);
                RewardImageUtils.PopulateImageForResourceType(image, resource);
                return;
            }
            else if(ContestRewardHelper.IsRewardHomelandUnlock(reward))
            {
                List<HomelandTemplate> homelands = HomelandConfigHelper.HomelandsUnlockedByToken(reward.rewardObject);
                if (homelands.Count > 0)
                {
                    image.SetPath(homelands[0].smallImage);
                    return;
                }
                Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not show HOMELAND image for contest reward " + reward.id);
            }
            else if(ContestRewardHelper.GetRewardType(reward.rewardType) == ContestRewardType.ContestUnlock)
            {
                string tokenId = reward.rewardObject;
                RewardTokenTemplate token = GameManager.instance.gameConfig.rewardTokens.Find(delegate(RewardTokenTemplate t) { return (t.id == tokenId); });
                if (token != null)
                {                    
                    image.SetPath(token.shopImage);
                    return;
                }
                else
                {
                    Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find reward token: " + tokenId + " for " + reward.id);
                }
            }
            else
            {
                Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not choose image to display for contest reward " + reward.id);
            }
        }
    }
    public static EntityUnlockedPopup ShowRewardPopup(ContestRewardTemplate reward, System.Action callback = null)
    {
        EntityUnlockedPopup popup = null;
        if(ContestRewardHelper.IsBuilding(reward))
        {
            BuildingTemplate building = GameManager.instance.gameConfig.getBuildingTemplate(reward.rewardObject);
            if (building != null)
            {
                popup = EntityUnlockedPopup.Show(building, callback, true);
                // Unity's bool conversion treats a destroyed popup as false, so strings are set
                // only on a live popup.
                if (popup)
                {
                    string description = Lang.GetString("ContestRewardUnlocked", new Dictionary<string, string> {{"reward", ContestRewardHelper.GetRewardName(reward)}});
                    popup.SetStrings(description, ContestRewardHelper.GetRewardDesc(reward));
                }
            }
            else
            {
                Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not find building template " + reward.rewardObject + " referred to by contest reward " + reward.id);
            }
        }
        else if (ContestRewardHelper.IsCurrency(reward))
        {
            Debug.Log("Show currency");
            popup = EntityUnlockedPopup.ShowCurrency(reward, callback, true);
        } else if (ContestRewardHelper.IsRewardHomelandUnlock(reward))
        {
            Debug.Log("Show homeland");
            List<HomelandTemplate> homelands = HomelandConfigHelper.HomelandsUnlockedByToken(reward.rewardObject);
            if (homelands.Count > 0)
            {
                popup = EntityUnlockedPopup.ShowHomeland(homelands[0], callback, true);
            }
            else
            {
                Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not show HOMELAND popup for contest reward " + reward.id);
            }
        } else if(!string.IsNullOrEmpty(reward.rewardImage) && !string.IsNullOrEmpty(reward.rewardDescKey))
        {
            popup = EntityUnlockedPopup.ShowContestReward(reward, callback, true);
        }
        else
        {
            Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Could not show popup for contest reward " + reward.id);
        }

        return popup;
    }
    public static void AddTimedBuilding(UserProfile profile, BuildingTemplate template, TilePosition pos, TimeSpan time)
    {
        TileEntity building = template.createEntity(OwnerType.Owner_Defence);
        building.SetId(profile.NextItemId());
        building.SetTilePosition(pos);
        StructureTileEntityComponent sc = building.FindComponentType<StructureTileEntityComponent>();
        // The lifetime is measured from server time. The entity takes its id from
        // profile.NextItemId before it is added to the world. The template must create a
        // StructureTileEntityComponent.
        sc.buildingDestroyTime = ServerTime.GetInstance().GetCurrentTime() + time;
        profile.world.AddEntity(building);
    }
    protected virtual long GetPreContestTimeLong()
    {
        return (template.registrationStart - DateUtils.MinutesToMillis(template.preContestMinutes));
    }
    private DateTime GetPreContestTime()
    {
        return DateUtils.UnixTimeStampToDateTime(GetPreContestTimeLong());
    }
    public virtual long GetPostContestTimeLong()
    {
        // Example: registrationEnd 12:00 and postContestMinutes 30 give 12:30. The countdown
        // strings and GetEndTime are based on this value.
        return (template.registrationEnd + DateUtils.MinutesToMillis(template.postContestMinutes));
    }
    private DateTime GetPostContestTime()
    {
        return DateUtils.UnixTimeStampToDateTime(GetPostContestTimeLong());
    }
    /* Where should the pin show up on the map? Use the CMS config! */
    public Vector2 GetContestMapLocation()
    {
        List<float> xy = StringUtils.SplitToFloatByComma(template.mapNodePosition);
        Vector2 mapPos = new Vector2();
        // The value must be exactly two comma-separated floats, as in "x,y". Anything else logs
        // and leaves the pin at (0,0).
        if(xy == null || xy.Count != 2)
        {
            Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Contest template map node position not good: " + template.id + " " + template.mapNodePosition);
        }
        else
        {
            mapPos.Set(xy[0], xy[1]);
        }
        return mapPos;
    }
    /* Check if it's time for the pin on the map to show up AND that the player meets the conditions to show the pin
     on the map.  Remember also you can also have the contest in the side bar! */
    public bool ShouldShowInMap(UserProfile profile)
    {
        if(string.IsNullOrEmpty(template.mapNodePosition))
            return false;
        
        if(!MacroCondition.Shared.TestMultiLineMacro(profile, template.mapNodeDisplayCondition))
            return false;
        
        long preContestTime = GetPreContestTimeLong();
        long now = ServerTime.GetInstance().GetCurrentTimeLong();
        // There is no upper bound: once pre-contest time is reached, timing alone never hides the
        // pin again.
        return now >= preContestTime;
    }
    /* Show pop up to player to tell them about the pre-event phase */
    public void ShowPreContestPopup()
    {
        string desc = Lang.GetString("ContestBeginsIn", new Dictionary<string, string> {{"time", GetFriendlyTimeStringUntilEnrolmentStarts()}});
        BigImagePopup.Show(GetPreContestName(), desc, GetPreContestDescription(), template.infoGraphic, null);
    }
    public void ShowPostContestPopup(ContestResultTO contestResult)
    {
        if (IsWarContest())
        {
            ContestFinishedPanel.AddToRootUI(this, contestResult);
        }
        else
        {
            string header = Lang.GetString(template.victoryHeader, new Dictionary<string, string> {{"name", contestResult.clanName}});
            string subHeader = Lang.GetString(template.victorySubHeader, new Dictionary<string, string> {{"clan", contestResult.clanName}});
            string description = Lang.GetString(template.victoryBody, new Dictionary<string, string> {{"clan", contestResult.clanName}});
            // Falls back to infoGraphic when no post-popup graphic is set.
            string gphic = string.IsNullOrEmpty(template.postPopupGraphic) ? template.infoGraphic : template.postPopupGraphic;
            BigImagePopup popup = BigImagePopup.Show(header, subHeader, description, gphic, null);
            popup.SetImageTexts(contestResult.clanName, Lang.GetString(template.name));
        }
    }
    public static void ShowPostContestPopup(PersonalTournamentEndNotificationTO contestResult)
    {
        // This contest object is built only to pass the notification's data to the panels.
        ActivePersonalContest dummyContest = new ActivePersonalContest();
        dummyContest.PopulateFromPersonalTournamentEndNotificationTO(contestResult);
        if (dummyContest.helper != null)
        {
            // Any reward id counts as a win; an empty list shows the lost panel.
            if (contestResult.rewardIds.Count > 0)
            {
                // Won - are there more contests that this unlocks?
                ContestHelper moreContests = FindContestUnlockedByResult(contestResult);
                if (moreContests != null)
                {
                    PersonalTournamentQualifiedPanel.Show(dummyContest, contestResult, moreContests);
                }
                else
                {
                    // If no more contests, show won panel and celebrate!
                    PersonalTournamentWonPanel.Show(dummyContest, contestResult);
                }
            }
            else
            {
                // Lost - tell them - and tell them what to do next...
                PersonalTournamentLostPanel.Show(dummyContest, contestResult);
            }
        }
        else
        {
            Logger.WarnCh("Contests", "Missing contest config " + contestResult.contestId);
        }
    }
    /*
     * Returns a contest for which a redeemed reward acquires it.
     */
    private static ContestHelper FindContestUnlockedByResult(PersonalTournamentEndNotificationTO contestResult)
    {
        // Returns the first match, walking rewards in notification order and then contests in
        // config order. The returned helper can be null when none exists for that contest id.
        for (int j = 0; j < contestResult.rewardIds.Count; j++)
        {
            string rewardId = contestResult.rewardIds[j];
            ContestRewardTemplate reward = GameManager.instance.gameConfig.FindContestRewardById(rewardId);
            if (ContestRewardHelper.IsContestUnlock(reward))
            {
                for (int i = 0; i < GameManager.instance.gameConfig.contests.Count; i++)
                {
                    ContestTemplate template = GameManager.instance.gameConfig.contests[i];
                    // A contest matches when its required reward token equals the unlock reward's
                    // object.
                    if (template.contestRewardRequired == reward.rewardObject)
                    {
                        return GameManager.instance.gameConfig.GetContestHelper(template.id);
                    }
                }
            }
        }
        return null;
    }
    public ContestResultTO GetContestResult(UserProfile profile)
    {
        if(profile != null && profile.ContestResults != null)
        {
            return profile.ContestResults.Find(delegate(ContestResultTO result) {
                return result.contestId == template.id;
            });
        }
        return null;
    }

    /* Allows you to pre-cache some of those missing images, which are otherwise sometimes loaded for eg the enrollment panels */
    public static void PreloadNearbyContestImages()
    {
        ContestTemplate contest = ContestHelper.GetActiveContestTemplate(GameManager.instance.profile);
        if(contest != null)
        {
            CacheGraphic(contest.infoGraphic);
            CacheGraphic(contest.declareGraphic);
            CacheGraphic(contest.ComingSoonGraphic);
            CacheGraphic(contest.postPopupGraphic);
            CacheGraphic(contest.leaderboardGraphic);
        }
    }
    /* If it's a remote image - cache it so we don't have that delay loading it - often used to then trigger a popup so it's staggered to show up instantly */
    private static void CacheGraphic(string image)
    {
        // Only URL paths are loaded; local sprite paths and empty fields are skipped.
        if(!string.IsNullOrEmpty(image) && SpritesLibrary.IsURLPath(image))
        {
            CachedURLImageLoader.Instance.Load(image, null);
        }        
    }

    public string GetContestName()
    {
        return Lang.GetString(template.name);
    }
    
    public string GetContestShortName()
    {
        string shortName = null;
        if(template.shortName != null)
        {
            shortName = Lang.GetString(template.shortName);
        }

        // Falls back to the full name when there is no short-name key or the key translates to an
        // empty string.
        if(string.IsNullOrEmpty(shortName))
        {
            shortName = GetContestName();
        }

        return shortName;
    }
    public string GetContestNameInCaps()
    {
        return GetContestName().ToUpper();
    }

    /* How many rewards can you earn based on ranking? */
    public int GetNumRewardsEarnedForPoints(int points)
    {
        int total = 0;
        if(template != null)
        {
            for(int i = 0; i < template.rewards.Count; i++)
            {
                ContestRewardTemplate reward = template.rewards[i];
                // Counts every reward whose threshold is met. Example: thresholds 100, 500 and
                // 1000 with 600 points give 2.
                if(points >= reward.pointsThreshold)
                {
                    total++;
                }
            }
        }
        return total;
    }

    /* Get all the rewards if I had to rank at "rank" */
    public List<ContestRewardTemplate> GetRewardsForRank(int rank)
    {
        return template.rewards.FindAll(delegate(ContestRewardTemplate reward) {
            PositionRange p = ContestRewardHelper.GetPositionRange(reward);
            // Both ends are inclusive: a reward for positions 1 to 3 is returned for ranks 1, 2
            // and 3.
            return rank >= p.min && rank <= p.max;
        });
    }
    public static void SetLeaderboardImage(UIImageWithPathSymbol headerImage, ContestHelper helper)
    {
        if (headerImage != null)
        {
            // The image is hidden first, so it stays hidden when there is no helper or no
            // leaderboard graphic.
            headerImage.gameObject.SetActive(false);
            // load graphic
            if (helper != null && !string.IsNullOrEmpty(helper.template.leaderboardGraphic))
            {
                headerImage.gameObject.SetActive(true);
                headerImage.SetPath(helper.template.leaderboardGraphic);
            }
        }
    }
    public string GetLeaderboardText()
    {
        if(template != null && !string.IsNullOrEmpty(template.leaderboardText))
        {
            return Lang.GetString(template.leaderboardText);
        }
        return string.Empty;
    }
    public string GetContestTimeRemainingString()
    {
        string timeLeft = GetFriendlyTimeStringUntilContestEnds();
        // An empty string means the post-contest time has passed.
        if(string.IsNullOrEmpty(timeLeft))
        {
            return Lang.GetString("ContestOver");
        }
        return Lang.GetString("ContestRemaining", new Dictionary<string, string> { {"time", timeLeft} });
    }
    public string GetFriendlyTimeStringUntilContestEnds()
    {
        if(template!=null)
        {
            System.DateTime contestEnd = GetPostContestTime();
            System.DateTime now = ServerTime.GetInstance().GetCurrentTime();
            if(contestEnd > now)
            {
                return DateUtils.CreateFriendlyTimeSpanString(contestEnd - now, false);
            }
        }
        return string.Empty;
    }
    public DateTime GetRegistrationStartTime()
    {
        return DateUtils.UnixTimeStampToDateTime(template.registrationStart);
    }
    public DateTime GetRegistrationEndTime()
    {
        return DateUtils.UnixTimeStampToDateTime(template.registrationEnd);
    }
    public DateTime GetEndTime(bool checkPast = true)
    {
        System.DateTime contestEnd = GetPostContestTime();
        // With checkPast true, a finished contest returns DateTime.MinValue rather than its real
        // end. Callers then compare it against now.
        if(!checkPast)
            return contestEnd;
        
        System.DateTime now = ServerTime.GetInstance().GetCurrentTime();
        if(contestEnd > now)
        {
            return contestEnd;
        }
        return DateTime.MinValue;
    }
    /* This is time that will apply if you were to join this contest now - some contests are might be "group time" or "personal time"
     Contests where the player has no control of their own start time - like ave - should return personal time */
    public virtual DateTime GetEntryEndTime(long enrollTime)
    {
        // enrollTime is not used. The end is always the current server time plus durationMinutes,
        // e.g. 90 minutes from now.
        return DateUtils.UnixTimeStampToDateTime(ServerTime.GetInstance().GetCurrentTimeLong() + DateUtils.MinutesToMillis(template.durationMinutes));
    }

    public long GetContestEndTimeLong()
    {
        // This counts durationMinutes from registrationEnd. Example: registrationEnd 12:00 with
        // durationMinutes 60 gives 13:00, a different end from PostTime and
        // GetPostContestTimeLong.
        long postTime = template.registrationEnd + DateUtils.MinutesToMillis(template.durationMinutes);
        return postTime;
    }

    public DateTime GetEndTimeOfContestForMeOrEveryone()
    {
        // First check as the applicable phase - if you're specifically enrolled in a war it will have a specific end for you!
        Clan clan = GameManager.instance.profile.GetClan();
        // A clan whose contest is in progress gets its own end time first. If that has already
        // passed, the contest-wide post-contest time is used, and DateTime.MinValue means both are
        // past.
        if(clan != null && clan.ActiveContest != null && clan.ActiveContest.IsInProgress())
        {
            DateTime listedTime = clan.ActiveContest.GetEndTime();
            DateTime now = ServerTime.GetInstance().GetCurrentTime();
            if(listedTime > now)
            {
                return listedTime;
            }
        }        
        if(template != null)
        {
            System.DateTime contestEnd = GetPostContestTime();
            System.DateTime now = ServerTime.GetInstance().GetCurrentTime();
            if(contestEnd > now)
            {
                return contestEnd;
            }
        }
        return DateTime.MinValue;
    }

    public static BuildingTemplate GetBuildingForReward(ContestRewardTemplate reward)
    {
        // This is an exact, case-sensitive string match on the reward type.
        if (reward.rewardType == "building")
        {
            return GameManager.instance.gameConfig.getBuildingTemplate(reward.rewardObject);
        }
        return null;
    }
    public static int GetDiamondsForReward(ContestRewardTemplate reward)
    {
        // Only currency rewards whose object is "premium" count as diamonds; anything else gives
        // 0.
        if (reward.rewardType == "currency" && reward.rewardObject == "premium")
        {
            return reward.rewardQuantity;
        }
        return 0;
    }
    public string GetLoseText()
    {
        if(!string.IsNullOrEmpty(template.loseTextKey))
        {
            return Lang.GetString(template.loseTextKey);
        }
        return string.Empty;
    }
    public string GetContestVictoryHeader()
    {
        if(!string.IsNullOrEmpty(template.victoryHeader))
        {
            return Lang.GetString(template.victoryHeader);
        }
        return string.Empty;
    }
    public bool ShouldHaveHudButton()
    {
        // Decided by contest type rather than by a subclass override.
        return template.contestType == ContestType.PERSONAL_TOURNAMENT;
    }
    public virtual string GetHudButtonText()
    {
        return string.Empty;
    }
    public string GetWinnerName(ContestResultTO result)
    {
        if(template.contestType == ContestType.PERSONAL_TOURNAMENT)
        {
            return result.playerName;
        }
        else
        {
            return result.clanName;
        }
    }
    public static string GetWarTabIconSprite()
    {
        ContestHelper contest = GetActive();
        if (contest != null && contest.template != null && !string.IsNullOrEmpty(contest.template.contestIconTab))
        {
            // The tab icon key goes through Lang.GetString, whereas GetWarIconSprite uses its
            // field as given.
            return Lang.GetString(contest.template.contestIconTab);
        }
        return "Icon_BattleTab";
    }
    public static string GetWarIconSprite()
    {
        ContestHelper contest = GetActive();
        if (contest != null && contest.template != null && !string.IsNullOrEmpty(contest.template.contestIconPoints))
        {
            return contest.template.contestIconPoints;
        }
        return "Icon_WarPoint";
    }
    public static string GetWarPointText()
    {
        ContestHelper contest = GetActive();
        if (contest != null && contest.template != null && !string.IsNullOrEmpty(contest.template.contestIconTxt))
        {
            return Lang.GetString(contest.template.contestIconTxt);
        }
        return Lang.GetString("Text_warPoint");
    }
    public virtual bool IsPersonalContest()
    {
        return false;
    }
    public virtual bool HasRankingsPanelSupport()
    {
        return true;
    }
}
