/*
 * Watches input to detect idle users and runs three timers from it: an inactivity deadline that
 * reports the user inactive to the GameManager, a bot-check deadline that opens a continue prompt,
 * and registered per-id actions that fire after a set number of idle seconds. Update polls input
 * every frame to refresh the deadlines, but checks them only while CanGoInactive is true.
 * Application pause and resume feed into the same inactivity path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class InactivityAction
{
    private string id;
    private Action action;
    private float time;
    private InactivityCondition condition;
    private float timer;

    public InactivityAction(string i, float t, Action a, InactivityCondition c)
    {
        id = i;
        time = t;
        action = a;
        condition = c;
        time = t;
    }

    public void Update(float timeDelta, bool hadActivity)
    {
        if (hadActivity)
        {
            timer = 0;
            return;
        }

        if (action != null)
        {
            timer += timeDelta;
            // The timer restarts after firing or when the condition declines, so with time 30 the
            // action runs at 30, 60 and 90 idle seconds until activity resets it; a null action
            // never accumulates time.
            if (timer >= time)
            {
                if (condition == null || condition())
                {
                    action();
                }

                timer = 0;
            } 
        }
    }

    public string GetId() { return id;}
}

public class InactivityDetectionComponent : MonoBehaviour
{
    public static InactivityDetectionComponent Current;
    public static bool CanGoInactive = true;

    private DateTime inactiveTime;
    private int inactiveTimerSeconds;
    private bool alreadyInactive;
    private bool paused;

    private DateTime pausedTime;

    private int majorInactivityTimeSeconds;

    private DateTime botTestTime;
    private bool promptIsOpen;
    private bool invertCheck;
    
    private List<InactivityAction> actions;
    private bool hadActivityThisFrame;

	/// <summary>
	/// Both deadlines start as default DateTime values, which lie in the past, so they are set from
	/// now here; otherwise the first Update would report inactivity and open the bot prompt at
	/// once.
	/// </summary>
	void Start()
	{
	    Current = this; 
		inactiveTimerSeconds = GameManager.instance.gameConfig.globalSettings.userInactivityReloadSecs;
		majorInactivityTimeSeconds = GameManager.instance.gameConfig.globalSettings.botDetectMinutes*60;

		// initialize values
		OnActivity();
		OnMajorActivity();
	}

	void Update()
	{
	    // Only the primary mouse button or a key counts as activity, and it refreshes the deadline
	    // even while CanGoInactive is false.
	    if (Input.GetMouseButton(0) || Input.anyKey)
		{
			OnActivity();
		}

        if (CanGoInactive)
		{
			if (HadMajorActivity())
			{
				OnMajorActivity();
			}

			if (IsNowInactive())
			{
				OnInActivity();
			}
			
			if (DetectedBot())
			{
                DoBotCheck();
            }
            
            UpdateActions();
        }

        // Cleared last, so actions see the flag only in the frame in which the activity occurred.
        hadActivityThisFrame = false;
    }

    public void AddInactivityAction(string id, float time, Action action, InactivityCondition condition)
    {
        InactivityAction actionObject = new InactivityAction(id,  time, action, condition);
        if (actions == null) actions = new List<InactivityAction>();
        actions.Add(actionObject);
    }

    public void RemoveInactivityAction(string id)
    {
        if (actions != null)
        {
            // Matches are collected first because removing from the list while iterating over it
            // would throw; every action with the id is removed.
            List<InactivityAction> toRemove = new List<InactivityAction>();
            foreach (InactivityAction a in actions)
            {
                if (a.GetId() == id)
                {
                    toRemove.Add(a);
                }
            }

            foreach (InactivityAction r in toRemove)
            {
                actions.Remove(r);
            }
        }
    }

    private void UpdateActions()
    {
        if (actions != null)
        {
            // An action whose callback adds or removes actions changes this list mid-iteration,
            // which throws.
            foreach (InactivityAction action in actions)
            {
                action.Update(Time.deltaTime, hadActivityThisFrame);
            }
        }
    }

    private void DoBotCheck()
    {
        promptIsOpen = true;
        invertCheck = NonBattleRandomGenerator.GetInstance().Range(0, 10) >= 5;

        // The two answer labels swap places at random, so the same button gives different answers
        // from one prompt to the next.
        if (invertCheck)
        {
			BasicDialog.Show(Lang.GetString("InactiveWantToContinue"), Lang.GetString("InactiveWantToContinueNo"), Lang.GetString("InactiveWantToContinueYes"), DialogClosed);
        }
        else
        {
			BasicDialog.Show(Lang.GetString("InactiveWantToContinue"), Lang.GetString("InactiveWantToContinueYes"), Lang.GetString("InactiveWantToContinueNo"), DialogClosed);
        }
    }

    private void DialogClosed(bool clickedok)
    {
        promptIsOpen = false;
		OnMajorActivity();

        // With invertCheck false, clicking ok keeps the session; with it true, clicking ok reports
        // the user inactive. Either way the bot deadline has already restarted above.
        if (clickedok == invertCheck)
        {
            GameManager.instance.OnUserInactive(false);
        }
    }

    private bool DetectedBot()
    {
        return !promptIsOpen && botTestTime.CompareTo(DateTime.UtcNow) < 0;
    }

    private bool HadMajorActivity()
    {
        // The flag is consumed here, so each major activity set elsewhere resets the bot deadline
        // once.
        if (GameManager.instance.majorActivity)
        {
            GameManager.instance.majorActivity = false;
            return true;
        }

        return false;
    }

    private bool IsNowInactive()
    {
	    return !alreadyInactive && inactiveTime.CompareTo(DateTime.UtcNow) < 0;
	}

    private void OnActivity()
    {
		alreadyInactive = false;
	    inactiveTime = DateTime.UtcNow.AddSeconds(inactiveTimerSeconds);

        hadActivityThisFrame = true;
	}


	private void OnMajorActivity()
	{
		botTestTime = DateTime.UtcNow.AddSeconds(majorInactivityTimeSeconds);
	} 


    public void OnApplicationPause(bool pauseStatus)
	{
		DateTime now = DateTime.UtcNow;

        Logger.LogCh("UI", "OnApplicationPause: " + pauseStatus);

		if (pauseStatus)
		{
		    // Pausing app

            //save time so we can compare and see when we come back
            pausedTime = now;

		    GameManager.instance.OnUserPaused();
        } 
        else
        {
            // Resuming app

            if (now.CompareTo(pausedTime) < 0)
            {
                Logger.LogCh("UI", "User went back in time since pause. Restarting.");
                // A clock earlier than the pause time leaves the elapsed time unknown, so the user
                // is treated as inactive.
                OnInActivity();
            }
            else if (IsNowInactive())
            {
				OnInActivity();
            }
            else
            {
                OnActivity();
                GameManager.instance.OnUserResumed();
            }
        }
		// paused is updated only after handling, so on resume OnInActivity still sees true,
		// re-arms the deadline through OnActivity and reports a paused inactivity.
		paused = pauseStatus;
	}

	private void OnInActivity()
	{
		// Keeps one idle period from being reported twice; OnActivity clears alreadyInactive.
		if (alreadyInactive)
		{
			return;
		}
		alreadyInactive = true;
		Logger.InfoCh("comms", "User inactive for at least", inactiveTimerSeconds, "seconds. Was application paused: " + paused);

        // in this case the pause event fires twice.
        if (paused)
        {
            OnActivity();
        }

	    GameManager.instance.OnUserInactive(paused);
    }
}
