/*
 * Picks which onboarding trigger should run from the config's triggers and shows its prompt
 * through TriggerPrompts. Init must be called first, because Reset inside it creates Prompts and
 * the highlights that Update and the other methods use. A navigation context change calls
 * ProcessTriggers. That method takes the first ordered trigger whose conditions all pass and
 * queues it. Update counts the queue delay down and then runs the trigger. Running a trigger
 * records it as activeTrigger, sets highlights and shows its prompt. The trigger's macro and flags
 * are applied only when that prompt closes.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class TriggersManager
{
    public const string TRIGGERS_LOG_CHANNEL = "trigger";
    public TriggerPrompts Prompts { get; private set; }
    /// <summary>
    /// The conditions are shared by all instances, and a trigger passes only if every one of them
    /// accepts it.
    /// </summary>
    private static List<Condition> _conditions = new List<Condition>
    {
       new ContextCondition(),
       new BattleNodeCondition(),
       new FlagCondition(),
       new BuildingLevelCondition(),
       new MacroCondition()
    };
    private TriggerMacros macros;
    private TriggerHighlights highlights;
    private Navigation navigation;
    private TriggerTemplate activeTrigger;
    /// <summary>
    /// Only one trigger can wait at a time; queuing another replaces both the id and the callback,
    /// and the earlier callback is then never called.
    /// </summary>
    private string queuedTrigger;
    private Action queuedCallback;
    private float queueTimeLeft;
    
    public TriggersManager()
    {
    }

    public void Init(Navigation navigation)
    {
        this.navigation = navigation;
        macros = new TriggerMacros();
        navigation.OnContextChanged += NavigationOnContextChanged;
        Reset();
    }

    public void Update()
    {
        // Prompts is null until Init has run, so Update must not be called before it.
        Prompts.Update();

        if (!string.IsNullOrEmpty(queuedTrigger))
        {
            queueTimeLeft -= Time.deltaTime;
            if (queueTimeLeft <= 0)
            {
                // The queue is copied and cleared before running, so that RunTrigger can queue a
                // new trigger without the new one being wiped afterwards.
                string queued = queuedTrigger;
                Action callback = queuedCallback;
                queuedTrigger = null;
                queuedCallback = null;
                RunTrigger(queued, callback);
            }
        }
    }

    public void Reset()
    {
        ClearQueuedTrigger();

        highlights = new TriggerHighlights();
        Prompts = new TriggerPrompts(highlights);
    }

    public bool HasActiveOrQueuedTrigger()
    {
        // An empty queued id still counts here, because the check is against null only.
        return queuedTrigger != null || activeTrigger != null;
    }

    private void NavigationOnContextChanged()
    {
        Logger.LogCh(TRIGGERS_LOG_CHANNEL,
            "OnContextChanged " + navigation.Context + "  " + navigation.ContextValue);
        ProcessTriggers();
    }

    public void OnboardingFlagAdded(string newflag)
    {
        Logger.LogCh(TRIGGERS_LOG_CHANNEL,"OnboardingFlagAdded " + newflag);
        highlights.OnboardingFlagAdded(newflag);
    }
    
    public bool IsEnabled()
    {
        // The preference stores "disabled", so its default of 0 means triggers are enabled.
        return PlayerPrefs.GetInt("pref.triggersDisabled", 0) == 0;
    }

    public void SetEnabled(bool enabled)
    {
        PlayerPrefs.SetInt("pref.triggersDisabled", enabled ? 0 : 1);
    }

    public void ProcessTriggers()
    {
        GameConfig config = GameManager.instance.gameConfig;
        UserProfile profile = GameManager.instance.profile;
        if (config.triggers == null || !IsEnabled() || profile == null)
        {
            return;
        }

        TriggerTemplate topTrigger = null;
        // The list comes already filtered and ordered for the A/B group, so the first match has
        // the highest priority.
        List<TriggerTemplate> orderedTriggers = config.GetFilterOrderedTriggers(GetAbGroup());
        int count = orderedTriggers.Count;
        for (int i = 0; i < count; ++i)
        {
            TriggerTemplate curTrigger = orderedTriggers[i];
            if (AreTriggerConditionsMet(curTrigger))
            {
                topTrigger = curTrigger;
                break;
            }
        }

        // Triggers are compared by reference. If the best match is already active, nothing
        // happens. If nothing matched while a trigger was active, the trigger state and highlights
        // are cleared.
        if (topTrigger != activeTrigger)
        {
            if (topTrigger != null)
            {
                QueueTrigger(topTrigger.id);
            }
            else
            {
                Logger.DebugCh(TRIGGERS_LOG_CHANNEL, "ProcessTriggers: Nothing matched. activeTrigger= " + (activeTrigger != null ? activeTrigger.id : null));
                // A positive global setting also closes the prompt when no trigger matches.
                if (GameManager.instance.gameConfig.globalSettings.emptyToggleClearsPrompt > 0)
                {
                    RemoveActivePrompt();
                }
                ClearQueuedTrigger();
                highlights.Run(null);
            }
        }
    }

    public bool AreTriggerConditionsMet(string triggerId)
    {
        TriggerTemplate template = FindTrigger(triggerId);
        if (template == null)
        {
            Logger.DebugCh(TRIGGERS_LOG_CHANNEL, "Trigger null");
            return false;
        }

        return AreTriggerConditionsMet(template);
    }
    
    public bool AreTriggerConditionsMet(TriggerTemplate trigger)
    {
        UserProfile profile = GameManager.instance.profile;
        int count = _conditions.Count;
        for (int i = 0; i < count; ++i)
        {
            Condition condition = _conditions[i];
            // The check stops at the first failing condition, so later conditions are not
            // evaluated.
            if (!condition.IsConditionMet(trigger, profile))
            {
                return false;
            }
        }

        return true;
    }

    public int GetAbGroup()
    {
        UserProfile profile = GameManager.instance.profile;
        // Without a profile, the A/B group falls back to the global setting.
        return (profile != null) ? profile.tutorialABGroup : GameManager.instance.gameConfig.globalSettings.abGroup;
    }

    public void ClearQueuedTrigger()
    {
        queuedTrigger = null;
        queuedCallback = null;
        // This also forgets the active trigger, so the next ProcessTriggers treats any match as
        // new.
        activeTrigger = null;
    }

    public void QueueTrigger(string triggerid, Action callback = null)
    {
        TriggerTemplate template = FindTrigger(triggerid);
        QueueTriggerFromTemplate(triggerid, template, callback);
    }

    private void QueueTriggerFromTemplate(string triggerid, TriggerTemplate template, Action callback = null)
    {
        if (template != null)
        {
            // Trigger ids containing "intro" skip the 0.3 s queue delay and run at once.
            if (template.id.Contains("intro"))
            {
                RunTrigger(triggerid, callback);
            }
            else
            {
                Logger.InfoCh(TRIGGERS_LOG_CHANNEL, "QueueTrigger: " + triggerid);
                queueTimeLeft = 0.3f;
                queuedTrigger = triggerid;
                queuedCallback = callback;
            }
        }
        else
        {
            // An id with no trigger is tried as a prompt id and shown immediately; an id matching
            // neither is ignored.
            PromptTemplate promptTemplate = GameManager.instance.gameConfig.GetPromptById(triggerid);
            if (promptTemplate != null)
            {
                Logger.InfoCh(TRIGGERS_LOG_CHANNEL, "QueueTrigger showing prompt: " + triggerid);
                ShowPrompt(triggerid, callback);
            }
        }
    }

    private void RunTrigger(string triggerid, Action callback = null)
    {
        TriggerTemplate template = FindTrigger(triggerid);
        RunTriggerFromTemplate(triggerid, template, callback);
    }

    private void RunTriggerFromTemplate(string triggerid, TriggerTemplate template, Action callback = null)
    {
        if (template != null)
        {
            RunTrigger(template);
            if (callback != null)
            {
                // The callback runs right after the prompt is shown, not when it closes.
                callback();
            }
        }
        else
        {
            PromptTemplate promptTemplate = GameManager.instance.gameConfig.GetPromptById(triggerid);
            if (promptTemplate != null)
            {
                Logger.InfoCh(TRIGGERS_LOG_CHANNEL, "RunTrigger showing prompt: " + triggerid);
                ShowPrompt(triggerid, callback);
            }
            else
            {
                Logger.InfoCh(TRIGGERS_LOG_CHANNEL,  "Trigger not found: " + triggerid);
            }
        }
    }

    private TriggerTemplate FindTrigger(string triggerid)
    {
        GameConfig gameConfig = GameManager.instance.gameConfig;
        return gameConfig.FindTrigger(triggerid, GetAbGroup());
    }

    public void RunTrigger(TriggerTemplate triggerTemplate)
    {
        Logger.InfoCh(TRIGGERS_LOG_CHANNEL, "Triggered: " + triggerTemplate.id);
        activeTrigger = triggerTemplate;

        if (!string.IsNullOrEmpty(triggerTemplate.@event))
        {
            Analytics.TrackEvent(triggerTemplate.@event, new Dictionary<string, object>
            {
                {"group", GetAbGroup()}
            });
        }

        highlights.Run(triggerTemplate.highlight);
        // The macro and flags wait for the prompt to close; with an empty showprompt, ShowPrompt
        // calls this handler immediately.
        ShowPrompt(triggerTemplate.showprompt, () =>
        {
            if (!string.IsNullOrEmpty(triggerTemplate.macro))
            {
                macros.Run(triggerTemplate.macro);
            }
            SetFlagsForTemplateIfExists(triggerTemplate);
        });
    }

    private void SetFlagsForTemplateIfExists(TriggerTemplate template)
    {
        if (!string.IsNullOrEmpty(template.setflags))
        {
            // setflags is a comma-separated list, so each entry becomes one onboarding flag.
            GameManager.instance.profile.AddOnboardingFlags(StringUtils.SplitByComma(template.setflags));
        }
    }
    
    public void ShowPrompt(string promptid, Action onClose = null)
    {
        Prompts.ShowPrompt(promptid, onClose);
    }
    
    public void RunMacrosForPrompt(string promptid)
    {
        Prompts.RunMacrosForPrompt(promptid);
    }
    
    public void RunMacrosFromRandomPrompt(string promptids)
    {
        string[] promptidsArray = StringUtils.SplitByComma(promptids);
        // One entry is chosen with the non-battle random generator, and its index is drawn over
        // the full length of the split list.
        int idx = NonBattleRandomGenerator.GetInstance().Range(0, promptidsArray.Length);
        string toRun = promptidsArray[idx];

        RunMacrosForPrompt(toRun);
    }

    public void ShowRandomPrompt(string promptids, Action callback)
    {
        string[] promptidsArray = StringUtils.SplitByComma(promptids);
        int idx = NonBattleRandomGenerator.GetInstance().Range(0, promptidsArray.Length);
        string toRun = promptidsArray[idx];
    
        ShowPrompt(toRun, callback);
    }

    public void RemoveActivePrompt()
    {
        Prompts.RemoveActivePrompt();
    }
    
    public bool IsButtonKeyFlagged(string buttonKey)
    {
        // When triggers are disabled, every key counts as flagged.
        return !IsEnabled() || highlights.IsButtonKeyFlagged(buttonKey);
    }

    public void RegisterHighlightKey(GameObject gameObject, string key)
    {
        // Registration is skipped while triggers are disabled, but deregistration always goes
        // through.
        if (IsEnabled())
        {
            highlights.RegisterHighlightKey(gameObject, key);
        }
    }

    public void DeRegisterHighlightKey(GameObject gameObject)
    {
        highlights.DeRegisterHighlightKey(gameObject);
    }

    public bool IsButtonKeyHighlighted(string buttonKey)
    {
        return CurrentHighlightKey == buttonKey;
    }

    public string CurrentHighlightKey
    {
        get { return highlights.HighlightKey; }
    }

    public void RunHighlight(string highlight)
    {
        highlights.Run(highlight);
    }
    
    public void RunMacro(string macro)
    {
        macros.Run(macro);
    }

    public void RunMacro(IEnumerable<string[]> macro)
    {
        macros.Run(macro);
    }

    public void RunMacroFromDeepLink(string macro)
    {
        macros.RunFromDeepLink(macro);
    }

    public void SkipTutorial()
    {
        // A fixed list of onboarding flags is added to the profile in a single call.
        GameManager.instance.profile.AddOnboardingFlags(StringUtils.SplitByComma("1,101,102,103,104,111,112,113,114,115,116,120,121,80,81,82,90,107,105,106"));
    }

    public void CloseQueuedPrompts()
    {
        Prompts.RemoveAllActivePrompt();
    }

}
