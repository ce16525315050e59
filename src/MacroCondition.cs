/*
 * Evaluates a trigger template's macro condition string against a user profile and global game
 * state. IsConditionMet passes the string to TestMultiLineMacro, which treats the pieces returned
 * by StringUtils.SplitByComma as an AND list. TestOrMacro splits each piece on "||" into an OR
 * list. TestSingleMacro then parses one "name:value" term, where a leading "!" inverts the result,
 * and dispatches by name to a Test method. Most Test methods read the passed profile, while some
 * read GameManager.instance, ServerTime, PlayerPrefs or the device directly. Numeric arguments are
 * read either with int.TryParse, where a bad value becomes 0, or with int.Parse, which throws on a
 * missing or non-numeric value.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using System;

public class MacroCondition : Condition {

    /// <summary>
    /// Reusable instance for callers; the class holds no instance fields, so one object can serve
    /// every check.
    /// </summary>
    public static readonly MacroCondition Shared = new MacroCondition();

    static Dictionary<string, int> macroCounters;

    public MacroCondition() {
    }

    /// <summary>
    /// A template with no macroCondition passes, since TestMultiLineMacro treats null or empty as
    /// met.
    /// </summary>
    public override bool IsConditionMet(TriggerTemplate template, UserProfile profile) {
        return TestMultiLineMacro(profile, template.macroCondition);
    }

    /// <summary>
    /// Every comma piece must pass. The scan runs from the last piece to the first and stops at the
    /// first failure, so later pieces are evaluated before earlier ones. Example: "level:5,
    /// tag:vip" fails when the tag is missing, without testing the level.
    /// </summary>
    public bool TestMultiLineMacro(UserProfile profile, string macroline) {
        if (string.IsNullOrEmpty(macroline)) {
            return true;
        }
        string[] conditions = StringUtils.SplitByComma(macroline);
        bool result = true;
        for (int i = conditions.Length - 1; i >= 0; i--) {
            if (!TestOrMacro(profile, conditions[i])) {
                result = false;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns true as soon as any variant passes, again scanning from last to first. A piece that
    /// is blank after trimming counts as met, but a piece whose variants are all empty, such as a
    /// bare "||", returns false. Example: "tag:a || tag:b" passes when the profile has either tag.
    /// </summary>
    bool TestOrMacro(UserProfile profile, string macroline) {
        macroline = macroline.Trim();
        if (string.IsNullOrEmpty(macroline)) {
            return true;
        }
        // The regex also consumes whitespace around each "||", so "a || b" yields "a" and "b" with
        // no padding.
        string[] variants = System.Text.RegularExpressions.Regex.Split(macroline, @"\s*\|\|\s*");
        for (int i = variants.Length - 1; i >= 0; i--) {
            string cond = variants[i];
            if (!string.IsNullOrEmpty(cond) && TestSingleMacro(profile, cond)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the first two colon-separated parts are used, as the name and the value, so "level:5:x"
    /// reads the value "5". A term with no colon passes a null value on to the test.
    /// </summary>
    bool TestSingleMacro(UserProfile profile, string macro) {
        string[] parameters = macro.Split(':');
        string s = parameters[0];
        string value = parameters.Length > 1 ? parameters[1] : null;
        bool negate = false;

        // The leading "!" is stripped from the name and recorded so the final result can be
        // inverted.
        if (s[0] == '!') {
            negate = true;
            s = s.Substring(1);
        }

        bool ret = false;
        // Names are matched case-sensitively, so "Level" falls through to the default branch.
        switch (s) {
            case "troopsQueued":
                ret = TestQueuedTroopMacro(profile, value);
                break;
            case "yard":
                ret = TestTroopYardMacro(profile, value);
                break;
            case "level":
                ret = TestUserLevel(profile, value);
                break;
            case "inalliance":
                ret = TestUserInAlliance(profile);
                break;
            case "alliancelevel":
                ret = TestAllianceLevel(profile, value);
                break;
            case "canjoinalliance":
                ret = TestCanJoinAlliance(profile);
                break;
            case "yardspace":
                ret = TestTroopYardSpaceMacro(profile, value);
                break;
            case "node":
                ret = TestNodeCompleteMacro(profile, value);
                break;
            case "wasAttacked":
                ret = TestHasBeenAttacked(profile);
                break;
            case "nameSet":
                ret = TestNameSet(profile, true);
                break;
            case "nameNotSet":
                ret = TestNameSet(profile, false);
                break;
            case "platform":
                ret = TestPlatform(value);
                break;
            case "device":
                ret = TestDevice(value);
                break;
            case "gamecenter":
                ret = TestGameCenter();
                break;
            case "googlePlay":
                ret = TestGooglePlay();
                break;
            case "improvedTroops":
                ret = TestHasImprovedTroops(profile);
                break;
            case "season":
                ret = TestSeason(value);
                break;
            case "lowPerformance":
                ret = PandaDevice.IsLowPerformance;
                break;
            case "lang":
                ret = TestUserLang(profile, value);
                break;
            case "tag":
                ret = TestTag(profile, value);
                break;
            case "rewardToken":
                ret = TestRewardToken(profile, value);
                break;
            case "contestprogress":
                ret = TestContestInProgress(profile, value);
                break;
            case "contestfinished":
                ret = TestContestFinished(profile, value);
                break;
            case "contestavailable":
                ret = TestContestAvailable(profile, value);
                break;
            case "solid":
                ret = TestHasCurrency(profile, ResourceTypes.Solid, value);
                break;
            case "liquid":
                ret = TestHasCurrency(profile, ResourceTypes.Liquid, value);
                break;
            case "premium":
                ret = TestHasCurrency(profile, ResourceTypes.Premium, value);
                break;
            case "dev":
                ret = TestDev();
                break;
            case "lottery":
                ret = TestLottery();
                  break;
            case "lapsedlotterytime":
                ret = TestLapsedLotteryTime(profile);
                break;
            case "lotteryAbGroup":
                ret = TestLotteryAbGroup(value);
                break;
            case "newsFeedAbGroup":
                ret = TestNewsFeedABGroup(value);
                break;
            case "homelandUnlocked":
                ret = TestHomeLandsUnlocked(profile, value);
                break;
            case "castleLevelAbove":
                ret = TestUserCastleLevelAbove(profile, value);
                break;
            case "castleLevelBelow":
                ret = TestUserCastleLevelBelow(profile, value);
                break;
            case "false":
                ret = false;
                break;
            case "true":
                ret = true;
                break;
            case "warinprogress":
                ret = TestWarInProgress(profile);
                break;
            case "currentboostsonbuildings":
                ret = TestBoostsOnBuildings(profile, value);
                break;
            case "consecutivedefencelosses":
                ret = TestConsecutiveDefenceLosses(profile, value);
                break;
            case "totalboosts":
                ret = TestTotalBoosts(profile, value);
                break;
            case "totallottery":
                ret = TestTotalLottery(profile, value);
                break;
            case "consecutivepassivesessions":
                ret = TestConsecutivePassiveSessions(profile, value);
                break;
            case "contestinprogress":
                ret = TestContestInProgress(profile);
                break;
            case "lapsedlogin":
                ret = TestLapsedLoginTime(profile, value);
                break;
            case "lapsedactive":
                ret = TestLapsedActiveTime(profile, value);
                break;
            case "hasunclaimedrewards":
                ret = TestHasUnclaimedRewardNotifications(profile);
                break;
            case "carpenterLevelBelow":
                ret = TestUserCarpenterLevelBelow(profile, value);
                break;
            case "featureflagenabled":
                ret = TestFeatureFlagEnabled(value);
                break;
            // An unknown name logs a warning and leaves ret false, so a negated unknown name such
            // as "!foo" evaluates to true.
            default:
                Logger.WarnCh("trigger", "Unknown macro condition: " + s + " in " + macro);
                break;
        }

        // XOR applies the negation: true ^ true gives false and false ^ true gives true; without
        // "!" the result passes through unchanged.
        ret = ret ^ negate;
        return ret;
    }

    /// <summary>
    /// Enum.Parse is called case-insensitively here. A name that is not a member, or a null value
    /// (ArgumentNullException derives from ArgumentException), is logged and leaves the flag at
    /// None, which reports disabled without consulting the config.
    /// </summary>
    bool TestFeatureFlagEnabled(string value) {
        bool enabled = false;

        FeatureFlags flag = FeatureFlags.None;

        try {
            flag = (FeatureFlags)Enum.Parse(typeof(FeatureFlags), value, true);
        } catch (ArgumentException) {
            Logger.WarnCh("config", "The value '" + value + "' was not a valid type for enum '" + typeof(FeatureFlags) + "' so it was ignored.");
        }

        if (flag != FeatureFlags.None) {
            enabled = GameManager.instance.gameConfig.FeatureEnabled(flag);
        }

        return enabled;
    }

    /// <summary>
    /// Passes only when the value parses as an integer equal to the global lotteryPackAbGroup; a
    /// non-numeric value is logged and returns false.
    /// </summary>
    bool TestLotteryAbGroup(string value) {
        bool returnVal = false;
        int group = 0;

        //See if we can parse value as an int
        if (Int32.TryParse(value, out group)) {
            returnVal = (GameManager.instance.gameConfig.globalSettings.lotteryPackAbGroup == group);
        } else {
            Logger.Warn("Couldn't check lottery ab group macro as '" + value + "' couldn't be interpreted as a target group.");
            UnityEngine.Debug.Log("Couldn't check lottery ab group macro as '" + value + "' couldn't be interpreted as a target group.");

        }

        return returnVal;
    }

    /// <summary>
    /// Both the macro value and the global newsFeedABGroup string must parse as integers; if either
    /// fails, the macro is logged and returns false. Example: value "2" passes against a global "2"
    /// and fails against a global "B".
    /// </summary>
    bool TestNewsFeedABGroup(string value) {
        bool returnVal = false;
        int group = 0;
        int globalGroup = 0;

        //See if we can parse value as an int
        if (Int32.TryParse(value, out group) && Int32.TryParse(GameManager.instance.gameConfig.globalSettings.newsFeedABGroup, out globalGroup)) {
            returnVal = (globalGroup == group);
        } else {
            Logger.Warn("Couldn't check news feed ab group macro as '" + value + "' and global '" + GameManager.instance.gameConfig.globalSettings.newsFeedABGroup + "' couldn't be interpreted as a target group.");
            UnityEngine.Debug.Log("Couldn't check news feed ab group macro as '" + value + "' and global '" + GameManager.instance.gameConfig.globalSettings.newsFeedABGroup + "' couldn't be interpreted as a target group.");
        }

        return returnVal;
    }


    /// <summary>
    /// A missing or non-numeric value leaves the threshold at 0, so the check then passes whenever
    /// the resource amount is zero or more. Example: "premium:500" needs at least 500 of the
    /// premium resource.
    /// </summary>
    bool TestHasCurrency(UserProfile profile,ResourceTypes type, string value) {
        int currencyAmount = 0;
        int.TryParse(value, out currencyAmount);
        return profile.GetResource(type) >= currencyAmount;
    }

    /// <summary>
    /// Hands the raw value, which may be null, to the game config's season check.
    /// </summary>
    bool TestSeason(string value) {
        GameConfig gameConfig = GameManager.instance.gameConfig;
        return gameConfig.isSeasonActive(value);
    }

    /// <summary>
    /// The threshold defaults to 2 eligible homelands when no value is given. A given value is
    /// clamped to at least 1, and a non-numeric value becomes 0 through TryParse and is then raised
    /// to 1. Example: "homelandUnlocked:0" and "homelandUnlocked:x" both require 1.
    /// </summary>
    bool TestHomeLandsUnlocked(UserProfile profile, string value) {
        if (profile == null) return false;
        int minimumNeeded = 2;
        if (!string.IsNullOrEmpty(value)) {
            int.TryParse(value, out minimumNeeded);
            if (minimumNeeded < 1) minimumNeeded = 1;
        }
        return HomelandConfigHelper.FindNumberOfEligibleHomelands(profile) >= minimumNeeded;
    }

    bool TestDev() {
        return GameManager.instance.IsDebugUser();
    }

    /// <summary>
    /// Reads the lottery flag from GameManager.instance.profile; this test takes no profile
    /// argument.
    /// </summary>
    bool TestLottery() {
        bool Test = GameManager.instance.profile.lottery;
        return Test;
    }

    /// <summary>
    /// Uses TimeSpan.Days, the whole-day part of the elapsed time, so 6 days 23 hours counts as 6
    /// against lotteryTimeInDays. The lottery time comes from GameManager.instance.profile, not
    /// from the profile argument.
    /// </summary>
    bool TestLapsedLotteryTime(UserProfile profile){
        bool Test = false;
        Test = (ServerTime.GetInstance().GetCurrentTime() - GameManager.instance.profile.lotteryTime).Days >= GameManager.instance.gameConfig.globalSettings.lotteryTimeInDays;
        return Test;
    }


    /// <summary>
    /// Passes when the stored "pref.lang" preference occurs as a substring of the value, so a value
    /// listing several codes such as "en|fr|de" matches any of them.
    /// </summary>
    bool TestUserLang(UserProfile profile, string value) {
        string lang = UnityEngine.PlayerPrefs.GetString("pref.lang") ?? string.Empty;
        return value.Contains(lang);
    }

    /// <summary>
    /// Any owned troop above level 1 is enough; otherwise an upgrade in progress at the smith also
    /// counts.
    /// </summary>
    bool TestHasImprovedTroops(UserProfile profile) {
        Dictionary<string, OwnedTroop>.ValueCollection valueCollection = profile.GetOwnedTroops().Values;
        foreach (OwnedTroop ownedTroop in valueCollection) {
            if (ownedTroop.GetLevel() > 1) return true;
        }
        TroopUpgradeComponent smith = profile.FindSmith();
        if (smith != null && smith.IsProducing()) return true;
        return false;
    }

    /// <summary>
    /// Returns false at once when the troop space available is zero or less. Owned troop counts are
    /// added only when at least one troop is queued in the dojos, and queued plus owned must then
    /// reach the value. Example: 3 queued and 10 owned against "troopsQueued:12" gives 13 and
    /// passes; 0 queued and 20 owned gives 0 and fails.
    /// </summary>
    bool TestQueuedTroopMacro(UserProfile profile, string value) {
        if (profile.GetTroopSpaceAvailable() <= 0) return false;
        int numQueued = 0;
        List<TroopProductionComponent> dojos = profile.world.tilemap.FindAllDojos(false);
        foreach (TroopProductionComponent tpc in dojos) {
            numQueued += tpc.GetQueueQuantity();
        }
        if (numQueued > 0) {
            foreach (KeyValuePair<string, OwnedTroop> pair in profile.GetOwnedTroops()) {
                numQueued += pair.Value.GetCount();
            }
        }

        int needed = int.Parse(value);
        return numQueued >= needed;
    }

    /// <summary>
    /// Sums the counts of all owned troops and compares the total with the required number.
    /// </summary>
    bool TestTroopYardMacro(UserProfile profile, string value) {
        int numTroops = 0;
        foreach (KeyValuePair<string, OwnedTroop> pair in profile.GetOwnedTroops()) {
            numTroops += pair.Value.GetCount();
        }

        int needed = int.Parse(value);
        return numTroops >= needed;
    }

    bool TestTroopYardSpaceMacro(UserProfile profile, string value) {
        int numSpace = profile.GetTroopSpaceAvailable();
        int needed = int.Parse(value);
        return numSpace >= needed;
    }

    /// <summary>
    /// A node with no progress record counts as not completed.
    /// </summary>
    bool TestNodeCompleteMacro(UserProfile profile, string value) {
        NodeProgress np = profile.NodeProgression.GetNodeProgress(value);
        if (np != null) {
            return np.completed;
        }
        return false;
    }

    bool TestHasBeenAttacked(UserProfile profile) {
        // A null battle list means no defence has been recorded, so the check fails.
        if (profile == null || profile.defendedBattles == null) return false;
        return profile.defendedBattles.Count > 0;
    }

    /// <summary>
    /// A non-numeric value becomes 0, which any level of zero or more meets.
    /// </summary>
    bool TestUserLevel(UserProfile profile, string value) {
        if (profile == null || profile.Level == null) return false;
        int needed = 0;
        int.TryParse(value, out needed);
        return profile.Level.Level >= needed;
    }

    /// <summary>
    /// Inclusive lower bound on the command center level: "castleLevelAbove:5" passes at level 5.
    /// </summary>
    bool TestUserCastleLevelAbove(UserProfile profile, string value) {
        if (profile == null || profile.Level == null) return false;
        int needed = 0;
        int.TryParse(value, out needed);
        return profile.GetCommandCenterLevel() >= needed;
    }

    /// <summary>
    /// Inclusive upper bound: "castleLevelBelow:5" passes at level 5, and a non-numeric value
    /// becomes 0.
    /// </summary>
    bool TestUserCastleLevelBelow(UserProfile profile, string value) {
        if (profile == null || profile.Level == null) return false;
        int max = 0;
        int.TryParse(value, out max);
        return profile.GetCommandCenterLevel() <= max;
    }

    /// <summary>
    /// Unlike the castle check, this bound is strict: "carpenterLevelBelow:3" passes with 2
    /// carpenter slots but not with 3.
    /// </summary>
    bool TestUserCarpenterLevelBelow(UserProfile profile, string value) {
        if (profile == null || profile.Level == null) return false;
        int max = 0;
        int.TryParse(value, out max);
        return profile.GetNumCarpenterSlots() < max;
    }

    bool TestUserInAlliance(UserProfile profile) {
        if (profile == null) return false;
        return profile.GetClan() != null;
    }

    /// <summary>
    /// Users with no clan fail; a non-numeric value becomes 0, so any clan level of zero or more
    /// passes.
    /// </summary>
    bool TestAllianceLevel(UserProfile profile, string value) {
        if (profile == null || profile.GetClan() == null) return false;
        int needed = 0;
        int.TryParse(value, out needed);
        return profile.GetClan().Level >= needed;
    }

    /// <summary>
    /// Reports the success flag of the join-alliance requirement check, passing null as its second
    /// argument.
    /// </summary>
    bool TestCanJoinAlliance(UserProfile profile) {
        return RequirementChecker.CanJoinAlliance(profile, null).success;
    }

    bool TestNameSet(UserProfile profile, bool shouldBeSet) {
        if (profile == null) return false;
        return profile.HasUsername() == shouldBeSet;
    }

    /// <summary>
    /// Splits the value on "|" with optional surrounding spaces and passes if any entry equals
    /// "android" ignoring case; the running device is not consulted. Example: "ios | Android"
    /// passes.
    /// </summary>
    bool TestPlatform(string value) {
        string[] splitValues = System.Text.RegularExpressions.Regex.Split(value.Trim(), @"\s*\|\s*");

        for (int i = splitValues.Length - 1; i >= 0; i--) {
            string platform = splitValues[i].ToLower();
            if (platform == "android") return true;
        }

        return false;
    }

    /// <summary>
    /// Passes when any "|"-separated entry equals the device model exactly after lowercasing both
    /// sides; a partial model name does not match.
    /// </summary>
    bool TestDevice(string value) {
        string[] splitValues = System.Text.RegularExpressions.Regex.Split(value.Trim(), @"\s*\|\s*");
        string thisDevice = UnityEngine.SystemInfo.deviceModel.ToLower();

        for (int i = splitValues.Length - 1; i >= 0; i--) {
            string device = splitValues[i].ToLower();
            if (device == thisDevice) return true;
        }

        return false;
    }

    bool TestGameCenter() {
        return false;
    }

    bool TestGooglePlay() {
        return GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated();
    }

    bool TestTag(UserProfile profile, string value) {
        if (profile == null) return false;
        return profile.HasTag(value);
    }

    bool TestRewardToken(UserProfile profile, string value) {
        if (profile == null) return false;
        return profile.HasRewardToken(value);
    }

    /// <summary>
    /// Requires the profile to be enrolled and an active enrollment to exist. An empty value
    /// accepts any contest; otherwise the enrolled template id must equal the value.
    /// </summary>
    bool TestContestInProgress(UserProfile profile, string value) {
        if (profile == null) return false;

        if (profile.IsInContest) {
            ActiveContest contest = ActiveContest.GetActiveEnrollment();
            if(contest != null)
                return contest.helper.template.id == value || String.IsNullOrEmpty(value);
        }

        return false;
    }

    /// <summary>
    /// The clan's active contest must be closed, and the active contest template resolved for
    /// GameManager.instance.profile must have the same id. A non-empty value must also equal that
    /// id.
    /// </summary>
    bool TestContestFinished(UserProfile profile, string value) {
        ActiveAllianceContest contest = GetMyActiveContest(profile);

        if (contest == null || contest.helper == null || contest.GetContestStatus() != ContestStatusTO.closed) {
            return false;
        }

        ContestTemplate template = ContestHelper.GetActiveContestTemplate(GameManager.instance.profile);

        return template != null && template.id == contest.helper.template.id && (String.IsNullOrEmpty(value) || template.id == value);
    }

    /// <summary>
    /// Needs a clan contest object and an active template whose id matches any non-empty value. It
    /// then passes unless the clan contest has a helper and its status is open.
    /// </summary>
    bool TestContestAvailable(UserProfile profile, string value) {
        ActiveAllianceContest contest = GetMyActiveContest(profile);
        //If nothing active return false
        if (contest == null) return false;

        //If there's no active contest template return false
        ContestTemplate template = ContestHelper.GetActiveContestTemplate(GameManager.instance.profile);
        if (template == null) return false;

        //Check the contest global is the same
        if (!String.IsNullOrEmpty(value) && template.id != value) return false;

        //If the contest is the next available we need to ensure it's not active.
        return contest == null || contest.helper == null || contest.GetContestStatus() != ContestStatusTO.open;
    }

    /// <summary>
    /// Returns null when there is no profile or no clan, which the contest checks treat as failure.
    /// </summary>
    ActiveAllianceContest GetMyActiveContest(UserProfile profile) {
        if (profile == null) {
            return null;
        }

        Clan clan = profile.GetClan();
        if (clan == null) {
            return null;
        }

        return clan.ActiveContest;
    }

    bool TestWarInProgress(UserProfile profile) {
        if (profile == null) return false;
        return profile.IsInActiveWar();
    }

    /// <summary>
    /// Counts the buildings from GetAllProperBuildings that have an active canvas boost and
    /// compares that count with the integer value.
    /// </summary>
    bool TestBoostsOnBuildings(UserProfile profile, string value) {
        int count = 0;
        foreach (TileEntity building in profile.world.tilemap.GetAllProperBuildings()) {
            count += building.HasActiveCanvasBoost() ? 1 : 0;
        }
        int needed = int.Parse(value);
        return count >= needed;
    }

    /// <summary>
    /// The value takes the form "losses" or "losses.percent". Battles are read from index 0, and
    /// counting stops at the first one where the castle survived or completion was under 50. When a
    /// percent is given, counting also stops at the first battle below it. Example: completions 90,
    /// 85 and 70, each with the castle destroyed, count 2 under "2.80" and pass.
    /// </summary>
    bool TestConsecutiveDefenceLosses(UserProfile profile, string value) {
        if (profile == null || profile.defendedBattles == null) return false;
        if (value == null) return false;
        string[] values = value.Split(new char[] {'.'});
        string lossesValue = values[0];
        string percentageComplete = values.Length > 1 ? values[1] : null;
        int count = 0;
        for (int i = 0; i < profile.defendedBattles.Count; i++) {
            BattleOutcome battle = profile.defendedBattles[i];
            if (!battle.castleDestroyed || battle.percentageComplete < 50) break;
            if (percentageComplete != null) {
                if (battle.percentageComplete >= int.Parse(percentageComplete)) {
                    count++;
                } else {
                    break;
                }
            } else {
                count++;
            }
        }
        int needed = int.Parse(lossesValue);
        return count >= needed;
    }

    /// <summary>
    /// Fails on a null profile or value; otherwise the lifetime totalBoosts must reach the integer
    /// value.
    /// </summary>
    bool TestTotalBoosts(UserProfile profile, string value) {
        if (profile == null) return false;
        if (value == null) return false;
        int needed = int.Parse(value);
        return profile.totalBoosts >= needed;
    }

    /// <summary>
    /// Same rule as the boost total, applied to the lifetime totalLottery count.
    /// </summary>
    bool TestTotalLottery(UserProfile profile, string value) {
        if (profile == null) return false;
        if (value == null) return false;
        int needed = int.Parse(value);
        return profile.totalLottery >= needed;
    }

    /// <summary>
    /// Takes the smaller of sessionsWithoutTraining and sessionsWithoutBattle, so both streaks must
    /// reach the value. Example: 5 sessions without training and 2 without battle gives 2, which
    /// fails "consecutivepassivesessions:3".
    /// </summary>
    bool TestConsecutivePassiveSessions(UserProfile profile, string value) {
        if (profile == null) return false;
        if (value == null) return false;
        int passiveSessions = profile.sessionsWithoutTraining;
        if (profile.sessionsWithoutBattle < passiveSessions) passiveSessions = profile.sessionsWithoutBattle;
        int needed = int.Parse(value);
        return passiveSessions >= needed;
    }

    /// <summary>
    /// This value-free overload, used by "contestinprogress", checks enrollment only; the
    /// "contestprogress" overload also matches a template id.
    /// </summary>
    bool TestContestInProgress(UserProfile profile) {
        if (profile == null) return false;
        return profile.IsInContest;
    }

    /// <summary>
    /// A lastLoginTime of zero or less is treated as never recorded, and the check fails. Time
    /// elapsed since the Unix timestamp is truncated to whole days, so 2.9 days counts as 2.
    /// </summary>
    bool TestLapsedLoginTime(UserProfile profile, string value) {
        if (profile == null) return false;
        if (value == null) return false;
        if (profile.lastLoginTime <= 0) return false;
        int needed = int.Parse(value);
        int lapsedTime = (int)(ServerTime.GetInstance().GetCurrentTime() - DateUtils.UnixTimeStampToDateTime(profile.lastLoginTime)).TotalDays;
        return lapsedTime >= needed;
    }

    /// <summary>
    /// Same rule as the login check but on lastActiveTime: "lapsedactive:7" needs at least seven
    /// full days since the last activity.
    /// </summary>
    bool TestLapsedActiveTime(UserProfile profile, string value) {
        if (profile == null) return false;
        if (value == null) return false;
        if (profile.lastActiveTime <= 0) return false;
        int needed = int.Parse(value);
        int lapsedTime = (int)(ServerTime.GetInstance().GetCurrentTime() - DateUtils.UnixTimeStampToDateTime(profile.lastActiveTime)).TotalDays;
        return lapsedTime >= needed;
    }

    /// <summary>
    /// Fails when the unclaimedRewards list is null or empty.
    /// </summary>
    bool TestHasUnclaimedRewardNotifications(UserProfile profile) {
        if (profile == null) return false;
        return (profile.unclaimedRewards != null && profile.unclaimedRewards.Count > 0);
    }
}
