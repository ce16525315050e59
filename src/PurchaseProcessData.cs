/// <summary>
/// Carries one attempt's product id and its success, failure and cancel callbacks, passed to
/// PurchaseProcess.StartPurchaseAttempt or StartConsumePurchaseAttempt.
/// </summary>
public class PurchaseProcessData
{
	public string purchaseID;

	public PurchaseSuccessCallback onSuccessCallback;
    public PurchaseCallback onFailCallback;
    public PurchaseCallback onCancelCallback;
    
    public PurchaseProcessData(string purchaseID, PurchaseSuccessCallback onSuccessCallback, PurchaseCallback onFailCallback, PurchaseCallback onCancelCallback)
	{
		this.purchaseID = purchaseID;
		this.onSuccessCallback = onSuccessCallback;
		this.onFailCallback = onFailCallback;
		this.onCancelCallback = onCancelCallback;
	}

	/// <summary>
	/// Drops the id and all callback references, so purchaseID reads null afterwards.
	/// </summary>
	public void Clear()
	{
		purchaseID = null;
		onSuccessCallback = null;
		onFailCallback = null;
		onCancelCallback = null;
	}
}
