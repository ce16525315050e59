/*
 * Sends a purchase receipt to the server for validation and reports the verdict through the
 * ShouldConsumeTransactionCallback. buildReq packs the receipt data and type into a
 * VALIDATE_RECEIPT request. onResponseSuccess calls the callback with the purchase and transaction
 * ids, the rewards and the retry flag.
 */
using com.torvinex.panda.proto;

public class ValidateReceiptCommand : RpcCommand
{
	private string data;
	private ReceiptType rType;
	private string transactionId;
	private string purchaseId;
	private ShouldConsumeTransactionCallback callback;
	private string customAnalyticsEvent;

	public ValidateReceiptCommand(string data, ReceiptType type, string transactionId, string purchaseId, ShouldConsumeTransactionCallback cb, string customAnalyticsEvent)
	{
		this.customAnalyticsEvent = customAnalyticsEvent;
		this.data = data;
		rType = type;
		callback = cb;
		this.purchaseId = purchaseId;
		this.transactionId = transactionId;
	}

	public override BaseReq buildReq()
	{
		Logger.LogCh("IAP_Validate", "Building validate receipt request, type: " + rType + ", transactionId: " + transactionId + ", purchaseId: " + purchaseId + ", customAnalyticsEvent: " + customAnalyticsEvent);
		ReqValidateReceipt request = new ReqValidateReceipt();
		request.receiptData = data;
		request.receiptType = rType;
		return new BaseReq
		{
			type = ReqRepType.VALIDATE_RECEIPT,
			reqValidateReceipt = request
		};
	}

	protected override void onResponseSuccess(BaseResp response)
	{
		base.onResponseSuccess(response);
		RespValidateReceipt result = response.respValidateReceipt;
		// Only a VALID result passes rewards and the custom analytics event. A missing or
		// non-valid result reports failure with zero rewards and an empty event, and retry is true
		// only if the server sent a result saying so.
		if (result != null && result.result == ValidationResultType.VALID)
		{
			if (callback != null)
			{
				callback(purchaseId, transactionId, result.currencyRewarded, true, result.retry, result.onyxRewarded, customAnalyticsEvent);
			}
		}
		else if (callback != null)
		{
			// The callback is skipped entirely when none was given, in both outcomes.
			callback(purchaseId, transactionId, 0, false, result != null && result.retry, 0, string.Empty);
		}
	}
}
