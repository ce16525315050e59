/*
 * Shows an active clan war. It displays a warning when the profile is not eligible for the war,
 * rebuilds a scores element in the placeholder, and refreshes a countdown every frame. SetClanWar
 * must run before Update reads war.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class ClanWarActiveTabDetail : MonoBehaviour {

	public UILabel timeRemainingLabel;
    public UILabel JoinedTooLateLabel;
    
    public GameObject progressPlaceholder;
    private ClanWar war;

	void Start () 
	{

	}

    public void SetClanWar(ClanWar war)
    {
        this.war = war;

        if (!GameManager.instance.profile.IsInEligibleClanWar)
        {
            JoinedTooLateLabel.gameObject.SetActive(true);
            JoinedTooLateLabel.text = Lang.GetString("JoinedClanAfterWarStartedWarning", JoinedTooLateLabel.text);
            
        }
        else
        {
            JoinedTooLateLabel.gameObject.SetActive(false);
        }
        // Old children are cleared first, so repeated calls leave only one scores element.
        UIUtils.RemoveAllChildren(progressPlaceholder);
        ClanWarScoresElement.AddToParent(progressPlaceholder, war);
    }

    void Update () 
    {
        TimeSpan diffTime = war.GetRemianingTimeSpan();

	    // Once the remaining time is negative, the label switches to the completion text; exactly
	    // zero still shows the countdown.
	    if(diffTime.CompareTo(TimeSpan.Zero) < 0)
	    {
            timeRemainingLabel.text = Lang.GetString("ClanWarActiveTabComplete");
	        return;
	    }
	    timeRemainingLabel.text = Lang.GetString("ClanWarActiveTabTimeRemaining", new Dictionary<string, string>{
	        {"time", DateUtils.CreateFriendlyTimeSpanString(diffTime)}
	    });
	}
}
