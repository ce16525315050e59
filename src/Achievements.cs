/*
 * Matches game events against configured achievement templates, keeps local progress as JSON in
 * PlayerPrefs and mirrors it to Google Play Games. A singleton is created on first use and loads
 * the saved progress. TrackEvent finds the matching templates, and LogProgress raises their local
 * percentages. RecordAchievementProgress pushes each gain to the matching remote wrapper in
 * achievementList. After login, ProcessAuthentication loads the remote achievements and reconciles
 * each one with local progress, keeping the higher value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Achievements {
    private static Achievements instance;
    private AchievementProgressList progress;

    private Achievements() {
        
    }

    // track event by name, quantity of 1
    public static void TrackEvent (string eventName) {
        GetInstance ().DoTrackEvent (eventName, null, 1);
    }
    // track event by name, custom quantity
    public static void TrackEvent (string eventName, int quantity) {
        GetInstance ().DoTrackEvent (eventName, null, quantity);
    }
    // track event with parameter, quantity of 1
    public static void TrackEvent (string eventName, string parameter) {
        GetInstance ().DoTrackEvent (eventName, parameter, 1);
    }
    // track event with parameter and custom quantity
    public static void TrackEvent (string eventName, string parameter, int quantity) {
        GetInstance ().DoTrackEvent (eventName, parameter, quantity);
    }
    // show the platform achievements UI for the current platform
    public static void ShowAchievementsUI () {
        Logger.LogCh ("achievements", "Show achievement UI");
        // check authenticated, if not - show signin prompt
        if (GetInstance ().IsUserAuthenticated ()) {
            Logger.LogCh ("achievements", "Is authenticated");
            PlayGamesPlatform.Instance.ShowAchievementsUI ();
        } else {
            Logger.LogCh ("achievements", "Not authenticated - Log In");
            // Authentication here is the GameManager login's view, not PlayGamesPlatform's.
            // Without it, LoginPrompt.ShowIfValid gets a localized message instead of the UI being
            // opened.
            LoginPrompt.ShowIfValid (
                Lang.GetString ("LoginWithGoogleToViewAchievements", "Login with google play to see your achievements.", true));
        }
    }

    public static void ResetSandboxAchievements() {
    }

    // called by login system. when we log in, check to see if google confirms this.
    public static void OnLoggedIn() {
        GetInstance().ProcessAuthentication();
    }

    // get an instance of Achievements for the current platform
    private static Achievements GetInstance() {
        if (instance == null) {
            // The field is assigned before DoInitialize runs because initialization calls
            // RegisterCallbacks, which goes through GetInstance again. That inner call then
            // returns this object instead of creating another one.
            instance = new Achievements();
            instance.DoInitialize ();
        }
        return instance;
    }

    /// <summary>
    /// Wraps a Play Games Achievement as an IAchievement and remembers the percentage already sent.
    /// ReportProgress can then turn a raised percentCompleted into whole increment steps, or into
    /// one unlock.
    /// </summary>
    private class PlayAchievement : IAchievement {
        private bool isIncremental;
        private int STATE_UNLOCKED;
        private int TYPE_INCREMENTAL = 1;
        private int STATE_HIDDEN = 2;
        private double lastPercentComplete;
        private double numOfSteps;

        public PlayAchievement(Achievement achievement) {
            id = achievement.Id;
            lastReportedDate = new DateTime ();
            hidden = !achievement.IsRevealed;
            isIncremental = achievement.IsIncremental;
            if (isIncremental) {
                // Example: 3 of 10 steps gives 3.0 / 10 * 100 = 30 percent; the cast to double
                // avoids integer division.
                percentCompleted = (double)achievement.CurrentSteps / achievement.TotalSteps * 100;
                completed = percentCompleted >= 100;
                numOfSteps = achievement.TotalSteps;
            } else {
                completed = achievement.IsUnlocked;
                if (completed) {
                    percentCompleted = 100;
                }
                else {
                    percentCompleted = 0;
                }
            }
            // This starting percentage is the baseline for incremental reports; only the part
            // above it becomes steps.
            lastPercentComplete = percentCompleted;
        }

        public void ReportProgress (Action<bool> callback) {
            if (isIncremental) {
                double percentChange = percentCompleted - lastPercentComplete;
                Logger.DebugCh("achievements", "percentChange: ", percentChange);
                // Steps are truncated. Example: with 10 total steps, a baseline of 30 and
                // percentCompleted 55, the change is 25, and (10 / 100) * 25 = 2.5 becomes 2
                // steps.
                int stepsTaken = (int)((numOfSteps / 100f) * percentChange);
                if (stepsTaken > 0) {
                    Logger.DebugCh("achievements", id, "steps", stepsTaken);
                    PlayGamesPlatform.Instance.IncrementAchievement (id, stepsTaken, success => {
                        if (success)
                        {
                            onIncrementAchievementSucceededEvent (id);
                        }
                        else
                        {
                            onIncrementAchievementFailedEvent (id);
                        }
                    });
                    // The baseline advances only by the steps actually sent: 2 * 100 / 10 = 20 in
                    // the example, giving 50. The leftover 5 percent is carried into the next
                    // report instead of being lost.
                    lastPercentComplete += stepsTaken * 100d / numOfSteps;
                }
            } else {
                Logger.DebugCh("achievements", "completed ", completed ,percentCompleted);
                // A standard achievement is unlocked once, when the percentage reaches 100.
                // completed is set before the result arrives, so repeated reports never send the
                // unlock again, even when it fails.
                if (percentCompleted >= 100 && !completed) {
                    completed = true;
                    Logger.DebugCh("achievements", "unlocking", id);
                    PlayGamesPlatform.Instance.ReportProgress(id, 100d, success => {
                        if (success) {
                            unlockAchievementSucceededEvent(id);
                        } else {
                            onUnlockAchievementFail(id);
                        }
                    });
                }
            }
            // The callback gets true once the request is issued, whatever Play Games answers
            // later.
            callback.Invoke(true);
        }

        void onUnlockAchievementFail (string id)
        {
            Logger.InfoCh ("achievements", "unlock achievement fail: ", id);
            // While the user is authenticated, OnLoggedIn reloads the remote achievements and
            // reconciles them with local progress again.
            Achievements.OnLoggedIn ();
        }

        void unlockAchievementSucceededEvent (string id)
        {
            Logger.WarnCh ("achievements", "unlock achievement success: ", id);
        }

        void onIncrementAchievementFailedEvent (string id)
        {
            Logger.WarnCh("achievements","increment achievement fail: ", id); 
        }

        void onIncrementAchievementSucceededEvent (string id)
        {
            Logger.InfoCh ("achievements", "increment achievement success: ", id);
        }

        public string id { get; set; }
        public double percentCompleted { get; set; }
        public bool completed { get; private set; }
        public bool hidden { get; private set; }

        public DateTime lastReportedDate { get; private set; }
    }

    /// <summary>
    /// Signs the player in to Google Play Games. connect either reuses an existing session or calls
    /// Authenticate, and both successful paths end in Achievements.OnLoggedIn.
    /// </summary>
    public class PlayLogin {
        private Action authenticationFail;
        private Action authenticationSuccess;

        public PlayLogin() {

        }

        public void connect() {
            bool authenticated = PlayGamesPlatform.Instance.IsAuthenticated ();
            if (authenticated) {
                Logger.DebugCh("Login", "Google Play already signed in");
                Achievements.OnLoggedIn ();
            } else {
                Logger.DebugCh("Login", "Starting Google Play login");
                PlayGamesPlatform.Instance.Authenticate ((success, error) => {
                    if (success) {
                        onAuthenticationSuccess ();
                    } else {
                        onAuthenticationFail (error);
                    }
                });
            }

        }

        void onAuthenticationSuccess () {
            Logger.InfoCh("Login", "Login to Google Play success: ");
            Achievements.OnLoggedIn ();
        }

        /// <summary>
        /// A failed sign-in is only logged and never reaches OnLoggedIn.
        /// </summary>
        void onAuthenticationFail (string errorMaybe) {
            Logger.WarnCh("Login", "Login to Google Play failed: " + errorMaybe);
        }
    }

    // business logic - check we are actually logged in
    private bool IsUserAuthenticated () {
        // Both isEnabled and isLoggedIn must hold. A null login object gives false, and any
        // exception from these checks is logged and also counts as not authenticated.
        try {
            if (GameManager.instance.googlePlayLogin != null) {
                return (GameManager.instance.googlePlayLogin.isEnabled () && GameManager.instance.googlePlayLogin.isLoggedIn ());
            } else {
                return false;
            }
        } catch (Exception e) {
            Logger.ErrorCh ("achievements", ErrorCode.ACHIEVEMENT_ERROR, "Error checking if user is authenticated: " + e);
            return false;
        }
    }

    // business logic of creating an instance - initialize callbacks etc.
    private void DoInitialize () {
        // LoadAchievementProgress always leaves progress non-null, which LogProgress and
        // reconciliation rely on.
        RegisterCallbacks();
        LoadAchievementProgress();
    }

    public static void RegisterCallbacks() {
        GetInstance ().registerCallbacks ();
    }

    public void registerCallbacks() {
        Logger.DebugCh ("achievements", "registered play callbacks");
    }

    public void ProcessAuthentication () {
        if (IsUserAuthenticated ()) {
            Logger.LogCh ("achievements", "Authentication successful.");
            ReconcileAchievements ();
            SaveAchievementProgress ();
        }
        else {
            Logger.LogCh ("achievements", "Failed to authenticate");
        }
    }

    private void DoTrackEvent (string eventName, string param, int quantity) {
        Logger.LogCh ("achievements", "Logging achievement: " + eventName + ", " + param + ", " + quantity);
        bool dirty = false;
        // Every template is checked, so one event can advance several achievements. PlayerPrefs is
        // written once at the end, and only when some template changed.
        List<com.torvinex.panda.proto.AchievementTemplate> templates = GameManager.instance.gameConfig.achievements;
        if (templates != null) {
            foreach (com.torvinex.panda.proto.AchievementTemplate template in templates) {
                if (DoesEventApply(template, eventName, param)) {
                    if (LogProgress (template, quantity)) {
                        dirty = true;
                    }
                }
            }
        }
        if (dirty) {
            SaveAchievementProgress ();
        }
    }

	/// <summary>
	/// Event names and parameters compare case-insensitively. A template without a parameter
	/// matches any call, including one with a null parameter; a template with a parameter needs an
	/// equal non-null one. Example: template ("Kill", "") matches TrackEvent("kill", "boss"), but
	/// ("Kill", "boss") does not match TrackEvent("kill").
	/// </summary>
	private bool DoesEventApply (com.torvinex.panda.proto.AchievementTemplate template, string name, string parm) {
        if (template.eventName.ToLower().Equals (name.ToLower())) {
			if (string.IsNullOrEmpty (template.parameter) || (parm != null && template.parameter.ToLower().Equals (parm.ToLower()))) {
				return true;
			}
		}
		return false;
	}

    private bool LogProgress(com.torvinex.panda.proto.AchievementTemplate achievementTemplate, int quantity) {
        Logger.LogCh("achievements", "Logging achievement progress: " + achievementTemplate.id + ", " + quantity);
        AchievementProgress localProgress = progress.GetProgress (achievementTemplate.id);
        // A completed achievement is frozen locally: events no longer change it, and the false
        // return keeps DoTrackEvent from saving on its account.
        if (localProgress.completed) {
            return false;
        }
        bool dirty = false;
        // Each unit is worth 100.001 / template quantity percent. Example: quantity 10 gives
        // 10.0001 per unit, and ten single events sum to 100.001, which passes the 100 check
        // below.
        float percentChange = (quantity*100.001f / achievementTemplate.quantity); //so because of double <-> float conversions the logic doesn't block achievements when it hits 99%
        Logger.LogCh("achievements", "Percent change: " + percentChange);
        // Cumulative templates add each event's share. Others keep the best single share and
        // replace progress only when the new one is at least as high. Example with template
        // quantity 10 and 30 stored: an event of 2 (20.0002 percent) raises progress to 50.0002 if
        // cumulative, but leaves 30 and returns false otherwise.
        if (achievementTemplate.isCumulative == 1) {
            localProgress.percentComplete += percentChange;
            dirty = true;
        }
        else if (localProgress.percentComplete <= percentChange) {
            localProgress.percentComplete = percentChange;
            dirty = true;
        }

        if (dirty) {
            Logger.LogCh("achievements", "Achievement progress: " + achievementTemplate.id + " is now " + localProgress.percentComplete);
            if (localProgress.percentComplete >= 100) {
                localProgress.completed = true;
            }
            // Local progress is updated even when the push below is skipped for lack of
            // authentication. Reconciliation after the next login then pushes it, because the
            // local value is ahead.
            RecordAchievementProgress (achievementTemplate, localProgress);
        }
        return dirty;
    }
    private void RecordAchievementProgress (com.torvinex.panda.proto.AchievementTemplate temp, AchievementProgress localProgress) {
        if (IsUserAuthenticated()) {
            bool foundMatch = false;
            // OnAchievementsLoaded fills achievementList. Before that the list is empty here, so
            // each template hits the not-found warning and only local progress advances.
            if (achievementList == null) {
                achievementList = new List<IAchievement>();
            }
            foreach (IAchievement remoteAchievement in achievementList) {
                // A remote entry matches a template by either its Game Center id or its Play id.
                // Progress only moves up; setting percentCompleted first gives the wrapper the
                // gain it turns into steps or an unlock.
                if (remoteAchievement.id == temp.gameCenterId || remoteAchievement.id == temp.playId) {
                    foundMatch = true;
                    if (remoteAchievement.percentCompleted < localProgress.percentComplete) {
                        remoteAchievement.percentCompleted = localProgress.percentComplete;
                        Logger.LogCh("achievements", "Reporting progress of existing achievement " + localProgress.percentComplete + " for achievement " + remoteAchievement.id);
                        remoteAchievement.ReportProgress ((bool success) => {
                            Logger.LogCh ("achievements", success ? "Reported progress successfully" : "Failed to report progress");
                        });
                    }
                }
            }
            if (!foundMatch) {
                Logger.WarnCh ("achievements", "Achievement not found in play definitions - cannot record progress", temp.playId);
            }
        }
    }

    private void ReconcileAchievements () {
        // Each loaded id is fetched again through GetAchievement so the wrapper can read step
        // counts and unlock state. All wrappers then reach OnAchievementsLoaded together.
        PlayGamesPlatform.Instance.LoadAchievements ((IAchievement[] achievementArray) => {
            List<Achievement> rawAchievements = new List<Achievement>();
            foreach (IAchievement a in achievementArray) {
                rawAchievements.Add (PlayGamesPlatform.Instance.GetAchievement (a.id));
            }

            List<IAchievement> playAchievements = new List<IAchievement>();
            foreach (Achievement raw in rawAchievements) {
                playAchievements.Add (new PlayAchievement(raw));
            }

            OnAchievementsLoaded (playAchievements.ToArray());
        });
    }

    private void OnAchievementsLoaded(IAchievement[] achievements) { 
        if (achievements != null) {
            Logger.LogCh("achievements", "Loaded achievements: " + achievements.Length);
        }
        else {
            Logger.LogCh("achievements", "No achievements loaded");
        }
        // The list is replaced rather than merged. Each entry is added before it is reconciled, so
        // RecordAchievementProgress can find it.
        achievementList = new List<IAchievement>();
        foreach (IAchievement achievement in achievements) {
            achievementList.Add (achievement);
            ReconcileAchievementProgress (achievement);
        }
    }

    private void ReconcileAchievementProgress (IAchievement remoteAchievement) {
        Logger.LogCh("achievements", "Reconciling achievement " + remoteAchievement.id + ", " + remoteAchievement.percentCompleted + "% complete");
        com.torvinex.panda.proto.AchievementTemplate template = FindAchievementTemplateForPlayId (remoteAchievement.id);
        if (template != null) {
            AchievementProgress localProgress = progress.GetProgress (template.id);
            // The higher side wins. If local is at or below remote, local copies the remote
            // percentage and completed flag; for example, local 20 and remote 50 gives local 50.
            // If local is ahead, the gain is pushed to Play Games.
            if (localProgress.percentComplete <= remoteAchievement.percentCompleted) {
                Logger.DebugCh("achievements", "progress not changed or less " + template.playId + localProgress.percentComplete);
                localProgress.percentComplete = remoteAchievement.percentCompleted;
                localProgress.completed = remoteAchievement.completed;
            }
            else {
                Logger.DebugCh ("achievements", "got a change " + template.playId);
                RecordAchievementProgress (template, localProgress);
            }
        }
        else {
            Logger.WarnCh("achievements", "Failed To find achievement config for id " + remoteAchievement.id);
        }
    }

    private void LoadAchievementProgress() {
        // A deserialisation error is logged and, like a null result, leads to a fresh empty list.
        string json = PlayerPrefs.GetString ("pref.achievements");
        if (json != null) {
            try {
                progress = JsonWrapper.Deserialize<AchievementProgressList> (json, true);
            }
            catch (Exception e) {
                Logger.ErrorCh ("world", ErrorCode.ACHIEVEMENT_ERROR, "Error deserialising achievements " + e);
            }
        }
        if (progress == null) {
            progress = new AchievementProgressList ();
        }
    }
    private void SaveAchievementProgress() {
        string json = JsonWrapper.Serialize (progress, null, true);
        PlayerPrefs.SetString ("pref.achievements", json);
    }

    // achievements of platform
    private List<IAchievement> achievementList;

    private static Action<bool> aea;

    private com.torvinex.panda.proto.AchievementTemplate FindAchievementTemplateForGamecenterId (string id) {
        List<com.torvinex.panda.proto.AchievementTemplate> templates = GameManager.instance.gameConfig.achievements;
        if (templates != null) {
            foreach (com.torvinex.panda.proto.AchievementTemplate t in templates) {
                if (t.gameCenterId == id) {
                    return t;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Maps a remote Play id back to its template by scanning in order. The first match wins, and
    /// null comes back when nothing matches or the config has no list.
    /// </summary>
    private com.torvinex.panda.proto.AchievementTemplate FindAchievementTemplateForPlayId (string id) {
        List<com.torvinex.panda.proto.AchievementTemplate> templates = GameManager.instance.gameConfig.achievements;
        if (templates != null) {
            foreach (com.torvinex.panda.proto.AchievementTemplate t in templates) {
                if (t.playId == id) {
                    return t;
                }
            }
        }
        return null;
    }

}
