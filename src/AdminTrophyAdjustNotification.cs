/*
 * Applies an admin change to the player's honour. PopulateFromTO takes the trophies count, and
 * Process is inherited from InGameNotification, so the queued-notification command runs as soon as
 * the notification arrives. processLocally adds the amount to Profile.honour. The dialog is always
 * queued but only reports the change.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

/// <summary>
/// Honour is the old name for honor, but some code still uses it.
/// The server calls it trophies.
/// </summary>
public class AdminTrophyAdjustNotification : InGameNotification, QueuedNotification
{
    public int amount;

    public AdminTrophyAdjustNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new AdminTrophyAdjustNotification().PopulateFromTO(to);
    }

    public override void ShowCanvasDialog()
    {
        // Reuses the admin top-up text key with the honor label appended, e.g. 25 becomes "25 "
        // followed by that label.
        string amountString = amount.ToString() + " " + GameConfig.GetHonorText();       

        string message = Lang.GetString("AdminTopupReceived", new Dictionary<String, String>(){
				{"topup", amountString},
			}, "Received " + amountString + " from admin");

        BasicDialog.Show(message);
    }

    public override bool ShouldQueueForCanvasDialog(bool isHistoric)
    {
        return true;
    }

    public AdminTrophyAdjustNotification PopulateFromTO(NotificationTO to)
    {
        amount = to.adminTrophyAdjustNotification.trophies;
        return this;
    }

    public override AuditChangeType getAuditChangeType()
    {
        // Replaces the default AutoRewardRetrieved type so the audit records this as an honour
        // change.
        return AuditChangeType.ForeignHonourChange;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
        Profile.honour += this.amount;
    }
}
