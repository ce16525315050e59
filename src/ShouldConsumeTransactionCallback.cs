/// <summary>
/// The server's answer to a receipt validation: what it rewarded, and whether the transaction succeeded or
/// should be retried.
/// </summary>
public delegate void ShouldConsumeTransactionCallback(string purchaseId, string transactionId, int quantity, bool success, bool shouldRetry, int onyxRewarded, string customAnalyticsEvent);
