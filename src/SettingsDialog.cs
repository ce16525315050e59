/*
 * Drives the settings panel. It mirrors stored profile settings into checkboxes, writes user
 * changes back to the profile and sends them on, fills language buttons from the available
 * locales, and shows or hides platform login buttons. Start runs once: it hides debug-only or
 * unavailable controls, fills the language buttons and checks the current language. OnEnable marks
 * the checkboxes for a refresh that Update performs on the next frame. Each checkbox handler acts
 * only when the box differs from the stored value; it then updates Settings and calls
 * SendSettingsChangedAC, which applies the change and records it.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SettingsDialog : GameUiPanel
{
    /// <summary>
    /// True from the start of a language change until its load callback runs. Close is ignored
    /// meanwhile, so the dialog stays open while the locale loads.
    /// </summary>
    private bool isSettingLanguage;
    public Transform languageSelectors;
    public UICheckbox langCheckbox;
    public UICheckbox musicCheckbox;
    public UICheckbox sfxCheckbox;
    public UICheckbox energyCheckbox;
    public UICheckbox campSplittingCheckbox;
    public UICheckbox videoAdsCheckbox;
    public UICheckbox hideGlobalChatRoosterCheckbox;
    public Action onClose;
    public UICheckbox advUserCheckbox; 
    public SimpleButtonSymbol googlePlayLogin;
    public SimpleButtonSymbol googlePlayLogout;
    public SimpleButtonSymbol gameCenterLogin;
    public SimpleButtonSymbol gameCenterLogout;
    public SimpleButtonSymbol restorePurchases;
    public GameObject googlePlayRoot;
    public GameObject gameCenterRoot;
    public GameObject restoreRot;
    public SimpleButtonSymbol contactButton;

    /// <summary>
    /// Held true for the duration of UpdateCheckboxes. While it is set, SendSettingsChangedAC does
    /// nothing, so writing stored values into the boxes is never sent back as a user change.
    /// </summary>
    bool dontSaveSettings = false;

    /// <summary>
    /// A platform's buttons show only when its strategy exists, is enabled and supports interactive
    /// login. The is-test is false only for null, so a null strategy takes the warning branch and
    /// yields false.
    /// </summary>
    private bool ShouldShowButtonsForLoginStrategy(LoginStrategy loginStrategy)
    {
        bool shouldShow = false;

        if (loginStrategy is LoginStrategy)
        {
            var log = "Should show login buttons for '" + loginStrategy + "' - " + (loginStrategy != null ? "enabled = " + loginStrategy.isEnabled() + ", hasInteractiveLogin = " + loginStrategy.hasInteractiveLogin() : "");
            Logger.Debug(log);

            shouldShow = loginStrategy != null && loginStrategy.isEnabled() && loginStrategy.hasInteractiveLogin();
        }
        else
        {
            Logger.Warn("Cannot check if buttons for null login strategy should be shown.");
        }

        return shouldShow;
    }

    /// <summary>
    /// Order matters here. SetOptions compares button names with locale keys, and those names are
    /// set by PopulateOptions just before it.
    /// </summary>
    private void Start()
    {
        UIUtils.SetActiveIfExists(langCheckbox, GameManager.instance.IsDebugUser());

        UpdateCheckboxes();

        UIUtils.SetActiveIfExists(googlePlayRoot, ShouldShowButtonsForLoginStrategy(GameManager.instance.googlePlayLogin));
        UIUtils.SetActiveIfExists(gameCenterRoot, ShouldShowButtonsForLoginStrategy(GameManager.instance.gameCenterLogin));

        // The restore purchases root is hidden here on every platform.
        restoreRot.SetActive(false);

        PopulateOptions();
        SetOptions();

        SetupLoginButtons();
    }

    /// <summary>
    /// Set by OnEnable so that a reopened panel rereads stored settings on its next Update. The
    /// refresh runs once per enable.
    /// </summary>
    bool shouldUpdateCheckboxes = false;
    private void Update()
    {
        if (shouldUpdateCheckboxes)
        {
            UpdateCheckboxes();
            shouldUpdateCheckboxes = false;
        }
    }

    /// <summary>
    /// Pushes each stored setting into its checkbox with ForceSet. Boxes for disabled features are
    /// hidden instead of set, and missing checkbox references are skipped.
    /// </summary>
    private void UpdateCheckboxes()
    {
        dontSaveSettings = true;

        if (musicCheckbox)
        {
            var musicOn = Settings.music;
            musicCheckbox.ForceSet(musicOn);
        }

        if (sfxCheckbox)
        {
            var sfxOn = Settings.sfx;
            sfxCheckbox.ForceSet(sfxOn);
        }

        if (energyCheckbox)
        {
            var energyOn = Settings.energySaving;
            energyCheckbox.ForceSet(energyOn);
        }

        if (campSplittingCheckbox)
        {
            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CampSplitting))
            {
                var campSplittingOn = Settings.campSplitting;
                campSplittingCheckbox.ForceSet(campSplittingOn);
            }
            else
            {
                campSplittingCheckbox.gameObject.active = false;
            }
        }

        if (videoAdsCheckbox)
        {
            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EnableFyber))
            {
                var videoAdsOn = Settings.fyberVideoAds;
                videoAdsCheckbox.ForceSet(videoAdsOn);
            }
            else
            {
                videoAdsCheckbox.gameObject.active = false;
            }
        }

        if (hideGlobalChatRoosterCheckbox)
        {
            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GlobalChatNotificationToggle))
            {
                bool hideGlobalChatRoosterOn = Settings.hideGlobalChatRooster;
                hideGlobalChatRoosterCheckbox.ForceSet(hideGlobalChatRoosterOn);
            }
            else
            {
                UIUtils.SetActiveIfExists(hideGlobalChatRoosterCheckbox, false);
            }
        }

        if (advUserCheckbox)
        {
            // Only debug users or profiles that meet the configured requirement see this box.
            // dontPopup is held around ForceSet so that OnAdvancedUserChanged returns at once and
            // shows no warning for a value that is already stored.
            bool canShow = CanShowAdvancedPlayerCheckbox();
            advUserCheckbox.gameObject.SetActive(canShow);

            if (canShow)
            {
                dontPopup = true;
                var advUserOn = Settings.advancedMode;
                advUserCheckbox.ForceSet(advUserOn);
                dontPopup = false;
            }
        }

        dontSaveSettings = false;
    }

    /// <summary>
    /// OnEnable runs before Start on the first open, so the first show refreshes the checkboxes
    /// both in Start and on the next Update. The contact label is chosen again on every enable
    /// because PremiumSupport depends on the current time.
    /// </summary>
    void OnEnable()
    {
        shouldUpdateCheckboxes = true;
        SettingsContactLabel();
    }

    /// <summary>
    /// The requirement text from global settings is tested as a multi-line macro against the
    /// profile; debug users skip the test.
    /// </summary>
    bool CanShowAdvancedPlayerCheckbox()
    {
        var gameManager = GameManager.instance;
        var requirementText = gameManager.gameConfig.globalSettings.advancedPlayerRequirement;
        return gameManager.IsDebugUser() || MacroCondition.Shared.TestMultiLineMacro(gameManager.profile, requirementText);                
    }

    /// <summary>
    /// Music playback follows the checkbox at once, even when the stored value already matches.
    /// Only the save step depends on a difference.
    /// </summary>
    public void OnMusicChanged()
    {
        SoundEngine.MusicEnabled = musicCheckbox.isChecked;
        
        if (Settings.music != musicCheckbox.isChecked)
        {
            Settings.music = musicCheckbox.isChecked;
            SendSettingsChangedAC();
        }
    }

    public void OnSFXChanged()
    {
        if (Settings.sfx != sfxCheckbox.isChecked)
        {
            Settings.sfx = sfxCheckbox.isChecked;
            SendSettingsChangedAC();
        }
    }

    /// <summary>
    /// Reads through to the profile's live settings object on every access, so the handlers modify
    /// the profile's own settings in place.
    /// </summary>
    private ProfileSettingsTO Settings 
    { 
        get { return GameManager.instance.profile.Settings; }
    }

    /// <summary>
    /// Skipped while checkboxes are being forced, or when the profile has no settings. Otherwise
    /// the whole settings object is applied to the running game first and then recorded through an
    /// audit command.
    /// </summary>
    void SendSettingsChangedAC()
    {
        if (!dontSaveSettings && Settings != null)
        {
            GameManager.instance.ApplySettings(Settings);

            var auditChangeCommand = new UpdateProfileSettingsCommand(Settings);
            auditChangeCommand.execute();
        }
    }

    bool dontPopup = false;

    /// <summary>
    /// Turning advanced mode on shows the warning after a short delay, but only when the localized
    /// warning text is not empty. Turning it off shows nothing.
    /// </summary>
    public void OnAdvancedUserChanged()
    {
        if (dontPopup)
        {
            return;
        }

        if (Settings.advancedMode != advUserCheckbox.isChecked)
        {
            Settings.advancedMode = advUserCheckbox.isChecked;
            SendSettingsChangedAC();

            Analytics.TrackEvent(Settings.advancedMode ? "AdvancedModeOn" : "AdvancedModeOff");
        
            if (Settings.advancedMode)
            {
                string warningtext = Lang.GetString("AdvUserWarning", string.Empty, true);
                
                if (!string.IsNullOrEmpty(warningtext))
                {   
                    StartCoroutine(ShowAdvUserWarning(warningtext));
                }
            }
        }
    }
    
    public void OnCampSplittingChanged()
    {
        if (Settings.campSplitting != campSplittingCheckbox.isChecked)
        {
            Settings.campSplitting = campSplittingCheckbox.isChecked;
            SendSettingsChangedAC();

            Analytics.TrackEvent(Settings.campSplitting ? "CampSplittingOn" : "CampSplittingOff");
        }
    }

    /// <summary>
    /// Besides saving, this switches the game manager's video provider to match the new value.
    /// </summary>
    public void OnVideoAdsChanged()
    {
        if (Settings.fyberVideoAds != videoAdsCheckbox.isChecked)
        {
            Settings.fyberVideoAds = videoAdsCheckbox.isChecked;
            SendSettingsChangedAC();
            GameManager.instance.videoGacha.EnableVideos(videoAdsCheckbox.isChecked);

            Analytics.TrackEvent(Settings.fyberVideoAds ? "Video.VideoAdsSettingsOn" : "Video.VideoAdsSettingsOff");
        }
    }

    public void OnGlobalChatRoosterChanged()
    {
        if (Settings.hideGlobalChatRooster != hideGlobalChatRoosterCheckbox.isChecked )
        {
            Settings.hideGlobalChatRooster = hideGlobalChatRoosterCheckbox.isChecked;
            SendSettingsChangedAC();

            Analytics.TrackEvent(Settings.hideGlobalChatRooster ? "HideGlobalChatRoosterOn" : "HideGlobalChatRoosterOff");
        }
    }

    /// <summary>
    /// Unlike the other handlers, this one sends the analytics event before the settings are saved.
    /// </summary>
    public void OnEnergySaveChanged()
    {
        if (Settings.energySaving != energyCheckbox.isChecked )
        {
            Settings.energySaving = energyCheckbox.isChecked;

            Analytics.TrackEvent(Settings.energySaving ? "EnergySavingOn" : "EnergySavingOff");

            SendSettingsChangedAC();
        }
    }
    
    /// <summary>
    /// Waits 0.4 seconds of scaled game time before showing the dialog.
    /// </summary>
    IEnumerator ShowAdvUserWarning(string warningtext)
    {
        yield return new WaitForSeconds(0.4f);
        BasicDialog.Show(warningtext);  
    }

    /// <summary>
    /// Built once on first use and then cached, so later changes to the children of
    /// languageSelectors are not reflected.
    /// </summary>
    List<Transform> _sortedLanguageSelectors = null;
    List<Transform> sortedLanguageSelectors
    {
        get {
            if (_sortedLanguageSelectors == null)
            {
                _sortedLanguageSelectors = new List<Transform>();
                foreach (Transform t in languageSelectors)
                {
                    _sortedLanguageSelectors.Add(t);
                }
                // Orders buttons top to bottom, then left to right within a row; y values within 1
                // unit count as one row. Example: a at y 100 and b at y 50 give d = -50, so a
                // comes first. At y 100 and 100.5 with x 10 and 40, d = 10 - 40 = -30, so the left
                // button comes first.
                _sortedLanguageSelectors.Sort(
                    delegate (Transform a, Transform b) 
                    {
                        float d = b.localPosition.y - a.localPosition.y;
                        if (Math.Abs(d) < 1) 
                        {
                            d = a.localPosition.x - b.localPosition.x;
                        }
                        return Math.Sign(d); 
                    ; } );
            }
            return _sortedLanguageSelectors;
        }
    }

    /// <summary>
    /// Pairs locales, in LocaleInfos order, with buttons in sorted order. Each button gets the
    /// locale's display name and is renamed to the locale key, which SetOptions and
    /// GetCheckedLanguage later compare against. Surplus buttons are hidden, and surplus locales
    /// produce a warning.
    /// </summary>
    void PopulateOptions()
    {    
        if (langCheckbox != null)
        {
            langCheckbox.isChecked = Lang.addDebug;
        }

        if (languageSelectors != null)
        {
            var localeEnumerator = Lang.LocaleInfos.GetEnumerator();
            foreach (Transform t in sortedLanguageSelectors)
            {
                if (localeEnumerator.MoveNext())
                {
                    var localeInfo = localeEnumerator.Current;
                    CheckboxSymbol checkboxSymbol = t.GetComponent<CheckboxSymbol>();
                    checkboxSymbol.text.text = localeInfo.name;
                    checkboxSymbol.name = localeInfo.localeKey;
                }
                else
                {
                    t.gameObject.SetActive(false);
                }
            }

            // If MoveNext succeeds once more after the loop, at least one locale had no button.
            if (localeEnumerator.MoveNext())
            {
                Logger.WarnCh("UI", "Not enough language buttons to put every language on the settings screen!");
            }
        }
    }

    /// <summary>
    /// Checks exactly the button whose name equals the selected locale key and unchecks all the
    /// others.
    /// </summary>
    void SetOptions()
    {
        langCheckbox.isChecked = Lang.addDebug;

        foreach(Transform t in languageSelectors)
        {
            t.GetComponent<CheckboxSymbol>().checkbox.isChecked = (Lang.GetSelectedLocaleKey() == t.name);
        }
    }

    /// <summary>
    /// For each platform, the login button shows while the strategy is enabled and logged out, and
    /// the logout button while it is enabled and logged in. A null strategy hides both.
    /// </summary>
    private void SetupLoginButtons()
    {
        LoginStrategy googleLoginStrategy = GameManager.instance.googlePlayLogin;
        if (googlePlayLogin != null)
        {
            googlePlayLogin.gameObject.SetActive(googleLoginStrategy != null && googleLoginStrategy.isEnabled() && !googleLoginStrategy.isLoggedIn());
        }
        if (googlePlayLogout != null)
        {
            googlePlayLogout.gameObject.SetActive(googleLoginStrategy != null && googleLoginStrategy.isEnabled() && googleLoginStrategy.isLoggedIn());
        }
        LoginStrategy gameCenterLoginStrategy = GameManager.instance.gameCenterLogin;
        if (gameCenterLogin != null)
        {
            gameCenterLogin.gameObject.SetActive(gameCenterLoginStrategy != null && gameCenterLoginStrategy.isEnabled() && !gameCenterLoginStrategy.isLoggedIn());
        }
        if (gameCenterLogout != null)
        {
            gameCenterLogout.gameObject.SetActive(gameCenterLoginStrategy != null && gameCenterLoginStrategy.isEnabled() && gameCenterLoginStrategy.isLoggedIn());
        }
    }

    /// <summary>
    /// Returns the name of the first checked button in child order, which is a locale key, or null
    /// when no button is checked.
    /// </summary>
    string GetCheckedLanguage()
    {
        string selectedLanguage = null;

        foreach (Transform t in languageSelectors)
        {
            if (t.GetComponent<CheckboxSymbol>().checkbox.isChecked)
            {
                selectedLanguage = t.name;
                break;
            }
        }
        return selectedLanguage;
    }

    public void OnLanguageDebugChanged(bool status)
    {
        Lang.addDebug = status;
        Lang.SaveDebugFlag();
    }

    /// <summary>
    /// Uncheck events are ignored, so each selection is handled once, from the newly checked box.
    /// Nothing happens when the checked language equals the current one.
    /// </summary>
    public void OnLanguageSelected(bool status)
    {
        if (!status)
        {
            return;
        }

        string selectedLanguage = GetCheckedLanguage();
        Logger.DebugCh("lang", "selectedLanguage=" + selectedLanguage + " status=" + status);
        if (selectedLanguage != null && selectedLanguage != Lang.GetSelectedLocaleKey())
        {
            isSettingLanguage = true;

            Logger.InfoCh("lang", "Changing language from " + Lang.GetSelectedLocaleKey() + " to " + selectedLanguage + " this=" + this);

            TransitionManager transition = GameManager.instance.AppInitializer.TransitionManager;
            // A transition screen covers the game while the locale loads. On failure it is removed
            // again; on success the home world load replaces it.
            transition.ToBamboo();

            Lang.SetAndLoadLanguageByKey(selectedLanguage, delegate(bool success)
            {
                Logger.DebugCh("lang", "Changed language success=" + success + " this" + this);

                // Might happen we're done changing language, after the user closed the settings dialog.
                if (this)
                {
                    // On success, cached news is invalidated and the home world reloads instantly,
                    // and then the settings panel is shown again on top.
                    if (success)
                    {
                        // Refresh to get in new language
                        NewsFeedHandler.GetInstance().Invalidate();

                        GameManager.instance.GotoHomeWorld(
                            TransitionType.Instant,
                            () =>
                            {
                                Show(true);
                            });
                    }
                    else
                    {
                        Logger.WarnCh("lang", "Failed to change language to " + selectedLanguage);
                        transition.TransitionOut();
                        BasicDialog.Show(Lang.GetString("LanguageLoadError"));
                    }
                }

                // Cleared whether or not the dialog still exists, so Close works again.
                isSettingLanguage = false;
            });
        }
    }

    /// <summary>
    /// Reapplies the checked state of the language options from stored values, destroys the panel,
    /// then invokes onClose.
    /// </summary>
    public void OnOKClicked()
    {
        SetOptions();
        Destroy(gameObject);

        if (onClose != null)
        {
            onClose.Invoke();
        }
    }

    /// <summary>
    /// Ignored while a language change is in progress.
    /// </summary>
    public void Close()
    {
        if (!isSettingLanguage)
        {
            OnOKClicked();
        }
    }

    /// <summary>
    /// A successful prompted login sends the game back to the login flow; a failed one does
    /// nothing.
    /// </summary>
    public void OnGooglePlayLoginClicked()
    {
        GameManager.instance.googlePlayLogin.StartPromptedLogin(() =>
        {
            GameManager.instance.GotoLogin();
            Logger.InfoCh("Login", "User clicked google play login - succeeded");
        },
        () => {
            // User failed to login
        });
    }

    /// <summary>
    /// After logout, only the button visibility is refreshed.
    /// </summary>
    public void OnGooglePlayLogoutClicked()
    {
        GameManager.instance.googlePlayLogin.Logout(() => {
            Logger.InfoCh("Login", "User clicked google play logout - succeeded");
            SetupLoginButtons();
        });
    }

    public void OnGameCenterLoginClicked()
    {
        GameManager.instance.gameCenterLogin.StartPromptedLogin(() =>
        {
            GameManager.instance.GotoLogin();
            Logger.InfoCh("Login", "User clicked game center login - succeeded");
        },
        () => {
            // User failed to login
        });
    }

    public void OnGameCenterLogoutClicked()
    {
        GameManager.instance.gameCenterLogin.Logout(() => {
            Logger.InfoCh("Login", "User clicked game center logout - succeeded");
            SetupLoginButtons();
        });
    }

    public void OnRestorePurchasesClicked()
    {
        PurchaseUtil.GetInstance().RestorePurchases();
    }

    /// <summary>
    /// With showontop the panel is added now; otherwise it is queued on the root. Both overloads
    /// load the same prefab and return its SettingsDialog component.
    /// </summary>
    public static SettingsDialog Show(bool showontop = true)
    {
        var dialogPrefabPath = "UI/settingsPanel";

        var panel = showontop ? RootUI.AddPanelToTopOfRoot(dialogPrefabPath) :
                                       RootUI.QueuePanelOnRoot(dialogPrefabPath);
        var result = panel.gameObject.GetComponent<SettingsDialog>();
        return result;
    }

    /// <summary>
    /// The tab switch is skipped when the panel has no TabPanel.
    /// </summary>
    public static SettingsDialog Show(bool showontop, string tabName)
    {
        string dialogPrefabPath = "UI/settingsPanel";
        var panel = showontop ? RootUI.AddPanelToTopOfRoot(dialogPrefabPath) :
                                       RootUI.QueuePanelOnRoot(dialogPrefabPath);
        var settingsDialog = panel.gameObject.GetComponent<SettingsDialog>();
        var tab = panel.GetComponent<TabPanel>();

        if (tab != null)
        {
            tab.GoToTabByName(tabName);
        }

        return settingsDialog;
    }

    /// <summary>
    /// Uses the same PremiumSupport test as OnContactClicked, so the label and the action always
    /// agree.
    /// </summary>
    void SettingsContactLabel()
    {
        if (contactButton != null)
        {
            string contactLabelLocKey = this.PremiumSupport() ? "ContactSupport" : "basicSupport";
            contactButton.ButtonText = Lang.GetString(contactLabelLocKey);
        }
    }

    public void OnForumClicked()
    {
        Application.OpenURL(Lang.GetString("forumFeedbackLink"));
    }

    public void OnFAQClicked()
    {
        Application.OpenURL(Lang.GetString("faqLink"));
    }

    public void OnContactClicked()
    {
        if (PremiumSupport() == true)
        {
            FeedbackScreen.Show();
        }
        else
        {
            Application.OpenURL(Lang.GetString("basicSupportLink"));
        }
    }

    /// <summary>
    /// Without the BasicSupport feature, every player gets premium support. With it, only profiles
    /// with the lottery flag or younger than 8 days by server time qualify. Example: a profile
    /// created 7.9 days ago gives TotalDays 7.9 and is premium; one created 8.0 days ago is not.
    /// </summary>
    bool PremiumSupport()
    {
        bool premium = false;

        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.BasicSupport))
        {
            var profile = GameManager.instance.profile;
            var playerAge = ServerTime.GetInstance().GetCurrentTime() - profile.GetCreationTime();

            premium = profile.lottery || playerAge.TotalDays < 8;
        }
        else
        {
            premium = true; // full support
        }

        return premium;
    }
}
