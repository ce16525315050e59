/*
 * Shows the dialog for an admin resource top-up. Reading the transfer object, claiming and adding
 * the resource all come from ResourceTopupNotification. This class only changes the dialog text,
 * the rule for when a dialog is queued, and the analytics source name.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdminTopupNotification : ResourceTopupNotification
{
    public AdminTopupNotification() : base()
    {

    }

    public static InGameNotification PopulateFromTOCall(NotificationTO to)
    {
        return new AdminTopupNotification().PopulateFromTO(to);
    }

    public override void ShowCanvasDialog()
    {
        string amountString = ResourceTypesUtil.GetLocalizedResourceAmount(type, amount);

        UnityEngine.Debug.Log("autoConsume: " + autoConsume);
	
		string message = Lang.GetString("AdminTopupReceived", new Dictionary<String, String>(){
				{"topup", amountString},
			}, "Received " + amountString + " from admin");

        BasicDialog.Show(message);
    }

    public override bool ShouldQueueForCanvasDialog(bool isHistoric)
    {
        // A historic notification is queued only if it is not older than the profile's last
        // activity; with lastActiveTime 1000, TimestampMs 1500 queues even when historic, while
        // 900 queues only when live.
        if (Profile != null && Profile.lastActiveTime <= TimestampMs)
            return true;
        return !isHistoric;
    }

    /* Analytics */
    protected override string getRewardSourceForAnalytics()
    {
        // Passed to the resource analytics call in the inherited processLocally.
        return "AdminTopup";
    }

   
}
