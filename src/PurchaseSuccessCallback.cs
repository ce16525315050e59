using com.torvinex.panda.proto;

/// <summary>
/// A purchase the store completed, with the receipt to validate and the store's transaction id.
/// </summary>
public delegate void PurchaseSuccessCallback(InAppPurchaseTemplate template, string receipt, string transactionId);
