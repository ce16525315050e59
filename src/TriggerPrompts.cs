/*
 * Shows one trigger prompt at a time, tracks its id, and owns a backdrop that can outlive the
 * prompt. ShowPrompt first drains the current prompt through its closing callbacks, which may show
 * or clear other prompts in turn. It then either reuses the last drained prompt when it has the
 * same type or creates a new one. SetupActivePrompt fires analytics, music, sound, highlight and
 * backdrop. Update must run every frame so that a backdrop whose close was scheduled by
 * onPreClosePrompt is closed once the delay runs out.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class TriggerPrompts
{
    private const float backdropCloseDelaySecs = 0.5f;

    private string activePromptId;
    private BasicPrompt activePrompt;
    private PromptBackdrop activeBackdrop;
    /// <summary>
    /// Seconds left before the active backdrop closes; -1 means no close is pending.
    /// </summary>
    private float removeBackdropDelay = -1;
    private TriggerHighlights highlights;

    /// <summary>
    /// Set only by RemoveAllActivePrompt; ShowPrompt resets it and checks it afterwards to see
    /// whether a closing callback asked for every prompt to go away.
    /// </summary>
    private bool showPromptInterrupt = false;
    public TriggerPrompts(TriggerHighlights highlights)
    {
        this.highlights = highlights;
    }

    public void RunMacrosForPrompt(string promptid)
    {
        PromptTemplate prompt = GameManager.instance.gameConfig.GetPromptById(promptid);
        if (prompt != null)
        {
            GameManager.instance.Triggers.RunMacro(prompt.macro);
        }
    }

    public void ShowPrompt(string promptid, Action onClose)
    {
        // An empty id closes the current prompt and runs onClose at once, so callers' close logic
        // still runs.
        showPromptInterrupt = false;
        if (string.IsNullOrEmpty(promptid))
        {
            RemoveActivePrompt();
            if (onClose != null)
            {
                onClose();
            }
            return;
        }

        if (activePromptId == promptid && activePrompt != null)
        {
            Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "ShowPrompt: " + promptid + " but already exists...");
            return;
        }

        Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "ShowPrompt: " + promptid);
        PromptTemplate prompt = GameManager.instance.gameConfig.GetPromptById(promptid);
        if (prompt == null)
        {
            Logger.Error(ErrorCode.CMS_ERROR, "Couldn't find prompt " + promptid);
            return;
        }

        // Clear existing prompts first. We need to collect them first since the OnCloses
        // will try to remove from activePrompts
        List<BasicPrompt> promptsToClose = new List<BasicPrompt>();
        // A closing callback may make another prompt active, so the loop repeats until none is
        // left, collecting each one in order.
        while (activePrompt)
        {
            promptsToClose.Add(activePrompt);
            BasicPrompt promptToProcessClose = activePrompt;
            activePrompt = null;
            promptToProcessClose.ProcessClosingCallbacks();
        }
        // The flag can only have become true if a callback called RemoveAllActivePrompt during the
        // loop; in that case nothing new is shown.
        if (showPromptInterrupt)
        {
            promptsToClose.ForEach(p => p.Close());
            return;
        }

        // handling of weird case where buffered opening messages are similar, shouldn't be shown twice.
        // e.g. preparattacksecond_navbutton, preparattackfirst_inbattle
        BasicPrompt newPrompt = promptsToClose.Count > 0 ? promptsToClose[promptsToClose.Count - 1] : null;
        // The most recently collected prompt is kept and refilled rather than destroyed and
        // recreated, as long as it is still open and has the same type.
        if (newPrompt != null && !newPrompt.IsClosingOrClosed() && newPrompt.IsSameType(prompt))
        {
            promptsToClose.Remove(newPrompt);
            Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL,
                promptid + " is same type as previous prompt " + newPrompt.template.id + ". queued to close " +
                promptsToClose.Count + " prompts.");
            promptsToClose.ForEach(p => p.Close());
            activePrompt = newPrompt;
            // Setup must run first, because it reads activePrompt to attach the close handlers and
            // it sets activePromptId.
            SetupActivePrompt(prompt, onClose);
            activePrompt.PopulateFromTemplate(prompt);
        }
        else
        {
            promptsToClose.ForEach(p => p.Close());
            activePrompt = BasicPrompt.CreateForTemplate(prompt);
            SetupActivePrompt(prompt, onClose);
        }
    }

    private void SetupActivePrompt(PromptTemplate prompt, Action onClose)
    {
        activePromptId = prompt.id;

        Analytics.TrackEvent("Prompt", new Dictionary<string, object>
        {
            {"item_id", activePromptId}
        });

        // The prompt's own analytics event is tagged with the current A/B group from the triggers
        // manager.
        if (!string.IsNullOrEmpty(prompt.@event))
        {
            int abGroup = GameManager.instance.Triggers.GetAbGroup();

            Analytics.TrackEvent(prompt.@event, new Dictionary<string, object> {{"group", abGroup}});
        }

        if (!String.IsNullOrEmpty(prompt.music))
        {
            SoundEngine.StartMusic(prompt.music);
        }
        if (!String.IsNullOrEmpty(prompt.sound))
        {
            SoundEngine.PostEvent(prompt.sound);
        }

        if (!string.IsNullOrEmpty(prompt.highlight))
        {
            highlights.Run(prompt.highlight);
        }

        // The pre-close hook schedules removal of the backdrop, and onClose is the caller's
        // handler.
        activePrompt.onPreClose = onPreClosePrompt;
        activePrompt.onClose = onClose;

        // Low-performance devices never get a backdrop.
        if (!PandaDevice.IsLowPerformance)
        {
            SetBackdrop(prompt);
        }
    }

    public void RemoveActivePrompt()
    {
        if (activePrompt)
        {
            Logger.LogCh(TriggersManager.TRIGGERS_LOG_CHANNEL, "RemoveActivePrompt: " + activePromptId);
            BasicPrompt promptToClose = activePrompt;
            // The field is cleared before Close so that anything Close sets off sees no active
            // prompt.
            activePrompt = null;
            promptToClose.Close();
        }
    }

    public void Update()
    {
        if (removeBackdropDelay > 0)
        {
            // With the default 0.5 s at 60 frames per second, the backdrop closes after about 30
            // frames.
            removeBackdropDelay -= Time.deltaTime;
            if (removeBackdropDelay <= 0)
            {
                removeBackdropDelay = -1;
                if (activeBackdrop)
                {
                    activeBackdrop.Close();
                    activeBackdrop = null;
                }
            }
        }
    }

    public void PlayBackdropAnimation(string name)
    {
        if (activeBackdrop)
        {
            activeBackdrop.PlayAnimation(name);
        }
    }

    private void onPreClosePrompt()
    {
        SetBackdrop(null);
    }

    private void SetBackdrop(PromptTemplate prompt)
    {
        // A backdrop of the same type is kept, and any pending close is cancelled, so back-to-back
        // prompts share one backdrop.
        if (activeBackdrop && activeBackdrop.IsSameType(prompt))
        {
            removeBackdropDelay = -1;
            return;
        }
        else
        {
            // By default the close is scheduled; it is cancelled below only if a replacement
            // backdrop was actually created. With a null prompt (pre-close), the current backdrop
            // closes after the delay.
            removeBackdropDelay = backdropCloseDelaySecs;

            if (prompt != null)
            {
                PromptBackdrop newBackdrop = PromptBackdrop.CreateForTemplate(prompt);
                if (newBackdrop)
                {
                    if (activeBackdrop)
                    {
                        // The old backdrop closes at once because the new one replaces it.
                        activeBackdrop.Close();
                    }

                    activeBackdrop = newBackdrop;
                    removeBackdropDelay = -1;
                }
            }
        }
    }

    public void RemoveAllActivePrompt()
    {
        // Closing can set off a new active prompt, so the loop repeats until the field stays null.
        while (activePrompt != null)
        {
            RemoveActivePrompt();
        }

        showPromptInterrupt = true;
    }
}
