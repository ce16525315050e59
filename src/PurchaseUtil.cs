/*
 * Gives the game one entry point for in-app purchases, wrapping a PurchaseProcess that does the
 * store work. GetInstance lazily creates the shared instance, and Init must then run once to
 * create the OpenIAB-based process and subscribe to its SKU event. Every method that forwards to
 * CurrentPurchaseProcess depends on that. Purchase and consume attempts look up the
 * InAppPurchaseTemplate, check that the process is able and not busy, then either call onFail or
 * hand the process a PurchaseProcessData with the callbacks.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

class PurchaseUtil
{
    /// <summary>
    /// Null until Init runs; the forwarding methods below use it without a null check.
    /// </summary>
    private PurchaseProcess CurrentPurchaseProcess;

    /// <summary>
    /// Created on the first GetInstance call; the constructor is public, so other instances can
    /// still be made, and each would need its own Init.
    /// </summary>
    private static PurchaseUtil instance;

    public PurchaseUtil()
    {

    }

    public static PurchaseUtil GetInstance()
    {
        if (instance == null)
        {
            instance = new PurchaseUtil();
        }
        return instance;
    }

    public void Init()
    {
        // A second Init call only logs, keeping the existing process and its event subscription.
        if (CurrentPurchaseProcess == null)
        {
            CurrentPurchaseProcess = CreatePurchaseProcess();
            Logger.DebugCh("IAP","Init Purchace Utils, Using PurchaseProcess of Type '"+CurrentPurchaseProcess.GetType()+"'");

            /*Subscribe to events*/
            PurchaseSkuDetailsReturned();

            // Runs after the subscription, so SKU details returned during Init reach
            // OnSkuDataUpdated listeners.
            CurrentPurchaseProcess.Init();
        }
        else
        {
            Logger.DebugCh("IAP","Skipping re-initialization of PurchaseUtil.'");
        }
    }

    private PurchaseProcess CreatePurchaseProcess()
    {
        return new OpenIABPurchaseProcess();
    }

    /// <summary>
    /// Will add listener to OnSkuDataUpdated event in PurchaseProcess, and will call OnSkuDataUpdated (within PurchaseUtil class)
    /// </summary>
    private void PurchaseSkuDetailsReturned()
    {
        CurrentPurchaseProcess.SkuDetailsReturned += delegate()
        {           
            Logger.LogCh("IAP", "PurchaseUtil: OnSkuDataUpdated Action called");
            // The event is raised only when someone has subscribed.
            if (OnSkuDataUpdated != null)
            {
                OnSkuDataUpdated();
            }
            
        };
    }

    public PurchaseProcess.PurchasingUnavailableReason GetPurchasingUnavailableReason()
    {
        return CurrentPurchaseProcess.GetPurchasingUnavailableReason();
    }

    public static string UNKNOWN_CURRENCY = "UNKNOWN";



    /// <summary>
    /// Raised from the SkuDetailsReturned handler that Init attaches to the process.
    /// </summary>
    public event Action OnSkuDataUpdated;

    public void MakePurchaseAttempt(string purchaseId, PurchaseSuccessCallback onSuccess, PurchaseCallback onFail, PurchaseCallback onCancel, PurchaseCallback onDisabled)
    {
        Logger.DebugCh("IAP","Attempting purchase of product with purchase ID '" + purchaseId + "'");

        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);

        /* Input Validation */
        if (template == null)
        {
            Logger.ErrorCh("IAP_Products", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Could not find template with purchase ID '" + purchaseId + "'");
            // A missing template is reported with a null template, while the later failures pass
            // the template that was found.
            if (onFail != null)
            {
                onFail(null);
            }
            return;
        }

        Logger.DebugCh("IAP","Found Product Template, Atempting to Purchase '" + template.id + "'");

        if (!CurrentPurchaseProcess.CanDoPurchases())
        {
            Logger.ErrorCh("IAP", ErrorCode.IAP_BILLING_NOT_SUPPORTED_ANDROID, "Android Purchase process cannot do purchases. (PurchasingUnavailableReason: " + CurrentPurchaseProcess.GetPurchasingUnavailableReason() + ")");           
            if (onFail != null)
            {
                onFail(template);
            }
            return;
        }
        
        // Only one purchase may run at a time; a second attempt fails right away rather than
        // waiting.
        if (CurrentPurchaseProcess.IsBusyDoingPurchase())
        {
            Logger.ErrorCh("IAP", ErrorCode.IAP_PURCHASE_PROCESS_BUSY, "Purchase process is busy doing another purchase");
            if (onFail != null)
            {
                onFail(template);
            }
            return;
        }

        // Bundles the id and callbacks so the process can report the outcome when the purchase
        // ends.
        PurchaseProcessData processData = new PurchaseProcessData(purchaseId, onSuccess, onFail, onCancel);

        Logger.LogCh("IAP_Start", "Starting purchase attempt of purchase ID '" + purchaseId + "'");
        CurrentPurchaseProcess.StartPurchaseAttempt(processData);
    }

	// Method for making a consume purchase attempt. 

    public void MakeConsumePurchaseAttempt(string purchaseId, string transactionId, PurchaseSuccessCallback onSuccess = null, PurchaseCallback onFail = null, PurchaseCallback onCancel = null)
    {
        UnityEngine.Debug.Log("Attempting consume of purchase with purchase ID '" + purchaseId + "' and transaction Id " + transactionId);
        Logger.LogCh("IAP", "Attempting consume of purchase with purchase ID '" + purchaseId + "' and transaction Id " + transactionId);

        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);

        /* Input Validation */
        if (template == null)
        {
            UnityEngine.Debug.Log("purchase template was null");
            Logger.ErrorCh("IAP", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Could not find template with purchase ID '" + purchaseId + "' and transaction Id " + transactionId);
            if (onFail != null)
            {
                onFail(null);
            }
            return;
        }

        Logger.DebugCh("IAP", "Found Product Template, Atempting to consume a purchase of '" + template.id + "'");

        // Consuming uses the process's per-id check instead of the general CanDoPurchases check
        // used for buying.
        if (!CurrentPurchaseProcess.CanConsumePurchase(purchaseId))
        {
            UnityEngine.Debug.Log("Can't consume purchase");
            Logger.ErrorCh("IAP", ErrorCode.IAP_CONSUME_PURCHASE_ERROR, "Unable to consume Purchase");

            if (onFail != null)
            {
                onFail(template);
            }
            return;
        }

        // Consumes have their own busy check, separate from IsBusyDoingPurchase.
        if (CurrentPurchaseProcess.IsBusyConsumingPurchase())
        {
            UnityEngine.Debug.Log("Busy consuming purchase");
            Logger.ErrorCh("IAP", ErrorCode.IAP_PURCHASE_PROCESS_BUSY, "Purchase process is already busy doing another consume purchase");
            if (onFail != null)
            {
                onFail(template);
            }
            return;
        }

        PurchaseProcessData processData = new PurchaseProcessData(purchaseId, onSuccess, onFail, onCancel);

        Logger.DebugCh("IAP_Successful", "Attempting consume purchase attempt: '" + purchaseId + "' , " + transactionId);

        UnityEngine.Debug.Log("Start consuming purchase");
        CurrentPurchaseProcess.StartConsumePurchaseAttempt(processData, transactionId);
    }

    public bool DoesSkuDataExist(InAppPurchaseTemplate offerTemplate)
    {
        string purchaseId = offerTemplate.id;
        bool itemExists = CurrentPurchaseProcess.DoSkuDetailsExist(purchaseId);
        // False only when the id is non-empty and the process has no SKU details for it; an empty
        // or null id yields true whatever the lookup returned.
        if (!String.IsNullOrEmpty(purchaseId) && !itemExists)
        {
            return false;
        }
        return true;
    }

    public OnePF.SkuDetails GetSkuDetailsFromInventory(string purchaseId)
    {
        return CurrentPurchaseProcess.GetSkuDetailsFromInventory(purchaseId);
    }

    public string GetCostString(string purchaseId)
    {
        return CurrentPurchaseProcess.GetCostString(purchaseId);
    }

    public float GetCostOfPurchase(string purchaseId)
    {
        return CurrentPurchaseProcess.GetCostOfPurchase(purchaseId);
    }

    public string GetCurrencyCodeOfPurchase(string purchaseId)
    {
        return CurrentPurchaseProcess.GetCurrencyCodeOfPurchase(purchaseId);
    }

    public int GetDiamondValueOfPurchase(string purchaseId)
    {
        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
        if (template == null)
        {
            // Unknown ids give 0 without logging, while GetQuantity logs an error for the same
            // case.
            return 0;
        }
        return template.currencyAmount;
    }

    public int GetOnyxValueOfPurchase(string purchaseId)
    {
        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
        if (template == null)
        {
            return 0;
        }
        return template.onyxAmount;
    }

    public string GetNameOfPurchase(string purchaseId)
    {
        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
        if (template == null)
        {
            Logger.ErrorCh("IAP_Products", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Couldnt find purchase ID " + purchaseId);
            // Returns a visible placeholder, e.g. "Invalid gems_small" for id gems_small, instead
            // of null.
            return "Invalid " + purchaseId;
        }
        return GameConfigHelper.GetLocalName(template);
    }

    public string GetDescriptionOfPurchase(string purchaseId)
    {
        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
        if (template == null)
        {
            Logger.ErrorCh("IAP_Products", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Couldnt find purchase ID " + purchaseId);
            return "Invalid " + purchaseId;
        }
        return GameConfigHelper.GetLocalDescription(template);
    }

    public int GetQuantity(string purchaseId)
    {
        InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
        if (template == null)
        {
            Logger.ErrorCh("IAP_Products", ErrorCode.IAP_PRODUCT_NOT_FOUND, "Couldnt find purchase ID " + purchaseId);
            return 0;
        }
        // Reads the same currencyAmount field as GetDiamondValueOfPurchase.
        return template.currencyAmount;
    }

    public void ShowPurchaseUI(Action callback = null)
    {
        // Opens the shop on the premium resource; the callback is attached to the panel's close.
        ShopPanel panel = ShopPanel.CreateAndAddToUI(ShopLocation.CreateForResource(ResourceTypes.Premium));
        if(panel != null)
        {
            panel.onClosed = callback;
        }
        else
        {
            // When no panel could be created, the callback is never called and the buy-gems survey
            // may be shown instead.
            SurveyHandler.GetInstance().ConsiderShowingSurvey(SurveyHandler.SurveyTrigger.BuyGemsTrigger,0);
        }
    }

    /// <summary>
    /// Restores non-consumable items
    /// </summary>
    public void RestorePurchases()
    {
        // Forwards to the process; Init must have run first.
        CurrentPurchaseProcess.RestorePurchases();
    }

}
