/// <summary>
/// Abstract base for a platform store backend. Subclasses report whether purchasing is possible and
/// why not, look up product prices and currency, and start purchase or consume attempts described
/// by a PurchaseProcessData. The base class adds two shared helpers: one looks up a purchase id's
/// template in the game config, and one notifies listeners once product details arrive.
/// </summary>
public abstract class PurchaseProcess
{
	public enum PurchasingUnavailableReason
	{
		None,
		AndroidBillingAPINotSupported,
		AppStoreConnectionTimeout
	}

	/// <summary>
	/// Raised through SkuDetailsReceived; it stays null until something subscribes.
	/// </summary>
	public System.Action SkuDetailsReturned;

	protected PurchaseProcess()
	{
	}

	public abstract void Init();

	public abstract bool CanDoPurchases();

	public abstract bool CanConsumePurchase(string purchaseId);

	public abstract PurchasingUnavailableReason GetPurchasingUnavailableReason();

	public abstract bool IsBusyDoingPurchase();

	public abstract bool IsBusyConsumingPurchase();

	public abstract bool DoSkuDetailsExist(string purchaseId);

	public abstract OnePF.SkuDetails GetSkuDetailsFromInventory(string purchaseId);

	public abstract string GetCostString(string purchaseId);

	public abstract float GetCostOfPurchase(string purchaseId);

	public abstract string GetCurrencyCodeOfPurchase(string purchaseId);

	public abstract void StartPurchaseAttempt(PurchaseProcessData purchaseData);

	public abstract void StartConsumePurchaseAttempt(PurchaseProcessData consumePurchaseData, string transactionId);

	protected com.torvinex.panda.proto.InAppPurchaseTemplate GetTemplateForPurchaseId(string purchaseId)
	{
		// Null when the id is absent from the game config; the error is only logged, so callers
		// must handle a null result.
		com.torvinex.panda.proto.InAppPurchaseTemplate inAppPurchase = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
		if (inAppPurchase == null)
		{
			Logger.ErrorCh("IAP_Products", ErrorCode.IAP_PRODUCT_NOT_FOUND, new object[]
			{
				"No template found for purchase id: " + purchaseId
			});
		}
		return inAppPurchase;
	}

	public abstract void RestorePurchases();

	protected void SkuDetailsReceived()
	{
		// A delegate with no subscribers is null, and calling it would throw.
		if (SkuDetailsReturned != null)
		{
			SkuDetailsReturned();
		}
	}
}
