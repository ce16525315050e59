using System;
using System.Collections.Generic;
using UnityEngine;
using OnePF;
using System.Linq;
using com.torvinex.panda.proto;

public class BuyPremiumCurrencyHelper
{
    private List<QueuedPurchaseValidation> queuedPurchases;
    private static BuyPremiumCurrencyHelper _instance = null;
    public static bool debugCorruptReceipts = false;
    public static bool debugPayments = false;

    public BuyPremiumCurrencyHelper()
    {

    }

    public static BuyPremiumCurrencyHelper GetInstance()
    {
        if(_instance == null)
        {
            _instance = new BuyPremiumCurrencyHelper();
        }
        return _instance;
    }

    private bool IsBusy()
    {
        return (successCallback != null);
    }

    private System.Action successCallback;
    private System.Action failCallback;

    public void BuyCurrency(string purchaseId, System.Action successCallback, System.Action failCallback = null)
    {
        if(IsBusy())
        {
            return;
        }
        this.successCallback = successCallback;
        this.failCallback = failCallback;

        string eventName = "IAP.AttemptAppStorePurchase";
        Dictionary<string, object> purchaseEventMap = new Dictionary<string, object>();
        purchaseEventMap.Add("purchase_id", purchaseId);
        Analytics.TrackEvent(eventName, purchaseEventMap);

        // pause the game
        GameManager.instance.profile.world.Pause(true);

        // show loading panel
        LoadingPanel.Show(Lang.GetString("IAPLoading"));

        PurchaseUtil.GetInstance().MakePurchaseAttempt(purchaseId, onPurchaseSuccess, onPurchaseFail, onPurchaseCancel, onPurchaseNotEnabled);
    }

    public void DoQueuedValidations()
    {
        if (queuedPurchases != null && queuedPurchases.Count > 0)
        {
            DoQueuedValidationNow(true);
        }
    }

    // after a failed purchase... if a receipt is queued.... Let's validate it!
    void DoQueuedValidationNow(bool clickedOk)
    {
        if (clickedOk)
        {
            // pause the game
            GameManager.instance.profile.world.Pause(true);
            // show loading panel
            LoadingPanel.Show(Lang.GetString("IAPLoading"));

            if (queuedPurchases.Count > 0)
            {
                // validate the first one in the queue
                QueuedPurchaseValidation receiptToValidate = queuedPurchases[0];
                ValidatePreviousExistingReceipt(receiptToValidate);
                queuedPurchases.Remove(receiptToValidate);
            }
        }
    }

    public void QueueValidatePreviousExistingReceipt(string skuId, string transactionId, string receipt)
    {
        Debug.Log("Queue validation " + skuId+" : "+transactionId + "\n" + StackTraceUtility.ExtractStackTrace());
        if (queuedPurchases == null)
        {
            queuedPurchases = new List<QueuedPurchaseValidation>();
        }
        if (!string.IsNullOrEmpty(skuId))
        {
            Logger.WarnCh("IAP_QueuedPurchase", "Queue existing receipt on the device, transactionId: " + transactionId + ", purchaseId: " + skuId);
            QueuedPurchaseValidation queuedPurchase = new QueuedPurchaseValidation(receipt, transactionId, skuId);
            queuedPurchases.Add(queuedPurchase);
        }
        else
        {
            Logger.ErrorCh("IAP_QueuedPurchase", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Attempted to queue a validation without a valid IAP template");
        }
    }

    void ValidatePreviousExistingReceipt(QueuedPurchaseValidation purchase)
    {
        Debug.Log("Validate existing receipt on the device, transactionId: " + purchase.transactionId + " sku:, " + purchase.skuId + ", purchaseId: " + purchase.templateId);
        Logger.LogCh("IAP_QueuedPurchase", "Validate existing receipt on the device, transactionId: " + purchase.transactionId + ", purchaseId: " + purchase.templateId);
        if (!string.IsNullOrEmpty(purchase.templateId))
        {
            InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchase.templateId);
            ValidatePurchase(purchase.receipt, purchase.transactionId, purchase.templateId, false, template.customAnalyticsEvent);
        }
        else
        {
            onPurchaseFail(null);
        }
    }

    private void onPurchaseCancel(InAppPurchaseTemplate template)
    {
        // GameAnalyitics 
        string eventName = "IAP.CancelAppStorePurchase";
        Dictionary<string, object> eventMap = new Dictionary<string, object>();
        eventMap.Add("purchase_id", template.id);
        Analytics.TrackEvent(eventName, eventMap);

        CleanUp(false);
    }

