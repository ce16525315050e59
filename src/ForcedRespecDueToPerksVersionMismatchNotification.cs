/*
 * Tells the player that their skill points were reset because the perk version changed.
 * PopulateFromTO only logs the old and new version numbers, and Process does nothing on arrival.
 * The OK button of the queued dialog calls InGameNotification.Process to run the
 * queued-notification command. processLocally is empty, so that command is the only follow-up from
 * this class.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class ForcedRespecDueToPerksVersionMismatchNotification : InGameNotification, QueuedNotification
{
    public ForcedRespecDueToPerksVersionMismatchNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new ForcedRespecDueToPerksVersionMismatchNotification().PopulateFromTO(to);
    }

    public override bool Process(bool isHistoric)
    {
        return true;
    }

    public override void ShowCanvasDialog()
    {
        // With skill point resets off, no dialog appears and the base.Process call in the callback
        // is not reached.
        if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllowSkillPointResets))
        {
            return;
        }

        string title = Lang.GetString("RespecDueToPerksVersionMismatch");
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

    public ForcedRespecDueToPerksVersionMismatchNotification PopulateFromTO(NotificationTO to)
    {
        int oldVersion = to.forcedRespecDueToPerksVersionMismatchNotification.oldVersion;
        int newVersion = to.forcedRespecDueToPerksVersionMismatchNotification.newVersion;
        // The versions only go into a debug log; nothing from the transfer object is kept on the
        // instance.
        string message = StringUtils.CreateString("ForcedRespecDueToPerksVersionMismatch",
            "ForcedRespecDueToPerksVersionMismatc oldVersion: ", oldVersion.ToString(), ", newVersion: ", newVersion.ToString());

        Logger.DebugCh("PersonalPerk", message);

        return this;
    }

    public override void processLocally(ProcessQueuedNotificationAuditChange audit)
    {
    }
}
