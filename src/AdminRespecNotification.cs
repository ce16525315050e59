/*
 * Handles an admin-issued skill point reset. Process does nothing when the notification arrives,
 * and the dialog is always queued. Only when the player confirms that dialog does
 * InGameNotification.Process run its ProcessQueuedNotificationCommand. processLocally holds the
 * local effect, a reset of the profile's skill points.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class AdminRespecNotification : InGameNotification, QueuedNotification
{
    public AdminRespecNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new AdminRespecNotification().PopulateFromTO(to);
    }

    /// <summary>
    /// Returns true without calling the base, so no ProcessQueuedNotificationCommand runs on
    /// arrival; that step waits for the dialog's OK button.
    /// </summary>
    public override bool Process(bool isHistoric) { 
        return true;
    }

    public override void ShowCanvasDialog()
    {
        // With skill point resets disabled no dialog is shown, so the confirming base.Process call
        // below is never reached from here.
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllowSkillPointResets))
        {
            return;
        }

        string title = Lang.GetString("AdminRespecReceived");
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

    public AdminRespecNotification PopulateFromTO(NotificationTO to)
    {
        return this;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
        GameManager.instance.profile.SkillPoints.ResetSkillPoints();
    }
}
