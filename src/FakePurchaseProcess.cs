/*
 * Runs purchases entirely on the device, with no store involved. Init starts a coroutine that,
 * after five seconds, marks SKU details as present and raises SkuDetailsReceived.
 * StartPurchaseAttempt stores the request and completes it at once through
 * FakePurchaseCompleteEvent, which passes the template with empty receipt and transaction strings
 * to the success callback and then clears the pending state. Prices and currency come from the
 * game config template's USD amount.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.panda.proto;

using OnePF;

public class FakePurchaseProcess : PurchaseProcess
{
    /// <summary>
    /// Set by StartPurchaseAttempt and cleared at the end of FakePurchaseCompleteEvent. Because
    /// completion runs synchronously, IsBusyDoingPurchase reports true only during that call chain.
    /// </summary>
    bool DoingFakeBuy = false;
    PurchaseProcessData FakePurchaseData = null;

    public FakePurchaseProcess() : base()
    {
    }

    public override void Init()
    {
        // Set a delay for a received even from android
        CoroutineHelperManager.GetCoroutineHelper().StartCoroutine(FakeSkuItemsReturnedFromServer());
    }

    /// <summary>
    /// Stays false until the coroutine's five second wait ends, so with the CheckIfSkuDetailsExist
    /// feature on, DoSkuDetailsExist reports false for that first stretch.
    /// </summary>
    private bool fakeSkuState = false;

    IEnumerator FakeSkuItemsReturnedFromServer()
    {
        yield return new WaitForSeconds(5);

        Logger.DebugCh("UI", "FakeSkuItemsReturnedFromServer SkuDetailsReceived");
        fakeSkuState = true;
        SkuDetailsReceived();
    }

    public override bool IsBusyDoingPurchase()
    {
        return DoingFakeBuy;
    }

    public override bool IsBusyConsumingPurchase()
    {
        return false;
    }

    public override bool CanDoPurchases()
    {
        return true;
    }

    public override bool CanConsumePurchase(string purchaseID)
    {
        return false;
    }

    public override PurchasingUnavailableReason GetPurchasingUnavailableReason()
    {
        return PurchasingUnavailableReason.None;
    }

    public override string GetCostString(string purchaseId)
    {
        // For example, a template USDAmount of 4.99 gives "$4.99", and an unknown id gives "$0".
        return "$"+GetCostOfPurchase(purchaseId);
    }

    public override bool DoSkuDetailsExist(string purchaseId)
    {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CheckIfSkuDetailsExist))
        {
            return fakeSkuState;
        }
        else
        {
            return true;
        }
    }

    public override SkuDetails GetSkuDetailsFromInventory(string purchaseId)
    {
        return new SkuDetails(string.Empty);
    }

    public override float GetCostOfPurchase(string purchaseId)
    {
        InAppPurchaseTemplate iap = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
        // An unknown purchase id yields a price of zero rather than an exception.
        if(iap == null)
        {
            return 0;
        }
        
        return iap.USDAmount;
    }

    public override string GetCurrencyCodeOfPurchase(string purchaseId)
    {
        return "USD";
    }

    public override void StartPurchaseAttempt(PurchaseProcessData purchaseData)
    {
        string headerKey = "PurchaseDiamondsHeader";
        string header;
        {
            var context = new Dictionary<string, string>();
            {
                context.Add("purchaseName", PurchaseUtil.GetInstance().GetNameOfPurchase(purchaseData.purchaseID));
                context.Add("cost", GetCostString(purchaseData.purchaseID));
                context.Add("pruchaseDesc", PurchaseUtil.GetInstance().GetDescriptionOfPurchase(purchaseData.purchaseID));
            }
            header = Lang.GetString(headerKey, context);
        }

        string buttonOk = Lang.GetString("PurchaseDiamondsConfirm");
        string buttonCancel = Lang.GetString("PurchaseDiamondsCancel");

        FakePurchaseData = purchaseData;
        DoingFakeBuy = true;

        // Passing "OK" takes the success branch, so every fake purchase succeeds.
        FakePurchaseCompleteEvent("OK");
    }

    public override void StartConsumePurchaseAttempt(PurchaseProcessData consumePurchaseData, string transactionId)
    {
        InAppPurchaseTemplate iap = GameManager.instance.gameConfig.GetInAppPurchase(consumePurchaseData.purchaseID);

        if (consumePurchaseData.onSuccessCallback != null)
        {
            // Consumption reports success with the template, which is null for an unknown id, and
            // empty strings.
            consumePurchaseData.onSuccessCallback(iap, string.Empty, string.Empty);
        }
    }

    public override void RestorePurchases()
    {
        Logger.InfoCh("IAP_Products", "restoreTransactions");
    }

    public void FakePurchaseCompleteEvent(string selectedOption)
    {
        // Requires a pending purchase, since FakePurchaseData is dereferenced here.
        InAppPurchaseTemplate iap = GameManager.instance.gameConfig.GetInAppPurchase(FakePurchaseData.purchaseID);

        // Any other option string goes to the fail callback instead.
        if (selectedOption == "OK")
        {
            if (FakePurchaseData.onSuccessCallback != null)
            {
                FakePurchaseData.onSuccessCallback(iap, string.Empty, string.Empty);
            }
        }
        else
        {
            if (FakePurchaseData.onFailCallback != null)
            {
                FakePurchaseData.onFailCallback(iap);
            }
        }
        DoingFakeBuy = false;
        // Clearing the stored request lets the next StartPurchaseAttempt begin from a reset state.
        FakePurchaseData = null;
        Notifications.Invalidate();
    }

}
