/*
 * Handles a resource top-up received from Tapjoy. The notification is built from a NotificationTO
 * through the inherited PopulateFromTO. Its dialog shows the localized amount, and analytics tag
 * it "TapjoyTopup".
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class TapjoyTopupNotification : ResourceTopupNotification
{
    public TapjoyTopupNotification()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        TapjoyTopupNotification notification = new TapjoyTopupNotification();
        return notification.PopulateFromTO(to);
    }

    public override void ShowCanvasDialog()
    {
        string amountStr = ResourceTypesUtil.GetLocalizedResourceAmount(type, amount);
        string langKey = "TapjoyTopupReceived";
        string dialogText = Lang.GetString(langKey, new Dictionary<string, string>()
        {{ "topup", amountStr} }, "Received " + amountStr + " from tapjoy", true);
        BasicDialog.Show(dialogText);
    }

    protected override string getRewardSourceForAnalytics()
    {
        return "TapjoyTopup";
    }

    public override bool ShouldQueueForCanvasDialog(bool isHistoric)
    {
        // Always queued for the canvas dialog, whether or not the notification is historic.
        return true;
    }
}
