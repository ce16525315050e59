using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

/*
	This is the base class for all notifications that provide only a message when created
*/
public abstract class BaseMessageNotificationItem : InGameNotification
{
	protected BaseMessageNotificationItem ()
	{
    }

    // 
    // List for claimed notifications, 
    // used to ensure that we don't issue the process command twice
    // before it is removed from the from. 
    // 
    private static HashSet<string> claimed;
    public static void ClearClaimedNotificationList ()
    {
        claimed = new HashSet<string>();
    }

    /*
		Provide the claim feature, issuing the process command only once per item
	*/
    public void StartClaim()
    {

        if (claimed == null)
        {
            claimed = new HashSet<string>();
        }

        if (!claimed.Contains(this.getSequencedTimestamp()))
        {
            var command = new ProcessQueuedNotificationCommand(this);
            command.execute();
            claimed.Add(this.getSequencedTimestamp());
        }
	}
	
	// Subclasses can override to provide the relevant data for the interface
	public virtual string GetRewardName()
	{
		return String.Empty;
	}
	
	public virtual string GetRewardDesc()
	{
		return String.Empty;
	}
	
	public virtual string GetRewardSubHeading()
	{
		return String.Empty;
	}

	public virtual void PopulateImage (global::UIImageWithPathSymbol image)
	{
	}

	public virtual ResourceOverflowWarning GetOverflowWarning ()
	{
		return null;
	}

	/*
		Process the audit after the item has claimed and taken effect
	*/
	public override void processLocally (ProcessQueuedNotificationAuditChange audit)
	{
	}
}
