/*
 * Grants an admin-set number of skill points. PopulateFromTO copies the amount from the transfer
 * object, and Process does nothing on arrival. The queued dialog's OK button calls
 * InGameNotification.Process, which runs the queued-notification command. processLocally adds the
 * amount to the available skill points.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class AdminSkillPointNotification : InGameNotification, QueuedNotification
{    
    /// <summary>
    /// Copied as sent by PopulateFromTO; nothing here checks its sign or size.
    /// </summary>
    private int amount;

    public AdminSkillPointNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new AdminSkillPointNotification().PopulateFromTO(to);
    }

    public override bool Process(bool isHistoric)
    {
        return true;
    }

    public override void ShowCanvasDialog()
    {
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllowAdminGrantSkillPoints))
        {
            return;
        }

        Dictionary<String, String> tokenValues = new Dictionary<string, string>(){
                                { "points", amount.ToString()}
                            };

        // Fallback when the localized key is missing; an amount of 3 gives "Received 3 skill
        // points from admin", and the same number fills the points token.
        string defaultMessage = "Received " + amount + " skill points from admin";
        string title = Lang.GetString("AdminSkillPointReceived", tokenValues, defaultMessage);
        BasicDialogClosedHandle onBtnClick = delegate(bool yes)
        {
            if (yes)
            {
                base.Process(false);
            }
        };
        BasicDialog.Show(title, Lang.GetString("DialogOKButton"), onBtnClick, true);
    }

    public override bool ShouldQueueForCanvasDialog(bool isHistoric)
    {
        return true;
    }

    public AdminSkillPointNotification PopulateFromTO(NotificationTO to)
    {
        amount = to.adminSkillPointsAdjustNotification.amount;
        return this;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
        // Adds the amount as sent, so a negative amount lowers the available points.
        Profile.SkillPoints.SkillPointsAvailable += amount;
    }
}