    void onPurchaseFail(InAppPurchaseTemplate template)
    {
        // GameAnalyitics 
        string eventName = "IAP.FailAppStorePurchase";
        Dictionary<string, object> eventMap = new Dictionary<string, object>();
        eventMap.Add("purchase_id", (template != null ? template.id : "null"));
        Analytics.TrackEvent(eventName, eventMap);

        PurchaseProcess.PurchasingUnavailableReason reason = PurchaseUtil.GetInstance().GetPurchasingUnavailableReason();

        switch(reason)
        {
            case PurchaseProcess.PurchasingUnavailableReason.None:
            case PurchaseProcess.PurchasingUnavailableReason.AppStoreConnectionTimeout:
                BasicDialog.Show(Lang.GetString("PurchaseFail"));
                break;
            case PurchaseProcess.PurchasingUnavailableReason.AndroidBillingAPINotSupported:
                BasicDialog.Show(Lang.GetString("PurchaseFailAndroidBillingAPINotSupported"));
                break;
            default:
                BasicDialog.Show(Lang.GetString("PurchaseFail"));
                break;
        }


        CleanUp(false);
    }

    void onPurchaseNotEnabled(InAppPurchaseTemplate template)
    {
        // GameAnalyitics 
        string eventName = "IAP.FailAppStorePurchase";
        Dictionary<string, object> eventMap = new Dictionary<string, object>();
        eventMap.Add("purchase_id", template.id);
        Analytics.TrackEvent(eventName, eventMap);

        BasicDialog.Show(Lang.GetString("PurchaseNotEnabled"));
        CleanUp(false);
    }

    void onPurchaseSuccess(InAppPurchaseTemplate template, string receipt, string transactionId)
    {
        Debug.Log("Purchase success: Purchase Success transactionId: " + transactionId + " product: " + template.id + " usd price: " + template.USDAmount);
        Logger.LogCh("IAP_Successful", "Purchase Success transactionId: " + transactionId + " product: " + template.id + " usd price: " + template.USDAmount);
        ValidatePurchase(receipt, transactionId, template.id, true, template.customAnalyticsEvent);
    }

    void ValidatePurchase(string receipt, string transactionId, string purchaseId, bool popupForError, string customAnalyticsEvent)
    {
        if (debugCorruptReceipts)
        {
            receipt = "ThisIsACorruptRecept" + string.Concat(receipt.Reverse());
        }

        Logger.LogCh("IAP_Validate", "Creating validate receipt command, TransactionId: " + transactionId + ", purchaseId: " + purchaseId);
        ReceiptType receiptType = ReceiptType.TYPE_UNSPECIFIED;
#if UNITY_IOS
        receiptType = ReceiptType.TYPE_IOS;
#elif UNITY_ANDROID
        receiptType = ReceiptType.TYPE_ANDROID;
#endif
        if (debugPayments)
        {
            receiptType = ReceiptType.TYPE_DEBUG;
        }
        ValidateReceiptCommand validateReceiptCommand = new ValidateReceiptCommand(receipt, receiptType, transactionId, purchaseId, OnTransactionConfirmed, customAnalyticsEvent);
        if (popupForError)
        {
            validateReceiptCommand.onError += OnReceiptValidateError;
        }
        validateReceiptCommand.execute();
    }


