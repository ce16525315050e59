using com.torvinex.panda.proto;

/// <summary>
/// A purchase that failed, was cancelled or is not enabled; the template is null when the product was not found.
/// </summary>
public delegate void PurchaseCallback(InAppPurchaseTemplate template);
