/*
 * Answers questions about clan tournaments defined in the game config: which one is active,
 * upcoming or last, what type it is, which rewards apply to a leaderboard rank, and whether a
 * player may take part or score. The active and next Legends of War templates are cached in static
 * fields and dropped once the server clock leaves their window. The clan's leaderboard position
 * and score come from an RPC whose result is stored in static fields; a 60-second coroutine loop
 * marks that result stale, and the next read starts a new request. Listeners learn of each
 * finished request through OnStatusUpdate.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public static class ClanTournamentHelper
{
    /// <summary>
    /// Compared against a template's tournamentType string in GetClanTournamentType and the
    /// eligibility checks; this value maps to TieredLeaderboard.
    /// </summary>
    public const string CLAN_TOURNAMENT = "Tier";
    public const string LEGENDS_OF_WAR = "LoW";

    /// <summary>
    /// Raised from CompletedRPC after every finished leaderboard request, whether it succeeded or
    /// failed.
    /// </summary>
    public static event System.Action OnStatusUpdate;

    /// <summary>
    /// Takes the first template in list order whose half-open window [startTime, endTime) holds
    /// currentTime, so at exactly endTime a tournament is no longer active.
    /// </summary>
    private static com.torvinex.panda.proto.ClanTournamentTemplate GetActiveTournament(long currentTime, List<com.torvinex.panda.proto.ClanTournamentTemplate> tournaments)
    {
        foreach (com.torvinex.panda.proto.ClanTournamentTemplate tournament in tournaments)
        {
            if (currentTime >= tournament.startTime && currentTime < tournament.endTime)
            {
                return tournament;
            }
        }

        return null;
    }

    public static com.torvinex.panda.proto.ClanTournamentTemplate GetActiveClanTournment()
    {
        return GetActiveClanTournment(GameManager.instance);
    }

    /// <summary>
    /// Prefers the active tournament; otherwise picks, among tournaments whose endTime is strictly
    /// before now, the one that ended latest. With ended tournaments ending at 100 and 200 and none
    /// active, the one ending at 200 is returned. At exactly endTime a tournament is neither active
    /// nor ended here, so it is skipped.
    /// </summary>
    private static com.torvinex.panda.proto.ClanTournamentTemplate GetLastClanTournament(GameManager gameManager)
    {
        if (gameManager != null && gameManager.gameConfig != null
                   && !gameManager.gameConfig.FeatureEnabled(FeatureFlags.ClanTournamentLeaderboards))
        {
            return null;
        }

        if (gameManager != null && gameManager.gameConfig != null)
        {
            long time = ServerTime.GetInstance().GetCurrentTimeLong();
            var activeTournament = GetActiveClanTournment(GameManager.instance);
            if (activeTournament == null)
            {
                foreach (var gameConfigClanTournament in gameManager.gameConfig.clanTournaments)
                {
                    if (time > gameConfigClanTournament.endTime)
                    {
                        if (activeTournament == null || gameConfigClanTournament.endTime > activeTournament.endTime)
                        {
                            activeTournament = gameConfigClanTournament;
                        }
                    }
                }
            }

            return activeTournament;
        }
        return null;
    }

    public static com.torvinex.panda.proto.ClanTournamentTemplate GetLastClanTournament()
    {
        return GetLastClanTournament(GameManager.instance);
    }

    /// <summary>
    /// Holds the last active template found; it is reused until the clock leaves its window, which
    /// avoids scanning the config on every call.
    /// </summary>
    private static com.torvinex.panda.proto.ClanTournamentTemplate cachedActiveTemplate;
    /// <summary>
    /// Gets the active tournament for a given gameManager, or if there is no active one, then null.
    /// </summary>
    /// <param name="gameManager">The instance of the GameManager object.</param>
    /// <returns>`null`, or tournament template.</returns>
    private static com.torvinex.panda.proto.ClanTournamentTemplate GetActiveClanTournment(GameManager gameManager)
    {
        // When the feature flag is off this returns null before the cache is read or updated.
        if (gameManager != null && gameManager.gameConfig != null
                   && !gameManager.gameConfig.FeatureEnabled(FeatureFlags.ClanTournamentLeaderboards))
        {
            return null;
        }

        long time = ServerTime.GetInstance().GetCurrentTimeLong();
        // Drops the cached template once the current time falls outside its [startTime, endTime)
        // window, so the next step searches the config again.
        if (cachedActiveTemplate != null)
        {
            if (time < cachedActiveTemplate.startTime
                || time >= cachedActiveTemplate.endTime)
            {
                cachedActiveTemplate = null;
            }
        }

        if (cachedActiveTemplate == null
            && gameManager != null && gameManager.gameConfig != null)
        {
            cachedActiveTemplate = GetActiveTournament(time, gameManager.gameConfig.clanTournaments);
        }

        return cachedActiveTemplate;
    }

    /// <summary>
    /// Returns a new list, empty when the manager, config or feature flag is missing, holding every
    /// template whose start is still in the future, in config order.
    /// </summary>
    public static List<com.torvinex.panda.proto.ClanTournamentTemplate> GetUpcomingClanTournments(GameManager gameManager)
    {
        var tournaments = new List<com.torvinex.panda.proto.ClanTournamentTemplate>();
        if (gameManager != null && gameManager.gameConfig != null && gameManager.gameConfig.FeatureEnabled(FeatureFlags.ClanTournamentLeaderboards))
        {
            long time = ServerTime.GetInstance().GetCurrentTimeLong();
            foreach (com.torvinex.panda.proto.ClanTournamentTemplate tournament in gameManager.gameConfig.clanTournaments)
            {
                if (time < tournament.startTime)
                {
                    tournaments.Add(tournament);
                }
            }
        }

        return tournaments;
    }

    /// <summary>
    /// Determines whether this instance has an upcoming tournament of LegendsOfWar type.
    /// </summary>
    /// <returns><c>true</c> if this instance has an upcoming legends of war tournment; otherwise, <c>false</c>.</returns>
    public static bool HasUpcomingLegendsOfWarTournament(GameManager gameManager)
    {
        var tournament = GetUpcomingLegendsOfWarTournament(gameManager);
        return tournament != null;
    }


    /// <summary>
    /// Holds the earliest-starting future Legends of War template until its start time is reached.
    /// </summary>
    private static com.torvinex.panda.proto.ClanTournamentTemplate cachedUpcomingTemplate;
    public static com.torvinex.panda.proto.ClanTournamentTemplate GetUpcomingLegendsOfWarTournament()
    {
        return GetUpcomingLegendsOfWarTournament(GameManager.instance);
    }

    private static com.torvinex.panda.proto.ClanTournamentTemplate GetUpcomingLegendsOfWarTournament(GameManager gameManager)
    {
        long time = ServerTime.GetInstance().GetCurrentTimeLong();
        // Clears the cache once its start time has arrived, so a tournament that has begun is
        // never reported as upcoming.
        if (cachedUpcomingTemplate != null)
        {
            if (cachedUpcomingTemplate.startTime <= time)
            { //past event
                cachedUpcomingTemplate = null;
            }
        }

        if (cachedUpcomingTemplate == null)
        {
            var tournaments = GetUpcomingClanTournments(gameManager);
            foreach (com.torvinex.panda.proto.ClanTournamentTemplate tournament in tournaments)
            {
                if (GetClanTournamentType(tournament) == ClanTournamentType.LegendsOfWar)
                {
                    // Keeps the smallest startTime; with the strict comparison, a tie keeps the
                    // one that comes first in config order.
                    if (cachedUpcomingTemplate == null
                        || cachedUpcomingTemplate.startTime > tournament.startTime)
                    {
                        cachedUpcomingTemplate = tournament;
                    }
                }
            }
        }

        return cachedUpcomingTemplate;
    }

    /// <summary>
    /// Determines whether this GameManager instance has an active clan tournament.
    /// </summary>
    /// <returns><c>true</c> if this instance has an active clan tournament; otherwise, <c>false</c>.</returns>
    public static bool HasActiveClanTournament()
    {
        var tournament = GetActiveClanTournment();
        return tournament != null;
    }

    /// <summary>
    /// Determines whether this instance has an active tournament of LegendsOfWar type.
    /// </summary>
    /// <returns><c>true</c> if this instance has an active legends of war tournment; otherwise, <c>false</c>.</returns>
    public static bool HasActiveLegendsOfWarTournament()
    {
        return HasActiveLegendsOfWarTournament(GameManager.instance);
    }

    /// <summary>
    /// A null tournament maps to Unknown, so this yields false when nothing is active.
    /// </summary>
    private static bool HasActiveLegendsOfWarTournament(GameManager gameManager)
    {
        var tournament = GetActiveClanTournment(gameManager);
        return GetClanTournamentType(tournament) == ClanTournamentType.LegendsOfWar;
    }

    /// <summary>
    /// Gets the type of the clan tournament.
    /// </summary>
    /// <returns>The clan tournament type.</returns>
    /// <param name="tournament">Tournament.</param>
    public static ClanTournamentType GetClanTournamentType(com.torvinex.panda.proto.ClanTournamentTemplate tournament)
    {
        // Templates that are null or whose type string matches neither constant stay Unknown.
        ClanTournamentType type = ClanTournamentType.Unknown;
        if (tournament != null)
        {
            switch (tournament.tournamentType)
            {
                case CLAN_TOURNAMENT:
                    type = ClanTournamentType.TieredLeaderboard;
                    break;
                case LEGENDS_OF_WAR:
                    type = ClanTournamentType.LegendsOfWar;
                    break;
            }
        }

        return type;
    }

    /// <summary>
    /// Returns the first template with a matching id; on no match it logs a config error and
    /// returns null.
    /// </summary>
    public static com.torvinex.panda.proto.ClanTournamentTemplate GetClanTournamentById(string clanTournamentId)
    {
        foreach (com.torvinex.panda.proto.ClanTournamentTemplate template in GameManager.instance.gameConfig.clanTournaments)
        {
            if (template.id == clanTournamentId)
            {
                return template;
            }
        }

        Logger.ErrorCh("config", ErrorCode.CLAN_TOURNAMENT_ERROR, new object[] { "Failed to find clan tournament with id " + clanTournamentId });
        return null;

    }

    public static com.torvinex.panda.proto.ClanTournamentRewardTemplate GetClanTournamentRewardById(string rewardId)
    {
        foreach (com.torvinex.panda.proto.ClanTournamentRewardTemplate template in GameManager.instance.gameConfig.clanTournamentRewards)
        {
            if (template.id == rewardId)
            {
                return template;
            }
        }

        Logger.ErrorCh("config", ErrorCode.CLAN_TOURNAMENT_ERROR, new object[] { "Failed to find clan tournament reward with id " + rewardId });
        return null;
    }

    /// <summary>
    /// Collects every reward whose clanTournamentId matches, in config order; the list is empty
    /// when none match.
    /// </summary>
    public static List<com.torvinex.panda.proto.ClanTournamentRewardTemplate> GetRewardsForClanTournamentId(string clanTournamentId)
    {
        List<com.torvinex.panda.proto.ClanTournamentRewardTemplate> rewards = new List<com.torvinex.panda.proto.ClanTournamentRewardTemplate>();
        foreach (com.torvinex.panda.proto.ClanTournamentRewardTemplate template in GameManager.instance.gameConfig.clanTournamentRewards)
        {
            if (template.clanTournamentId == clanTournamentId)
            {
                rewards.Add(template);
            }
        }
        return rewards;
    }

    /// <summary>
    /// Returns the first reward in list order whose inclusive range holds the rank. With ranges "1"
    /// and "2-5", rank 3 gives the second reward; a rank outside every range gives null.
    /// </summary>
    public static com.torvinex.panda.proto.ClanTournamentRewardTemplate GetRewardForRank(int rank, List<com.torvinex.panda.proto.ClanTournamentRewardTemplate> rewards)
    {
        foreach (com.torvinex.panda.proto.ClanTournamentRewardTemplate reward in rewards)
        {
            PositionRange range = GetPositionRange(reward);
            if (rank >= range.min && rank <= range.max)
            {
                return reward;
            }
        }
        return null;
    }

    /// <summary>
    /// Parses the position text as either a single number or two numbers split by a hyphen. "7"
    /// gives min 7 and max 7; "4-10" gives min 4 and max 10. Any other split count logs an error
    /// and returns a default PositionRange. int.Parse throws on parts that are not integers.
    /// </summary>
    public static PositionRange GetPositionRange(com.torvinex.panda.proto.ClanTournamentRewardTemplate reward)
    {
        string range = reward.leaderboardPositionRange;
        string[] split = StringUtils.SplitByHyphen(range);
        if (split.Length == 1)
        {
            int position = int.Parse(split[0]);
            return new PositionRange() { min = position, max = position };
        }
        else if (split.Length == 2)
        {
            int min = int.Parse(split[0]);
            int max = int.Parse(split[1]);
            return new PositionRange() { min = min, max = max };
        }
        Logger.ErrorCh("config", ErrorCode.CLAN_TOURNAMENT_ERROR, new object[] { "Failed to get clan tournament position range from range string " + range });
        return new PositionRange();
    }

    /// <summary>
    /// True when the reward grants any positive resource amount or names any building or token ids;
    /// a null reward has no content.
    /// </summary>
    public static bool RewardHasContent(com.torvinex.panda.proto.ClanTournamentRewardTemplate reward)
    {
        if (reward != null)
        {
            if (reward.rewardSolid > 0 ||
                reward.rewardLiquid > 0 ||
                reward.rewardGas > 0 ||
                reward.rewardPremium > 0 ||
                !string.IsNullOrEmpty(reward.buildingIds) ||
                !string.IsNullOrEmpty(reward.tokenIds))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Starts true so the first call to GetCurrentPositionAndScore requests a fresh position; set
    /// back to true by the 60-second update loop.
    /// </summary>
    private static bool scoreInvalidated = true;

    /// <summary>
    /// These four fields hold the last leaderboard response and are reset by the error path;
    /// GetCurrentPositionAndScore uses them only when the tournament and clan ids still match.
    /// </summary>
    private static string activeTemplateId;
    private static string clanId;
    private static int clanPosition;
    private static long clanScore;
    /// <summary>
    /// Non-null while a leaderboard request is running, so repeated calls start no second request;
    /// CompletedRPC clears it.
    /// </summary>
    private static RpcCommand rpcCommand;

    public static void TriggerStatusUpdated()
    {
        if (rpcCommand == null)
        {
            var profile = GameManager.instance.profile;
            var clan = profile != null ? profile.GetClan() : null;
            // Requests the position only for a player in a clan while a Legends of War tournament
            // is active.
            if (clan != null && HasActiveLegendsOfWarTournament())
            {
                var template = GetActiveClanTournment();
                var command = new GetClanTournamentLeaderBoardPositionCommand(template.id);
                command.onSuccess = (response) =>
                {
                    var proto = response.respGetClanTournamentLeaderBoardPosition;
                    activeTemplateId = proto.clanTournamentId;
                    clanId = proto.currentPlayerClanId;
                    clanPosition = proto.currentPlayerClanPosition;
                    clanScore = proto.currentPlayerClanScore;
                    CompletedRPC();
                };
                command.onError = (response) =>
                {
                    OnClanTournamentLeaderBoardPositionError();
                    CompletedRPC();
                };
                command.execute();
                rpcCommand = command;
            }
            else
            {
                // Without a clan or an active Legends of War tournament the stored values are
                // cleared, but no event fires and scoreInvalidated stays as it was.
                OnClanTournamentLeaderBoardPositionError();
            }
        }
    }

    private static void OnClanTournamentLeaderBoardPositionError()
    {
        activeTemplateId = string.Empty;
        clanId = string.Empty;
        clanPosition = 0;
        clanScore = 0;
    }

    /// <summary>
    /// Runs after both success and error: it notifies listeners, marks the stored score fresh and
    /// frees the slot for the next request.
    /// </summary>
    private static void CompletedRPC()
    {
        if (OnStatusUpdate != null)
        {
            OnStatusUpdate();
        }
        scoreInvalidated = false;
        rpcCommand = null;
    }

    /// <summary>
    /// Both outputs default to 0. If the stored score is stale this first starts a request, then
    /// reads the stored fields as they stand at this point. The values are returned only when they
    /// belong to the current active tournament and to the player's current clan, so data from an
    /// earlier tournament or an old clan reads as 0 and 0.
    /// </summary>
    public static void GetCurrentPositionAndScore(out int position, out long points)
    {
        position = 0;
        points = 0;
        if (scoreInvalidated)
        {
            TriggerStatusUpdated();
        }

        com.torvinex.panda.proto.ClanTournamentTemplate tournament = GetActiveClanTournment();
        if (tournament != null && tournament.id == activeTemplateId)
        {
            Clan clan = GameManager.instance.profile != null ? GameManager.instance.profile.GetClan() : null;
            if (clan != null && clan.GetId() == clanId)
            {
                position = clanPosition;
                points = clanScore;
            }
        }
    }

    /// <summary>
    /// Eligible means having a profile, a clan and an active tournament; the tournament type is not
    /// checked here.
    /// </summary>
    public static bool UserIsElligibleForTournament(UserProfile profile)
    {
        if (profile == null)
        {
            return false;
        }

        Clan clan = profile.GetClan();
        if (clan == null)
        {
            return false;
        }

        com.torvinex.panda.proto.ClanTournamentTemplate tournament = ClanTournamentHelper.GetActiveClanTournment();
        if (tournament == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Adds rules by type to UserIsElligibleForTournament. A clan war counts as running only while
    /// its remaining time is above zero.
    /// </summary>
    public static bool UserIsElligibleToScorePointsForTournament(UserProfile profile)
    {
        if (!UserIsElligibleForTournament(profile))
        {
            return false;
        }

        Clan clan = profile.GetClan();
        com.torvinex.panda.proto.ClanTournamentTemplate tournament = ClanTournamentHelper.GetActiveClanTournment();

        ClanWar clanWar = clan.ClanWar;
        bool noClanWarOrClanWarEnded = true;
        if (clanWar != null)
        {
            System.TimeSpan warTimeLeft = clanWar.GetRemianingTimeSpan();
            // The flag turns false only when the remaining time is above zero.
            if (warTimeLeft.CompareTo(System.TimeSpan.Zero) > 0)
            {
                noClanWarOrClanWarEnded = false;
            }
        }

        // A tiered tournament without a tracked id always allows scoring. With a tracked id, the
        // clan must have no running war, and the active contest must have that id and be between
        // its pre and post phases.
        if (tournament.tournamentType == CLAN_TOURNAMENT)
        {
            if (!string.IsNullOrEmpty(tournament.trackedAveId))
            {
                if (!noClanWarOrClanWarEnded)
                {
                    return false;
                }
                var contestHelper = ContestHelper.GetActive(profile);
                if (contestHelper == null
                    || contestHelper.template.id != tournament.trackedAveId
                    || !contestHelper.IsBetweenPreAndPost())
                {
                    return false;
                }
            }

            return true;
        }

        // Legends of War points are refused during a territory war, even one that has ended, and
        // during any running clan war.
        if (tournament.tournamentType == LEGENDS_OF_WAR)
        {
            if ((clanWar != null && clanWar.IsTerritoryWar())
                || (!noClanWarOrClanWarEnded))
            {
                return false;
            }


            return true;
        }

        // Types matching neither constant allow scoring.
        return true;
    }

    /// <summary>
    /// Starts a coroutine that waits for the next Legends of War start if one is upcoming, and
    /// starts the 60-second update loop if one is active now. Each call starts new coroutines; the
    /// shared-time checks in them decide which ones carry on.
    /// </summary>
    public static void SetUpNextTournamentTrigger(GameManager gameManager)
    {
        if (gameManager != null)
        {
            var nextTournament = GetUpcomingLegendsOfWarTournament(gameManager);
            if (nextTournament != null)
            {
                CoroutineHelper ch = gameManager.GetCoroutineHelper();
                if (ch != null)
                {
                    ch.StartCoroutine(StartWaitingForNextTournament());
                }
            }

            if (HasActiveLegendsOfWarTournament(gameManager))
            {
                TryScheduleTournamentUpdate();
            }
        }
    }

    /// <summary>
    /// Holds the wait length of the latest waiting coroutine, or -1 when none is pending; a
    /// finished wait only acts if this still equals its own wait.
    /// </summary>
    private static double waitingNextTournamentTime = -1;
    private static IEnumerator StartWaitingForNextTournament()
    {
        var nextTournament = GetUpcomingLegendsOfWarTournament();
        if (nextTournament != null)
        {
            // The clock difference is scaled by 0.001 to seconds. For a start at 1,000,000 and a
            // current time of 940,000, the wait is 60,000 × 0.001 = 60 seconds.
            float waitSeconds = nextTournament.startTime - ServerTime.GetInstance().GetCurrentTimeLong();
            waitSeconds *= 0.001f;
            if (waitSeconds > 0)
            {
                waitingNextTournamentTime = waitSeconds;
                Logger.InfoCh("Contests", new object[] { "Waiting for " + waitSeconds + " seconds for next contest event at " + DateUtils.UnixTimeStampToDateTime(nextTournament.startTime) });
                yield return new WaitForSeconds(waitSeconds);
                // After the wait the upcoming cache clears because its start has passed, so the
                // SetUpNextTournamentTrigger call finds the tournament active and begins the
                // update loop, and it also sets up the wait for the following one.
                if (waitSeconds == waitingNextTournamentTime)
                {
                    waitingNextTournamentTime = -1;
                    TriggerStatusUpdated();
                    SetUpNextTournamentTrigger(GameManager.instance);
                }
            }
        }
    }

    /// <summary>
    /// Holds 60 while an update coroutine is waiting and -1 otherwise; it lets only one of
    /// overlapping loops continue.
    /// </summary>
    private static double waitingUpdateTime = -1;
    public static void TryScheduleTournamentUpdate()
    {
        var activeTournament = GetActiveClanTournment();
        if (GetClanTournamentType(activeTournament) == ClanTournamentType.LegendsOfWar)
        {
            CoroutineHelper ch = GameManager.instance.GetCoroutineHelper();
            if (ch != null)
            {
                ch.StartCoroutine(ScheduleTournamentUpdate());
            }
        }
    }

    /// <summary>
    /// Every run waits 60 seconds. The first run to finish resets the field to -1, so an
    /// overlapping run that wakes later stops unless another run has set it back to 60. Each pass
    /// marks the score stale and reschedules itself while a Legends of War tournament is active.
    /// </summary>
    private static IEnumerator ScheduleTournamentUpdate()
    {
        float waitSeconds = 60;
        waitingUpdateTime = waitSeconds;
        yield return new WaitForSeconds(waitSeconds);
        if (waitSeconds == waitingUpdateTime)
        {
            waitingUpdateTime = -1;
            InvalidateScore();
            TryScheduleTournamentUpdate();
        }
    }

    private static void InvalidateScore()
    {
        scoreInvalidated = true;
    }

    /// <summary>
    /// Returns the active contest template only when its id equals the given id; an empty id, no
    /// active contest or a different id gives null.
    /// </summary>
    public static ContestTemplate GetAVETemplate(UserProfile userProfile, string aveID)
    {
        if (!string.IsNullOrEmpty(aveID))
        {
            var contestHelper = ContestHelper.GetActive(userProfile);
            if (contestHelper != null
                && contestHelper.template.id == aveID)
            {
                return contestHelper.template;
            }
        }

        return null;
    }
}

/// <summary>
/// String codes for contest types.
/// </summary>
public static class ContestType
{
    public static string AvE = "AVE";
    public static string WAR_BLITZ = "WB";
    public static string PERSONAL_TOURNAMENT = "PT";
}