    void OnTransactionConfirmed(string purchaseId, string transactionId, int quantity, bool success, bool shouldRetry, int onyxRewarded, string customAnalyticsEvent)
    {
        Debug.Log("Transaction confirmed: " + purchaseId + ": " + transactionId);
        Debug.Log("custom analytics event " + customAnalyticsEvent);
        bool clearPurchase = false;

        float costPrice = PurchaseUtil.GetInstance().GetCostOfPurchase(purchaseId);

        if ((quantity > 0 || onyxRewarded > 0) && success)
        {
            Logger.LogCh("IAP_Successful" , "Validate receipt Success, PurchaseId: " + purchaseId + " transactionId: " + transactionId);
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["quantity"] = "" + quantity;
            parameters["onyx"] = "" + onyxRewarded;

            if (quantity > 0 && onyxRewarded > 0)
            {
                BasicDialog.Show(Lang.GetString("PurchaseSuccessOnyxAndDiamonds", parameters));
            }
            else if (quantity > 0)
            {
                BasicDialog.Show(Lang.GetString("PurchaseSuccess", parameters));
            }
            else
            {
                BasicDialog.Show(Lang.GetString("PurchaseSuccessOnyx", parameters));
            }

            var profile = GameManager.instance.profile;
            profile.AddResource(ResourceTypes.Premium, quantity, false, costPrice, false);
            profile.AddResource(ResourceTypes.Gas, onyxRewarded, false, costPrice, false);
            profile.TellVillagersToConga(quantity / 100);
            profile.MadePurchase(purchaseId);

            clearPurchase = true;

            // GameAnalyitics 
            string eventName = "IAP.SucceesAppStorePurchase";
            Dictionary<string, object> eventMap = new Dictionary<string, object>();
            eventMap.Add("purchase_id", purchaseId);
            eventMap.Add("local_currency", costPrice);
            Analytics.TrackEvent(eventName, eventMap);

            // Custom event name
            if (!string.IsNullOrEmpty(customAnalyticsEvent))
            {
                Analytics.TrackEvent(customAnalyticsEvent);
            }
        }
        else
        {
            if(shouldRetry)
            {
                Logger.ErrorCh("IAP_Validate" , ErrorCode.IAP_VALIDATION_FAIL , "Validate receipt error, will retry, PurchaseId: " + purchaseId + " transactionId: " + transactionId);
                BasicDialog.Show(Lang.GetString("PurchaseCouldNotBeValidated"));
            }
            else
            {
                Logger.ErrorCh("IAP_Validate" , ErrorCode.IAP_VALIDATION_HACK, "Validate receipt Fail, won't retry, PurchaseId: " + purchaseId + " transactionId: " + transactionId);
                BasicDialog.Show(Lang.GetString("PurchaseDoubleValidated"));
            }

            // GameAnalyitics 
            string eventName = "IAP.FailAppStorePurchase";
            Dictionary<string, object> eventMap = new Dictionary<string, object>();
            eventMap.Add("purchase_id", purchaseId);
            Analytics.TrackEvent(eventName, eventMap);
        }

        bool sendAnalyitics = false;
        if (clearPurchase)
        {
            string currencyCode = PurchaseUtil.GetInstance().GetCurrencyCodeOfPurchase(purchaseId);
            InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
            if (template != null)
            {
                currencyCode = "USD";
                costPrice = template.USDAmount;
            }
            else
            {
                Logger.ErrorCh("IAP_Products", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Failed to get currency or template for purchase " + purchaseId);
            }

            // Premium.PurchaseComplete
            string eventName = "Premium.PurchaseComplete";
            Dictionary<string, object> eventMap = new Dictionary<string, object>();
            eventMap.Add("payment_provider", "TODO-integrate-provider");
            eventMap.Add("currency", "premium");
            eventMap.Add("amount", quantity);
            eventMap.Add("local_amount", costPrice);
            eventMap.Add("local_currency", currencyCode);
            Analytics.TrackEvent(eventName, eventMap);

            if (onyxRewarded > 0)
            {
                eventName = "Gas.PurchaseComplete";
                eventMap = new Dictionary<string, object>();
                eventMap.Add("payment_provider", "TODO-integrate-provider");
                eventMap.Add("currency", "gas");
                eventMap.Add("amount", onyxRewarded);
                eventMap.Add("local_amount", costPrice);
                eventMap.Add("local_currency", currencyCode);
                Analytics.TrackEvent(eventName, eventMap);
            }

            // Premium.AndroidLocalPurchaseComplete
            string iso4217CurrencyCode = currencyCode;
            float tempLocalCosePrice = costPrice;
            eventName = "Premium.AndroidLocalPurchaseComplete";
            eventMap = new Dictionary<string, object>();
            eventMap.Add("payment_provider", "TODO-integrate-provider");
            eventMap.Add("currency", "premium");
            eventMap.Add("amount", quantity);
            eventMap.Add("local_amount", tempLocalCosePrice);
            eventMap.Add("local_currency", iso4217CurrencyCode); 
            Analytics.TrackEvent(eventName, eventMap);

            sendAnalyitics = true;
        }
        else if(!shouldRetry)
        {
            sendAnalyitics = true;
        }

        if(sendAnalyitics)
        {
            PurchaseUtil.GetInstance().MakeConsumePurchaseAttempt(purchaseId, transactionId);
        }
        CleanUp(clearPurchase);
    }

    void OnReceiptValidateError(BaseResp resp)
    {
        Logger.ErrorCh("comms", ErrorCode.IAP_VALIDATION_FAIL, "Purchase was not validated", resp);
        CleanUp(false);
        BasicDialog.Show(Lang.GetString("PurchaseCouldNotBeValidated"));
        Analytics.TrackEvent("IAP.FailAppStorePurchase");
    }

    void CleanUp(bool success)
    {
        if (success)
        {
            if(successCallback != null)
            {
                successCallback();
            }
        }
        else
        {
            if (failCallback != null)
            {
                failCallback();
            }
        }
        failCallback = null;
        successCallback = null;

        // unpause the game
        if(GameManager.instance.profile != null && GameManager.instance.profile.world != null)
        {
            GameManager.instance.profile.world.Pause(false);
        }
        
        // hide loading panel
        LoadingPanel.Hide();
    }

}
