/*
 * Wraps the OpenIAB billing plugin behind the game's PurchaseProcess interface, keeping one
 * purchase and one consume in flight at a time. Init subscribes the event handlers and starts the
 * service. Once billing is reported supported, the store inventory is queried for every configured
 * purchase id. A successful query caches the inventory, awards purchases that completed earlier,
 * and replays purchase events that arrived before the cache existed. The plugin's success and
 * failure events then fire the callbacks held in the current process data, clear that data and
 * drop the matching busy flag.
 */
using System.Collections.Generic;
using System;
using com.torvinex.panda.proto;
using UnityEngine;
using OnePF;

public class OpenIABPurchaseProcess : PurchaseProcess
{
	/// <summary>
	/// Set only after the store call is made and cleared by PurchaseDone, so it stays true from
	/// purchaseProduct until a success or failure event comes back.
	/// </summary>
	private bool busyWithPurchase;
	/// <summary>
	/// Same lifecycle as busyWithPurchase, but for consumes; the two flags are independent, so a
	/// purchase and a consume may run together.
	/// </summary>
	private bool busyWithConsume;
	/// <summary>
	/// Holds the callbacks for the purchase in flight; the handlers null each callback after firing
	/// it so a repeated event can't invoke it twice.
	/// </summary>
	private PurchaseProcessData currentPurchaseProcessData = null;
	private PurchaseProcessData currentConsumePurchaseProcessData = null;		
	/// <summary>
	/// Purchase events that arrive while inventory is still null are kept here; it stays null until
	/// the first such event and is reset to null after the next successful inventory query replays
	/// them.
	/// </summary>
	private List<Purchase> queuedPurchases = null;
	/// <summary>
	/// Keeps the enum's default value unless the billing-not-supported handler finds the
	/// unavailable marker in its error text.
	/// </summary>
	private PurchasingUnavailableReason cannotDoPurchaseReason;

	private enum BillingSupported
	{
		Supported,
		Unsupported,
		Unknown
	};
	/// <summary>
	/// Starts as Unknown, so CanDoPurchases reports false until a billing-supported or
	/// inventory-success event arrives.
	/// </summary>
	private BillingSupported billingSupportedStatus = BillingSupported.Unknown;

	/// <summary>
	/// Matched as a substring of the error message passed to the billing-not-supported event, not
	/// compared as a whole string.
	/// </summary>
	private const string BILLING_RESPONSE_RESULT_BILLING_UNAVAILABLE = "response: 3"; 

	/// <summary>
	/// Null until the first successful inventory query; each later query replaces it, and most
	/// price and SKU lookups fall back to config values while it is null.
	/// </summary>
	private Inventory inventory;

	#region All of our IAP code

	public OpenIABPurchaseProcess()
	{
	}

	/// <summary>
	/// Sku mappings are registered before OpenIAB.init, so the store ids are known when the service
	/// starts.
	/// </summary>
	void InitializeOpenIAB()
	{
		using (new DebugLogMethod())
		{
			SetupSkuMappings();

			Options options = CreateOptions();

			// Transmit options and start the service 
			OpenIAB.init(options);

			OpenIAB.enableDebugLogging(true);
		}
	}
	
	void AddEventHandlers()
	{
		using (new DebugLogMethod())
		{
			// Creates the GameObject that hosts the event manager before any handler is attached
			// to its static events.
			CreateEventHandler();
			
			OpenIABEventManager.billingSupportedEvent += HandlebillingSupportedEvent;
			OpenIABEventManager.billingNotSupportedEvent += HandlebillingNotSupportedEvent;

			OpenIABEventManager.queryInventorySucceededEvent += HandleQueryInventorySucceededEvent;
			OpenIABEventManager.queryInventoryFailedEvent += HandleQueryInventoryFailedEvent;

			OpenIABEventManager.purchaseSucceededEvent += HandlePurchaseSucceededEvent;
			OpenIABEventManager.purchaseFailedEvent += HandlePurchaseFailedEvent;

			OpenIABEventManager.consumePurchaseSucceededEvent += HandleConsumePurchaseSucceededEvent;
			OpenIABEventManager.consumePurchaseFailedEvent += HandleconsumePurchaseFailedEvent;		
		}
	}

	Options CreateOptions()
	{
		using (new DebugLogMethod())
		{
			Options openIABOptions;

			openIABOptions = new Options();
			// Inventory check timeout of 20000 ms is 20 seconds; store discovery is given 10000
			// ms, 10 seconds.
			openIABOptions.checkInventoryTimeoutMs = 20000;
			openIABOptions.discoveryTimeoutMs = 10000;
			// Automatic inventory checking is turned off; inventory is instead queried explicitly
			// once billing is reported supported.
			openIABOptions.checkInventory = false;
			openIABOptions.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
			openIABOptions.prefferedStoreNames = new string[] { OpenIAB_Android.STORE_GOOGLE };

			openIABOptions.storeKeys = new Dictionary<string, string>()
			{
				{ OpenIAB_Android.STORE_GOOGLE, GameManager.instance.envConfig.googlePlayLicenceKey }
			};

			return openIABOptions;
		}
	}

	public override PurchasingUnavailableReason GetPurchasingUnavailableReason()
	{
		return cannotDoPurchaseReason;			
	}

	private void DebugDumpInventory()
	{
		using (new DebugLogMethod())
		{
			if (inventory != null)
			{
				Logger.DebugCh(LogChannels.IAP_Debug, "Debug dump Inventory = " + inventory.ToString());
			}
			else
			{
				Logger.DebugCh(LogChannels.IAP_Debug, "Debug dump Inventory = null");				
			}
		}
	}

	void SetupSkuMappings()
	{
		using (new DebugLogMethod())
		{
			Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Setting up SKU mappings.");
			
			// Registers, for every available template, the internal id against each store id it
			// has; a template with no Android or Apple identifier simply gets no mapping for that
			// store.
			foreach (InAppPurchaseTemplate template in GameManager.instance.gameConfig.FindAvailableInAppPurchases())
			{			
				if (!string.IsNullOrEmpty(template.androidIdentifier))
				{
					Logger.DebugCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Mapping Google '" + template.id + "' -> '" + template.androidIdentifier + "'.");
					OpenIAB.mapSku(template.id, OpenIAB_Android.STORE_GOOGLE, template.androidIdentifier);
				}
				
				if (!string.IsNullOrEmpty(template.appleIdentifier))
				{
					Logger.DebugCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Mapping iOS '" + template.id + "' -> '" + template.appleIdentifier + "'.");				
					OpenIAB.mapSku(template.id, OpenIAB_iOS.STORE, template.appleIdentifier);
				}
			}
		}
	}
	
	void QuerySkusFromGameConfig()
	{
		using (new DebugLogMethod())
		{
			// Queries by internal ids; the store-specific ids come from the mappings set up in
			// SetupSkuMappings.
			List<string> skus = GameManager.instance.gameConfig.FindAvailableInAppPurchases().ConvertAll(input => input.id);
			OpenIAB.queryInventory(skus.ToArray());
		}
	}

	private void HandlebillingSupportedEvent()
	{
		using (new DebugLogMethod())
		{
			Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Billing supported");
			// Marks billing as supported before the inventory query, so CanDoPurchases turns true
			// even while that query is still pending.
			billingSupportedStatus = BillingSupported.Supported;

			Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Querying Products From Server");
			QuerySkusFromGameConfig();
		}
	}

	private void HandlebillingNotSupportedEvent(string error)
	{
		using (new DebugLogMethod())
		{
			billingSupportedStatus = BillingSupported.Unsupported;
			Logger.WarnCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Billing is not supported. " + error);
			// Example: an error containing "response: 3" sets AndroidBillingAPINotSupported; any
			// other text leaves the reason unchanged while the status still becomes Unsupported.
			if (!string.IsNullOrEmpty(error) && error.Contains(BILLING_RESPONSE_RESULT_BILLING_UNAVAILABLE))
			{
				cannotDoPurchaseReason = PurchasingUnavailableReason.AndroidBillingAPINotSupported;
			}
		}
	}

	/// <summary>
	/// Only purchases whose state maps to Purchased are passed on for receipt validation; canceled,
	/// refunded, expired and unknown states are not.
	/// </summary>
	bool ShouldQueuePurchase(Purchase purchase)
	{
		using (new DebugLogMethod())
		{
			// A good indicator that there hasn't been an error with IAP
			// http://developer.android.com/reference/com/android/vending/billing/IInAppBillingService.html
			PurchaseState purchaseState = PurchaseStateHelper.GetPurchaseStateForPurchase(purchase);
			return purchaseState == PurchaseState.Purchased;
		}
	}

	void AwardCompletedPurchases()
	{
		using (new DebugLogMethod())
		{
			Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Awarding completed purchases.");

			// It's possible a user purchased something and then abnormally exited the app
			// so the OpenIAB process never gets to handle its event.  This check is an easy catch
			// all for when a user wants purchases awarded.
			foreach (var purchase in inventory.GetAllPurchases())
			{
				if(purchase != null) {
					if (ShouldQueuePurchase(purchase)) 
					{
						BuyPremiumCurrencyHelper.GetInstance().QueueValidatePreviousExistingReceipt(purchase.Sku, purchase.OrderId, PackageReceiptData(purchase));
					}
					else
					{
						Logger.WarnCh(LogChannels.IAP_QueuedReceipt, "User has an incomplete, lingering purchase: " + purchase.ToString());
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds a JSON object with two keys, originalJson and signature, taken from the purchase;
	/// this string is what the success callbacks and receipt validation receive.
	/// </summary>
	private string PackageReceiptData(Purchase purchase)
	{
		using (new DebugLogMethod())
		{
			Dictionary<string, object> details = new Dictionary<string, object>();
			details["originalJson"] = purchase.OriginalJson;
			details["signature"] = purchase.Signature;
			return JsonWrapper.Serialize(details);
		}
	}

	private void HandleQueryInventorySucceededEvent(Inventory queriedInventory)
	{
		using (new DebugLogMethod())
		{
			Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Quering Server Inventory Succeeded");

			// Reset our old inventory if it isn't already null
			if(inventory != null)
			{
				inventory = null;
				Logger.WarnCh(LogChannels.IAP_Reg, "Multiple queryInventory calls!");
			} 

			// Assigning inventory before the replay below matters: HandlePurchaseSucceededEvent
			// queues again whenever inventory is null.
			inventory = queriedInventory;
			DebugDumpInventory();
			// Earlier completed purchases are awarded before queued purchase events are replayed.
			AwardCompletedPurchases();

			billingSupportedStatus = BillingSupported.Supported;

			SkuDetailsReceived();

			// Replays purchases that succeeded before the inventory existed; with inventory now
			// set, each goes through the normal success path instead of being queued again.
			if(queuedPurchases != null && inventory != null)
			{
				foreach(var purchase in queuedPurchases) 
				{
					HandlePurchaseSucceededEvent(purchase);
				}
			}
			queuedPurchases = null;
		}
	}

	private void HandleQueryInventoryFailedEvent(string error)
	{
		using (new DebugLogMethod())
		{
			Logger.WarnCh(LogChannels.IAP_Products, "OpenIABPurchaseProcess: Error Querying Inventory! Reason '" + error + "'");
			// A failed query also marks billing unsupported, so CanDoPurchases turns false even
			// after an earlier billing-supported event.
			billingSupportedStatus = BillingSupported.Unsupported;
		}
	}

	private void HandlePurchaseSucceededEvent (Purchase purchase)
	{
		// Without an inventory the purchase is only stored and no callback fires yet;
		// HandleQueryInventorySucceededEvent replays it later.
		if(inventory == null) {
			Debug.Log("Queueing purchase because no inventory: " + purchase.ToString());
			if(queuedPurchases == null) {
				queuedPurchases = new List<Purchase>();
			}
			queuedPurchases.Add(purchase);
			return;
		}

		using (new DebugLogMethod())
		{
			Logger.LogCh(LogChannels.IAP_Successful, "OpenIABPurchaseProcess: Purchase Success: " + purchase.ToString());
			// Adds the purchase to the cached inventory so a later consume attempt can find it
			// with GetPurchase.
			inventory.AddPurchase(purchase);

			if (currentPurchaseProcessData != null && currentPurchaseProcessData.onSuccessCallback != null)
			{
				InAppPurchaseTemplate productInfo = GameManager.instance.gameConfig.GetInAppPurchase(currentPurchaseProcessData.purchaseID);
				// The product passed to the callback comes from the current process data, not from
				// the purchase's own sku.
				currentPurchaseProcessData.onSuccessCallback(productInfo, PackageReceiptData(purchase), purchase.OrderId);
				currentPurchaseProcessData.onSuccessCallback = null;
			}

			// Runs whether or not a callback was present, so the busy flag is always released on a
			// success event.
			PurchaseDone();
		}
	}

	private void HandlePurchaseFailedEvent(int errorCode, string error)
	{
		using (new DebugLogMethod())
		{
			// Error code -1 marks failures raised locally by StartPurchaseAttempt and
			// StartConsumePurchaseAttempt rather than by the store.
			Logger.ErrorCh (LogChannels.IAP_Reg, ErrorCode.IAP_PURCHASE_FAIL, "OpenIABPurchaseProcess: Purchase Failed for error code: " + errorCode + ", reason '" + error + "'");

			if (currentPurchaseProcessData != null && currentPurchaseProcessData.onFailCallback != null)
			{
				InAppPurchaseTemplate productInfo = GameManager.instance.gameConfig.GetInAppPurchase(currentPurchaseProcessData.purchaseID);
				currentPurchaseProcessData.onFailCallback(productInfo);
				currentPurchaseProcessData.onFailCallback = null;
			}

			PurchaseDone();
		}
	}

	private void HandleConsumePurchaseSucceededEvent(Purchase purchase)
	{
		using (new DebugLogMethod())
		{
			Logger.LogCh(LogChannels.IAP_Successful, "OpenIABPurchaseProcess: Consume Purchase Success: '" + purchase.OrderId + "'.");
			Logger.LogCh(LogChannels.IAP_Debug, "OpenIABPurcahseProcess: Consume Purcahse Success: '" + purchase + "'.");

			if(inventory != null)
			{
				// Removes the consumed sku from the cached inventory so GetPurchase no longer
				// returns it there.
				inventory.ErasePurchase(purchase.Sku);
			}

			if (currentConsumePurchaseProcessData.onSuccessCallback != null)
			{
				InAppPurchaseTemplate productInfo = GameManager.instance.gameConfig.GetInAppPurchase(currentConsumePurchaseProcessData.purchaseID);
				currentConsumePurchaseProcessData.onSuccessCallback(productInfo, PackageReceiptData(purchase), purchase.OrderId);
				currentConsumePurchaseProcessData.onSuccessCallback = null;
			}

			ConsumeDone();
		}
	}

	private void HandleconsumePurchaseFailedEvent(string error)
	{
		using (new DebugLogMethod())
		{
			Logger.ErrorCh(LogChannels.IAP_Reg, ErrorCode.IAP_CONSUME_PURCHASE_ERROR, "OpenIABPurchaseProcess: Consume Purchase Failed for reason '" + error + "'");

			if (currentConsumePurchaseProcessData.onFailCallback != null)
			{
				InAppPurchaseTemplate productInfo = GameManager.instance.gameConfig.GetInAppPurchase(currentConsumePurchaseProcessData.purchaseID);
				currentConsumePurchaseProcessData.onFailCallback(productInfo);
				currentConsumePurchaseProcessData.onFailCallback = null;
			}

			ConsumeDone();
		}
	}

	/// <summary>
	/// Shared tail of both purchase handlers: clears the process data, releases the busy flag and
	/// invalidates notifications.
	/// </summary>
	void PurchaseDone()
	{
		using (new DebugLogMethod())
		{
			if (currentPurchaseProcessData != null)
			{
				// The data object is cleared in place rather than replaced, so the reference held
				// in currentPurchaseProcessData stays the same object.
				currentPurchaseProcessData.Clear();
			}

			busyWithPurchase = false;
			Notifications.Invalidate();
		}
	}

	/// <summary>
	/// Consume counterpart of PurchaseDone, called by both consume handlers.
	/// </summary>
	void ConsumeDone()
	{
		using (new DebugLogMethod())
		{
			currentConsumePurchaseProcessData.Clear();

			busyWithConsume = false;
			Notifications.Invalidate();
		}
	}

	/// <summary>
	/// Returns null while no inventory has been received or when the inventory has no details for
	/// the id.
	/// </summary>
	public override SkuDetails GetSkuDetailsFromInventory(string purchaseId)
	{
		using (new DebugLogMethod())
		{
			SkuDetails skuDetails = null;		
			
			if (inventory != null)
			{				
				skuDetails = inventory.GetSkuDetails(purchaseId);
			}
			
			return skuDetails;
		}
	}

	string CreateDeveloperPayloadForPurchase()
	{
		using (new DebugLogMethod())
		{
			// The value sent as developer payload with every purchase request.
			return GameManager.instance.clide;
		}
	}
	
	/// <summary>
	/// The GameObject is marked DontDestroyOnLoad so the event manager, and with it the billing
	/// callbacks, survive scene changes.
	/// </summary>
	static void CreateEventHandler()
	{
		using (new DebugLogMethod())
		{
			GameObject go = new GameObject();
			go.AddComponent<OpenIABEventManager>();
			UnityEngine.Object.DontDestroyOnLoad(go);
		}
	}
#endregion

#region Private Methods
	private enum PurchaseState
	{
		Unknown,
		Purchased,
		Canceled,
		Refunded,		
		Expired,
	}

	private static class PurchaseStateHelper
	{
		/// <summary>
		/// On Android the numeric state maps 0 to Purchased, 1 to Canceled, 2 to Refunded and 3 to
		/// Expired; any other number logs an error and gives Unknown. On iPhone no mapping is done
		/// and Unknown is returned without a log, while any other platform logs a fatal message.
		/// </summary>
		public static PurchaseState GetPurchaseStateForPurchase(Purchase purchase)
		{
			PurchaseState state = PurchaseState.Unknown;

			if (purchase != null)
			{
				if (Application.platform == RuntimePlatform.Android)
				{
					switch (purchase.PurchaseState)
					{
						case 0:
							state = PurchaseState.Purchased;
							break;
						
						case 1:
							state = PurchaseState.Canceled;
							break;
						
						case 2:
							state = PurchaseState.Refunded;
							break;
						
						case 3:
							state = PurchaseState.Expired;
							break;
						
						default:
							Logger.ErrorCh (LogChannels.IAP_Reg, ErrorCode.IAP_PURCHASE_STATE_INVALID, "OpenIABPurchaseProcess: Couldn't decode purchase state for state '" + purchase.PurchaseState + "'.");
							break;
					}
				}
				else if (Application.platform != RuntimePlatform.IPhonePlayer)
				{
					Logger.FatalCh (LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Couldn't get purchase state for platform '" + Application.platform + "'.");
				}
			}
			else
			{
				Logger.ErrorCh (LogChannels.IAP_Reg, ErrorCode.IAP_PURCHASE_STATE_INVALID, "OpenIABPurchaseProcess: Couldn't get purchase state for null purchase.");				
			}

			return state;
		}
	}
#endregion

#region Purchase Process Interface
	/// <summary>
	/// Handlers are subscribed before the service starts, so they are in place for the events the
	/// service raises.
	/// </summary>
	public override void Init()
	{
		using (new DebugLogMethod())
		{
			AddEventHandlers();
			InitializeOpenIAB();
		}
	}

	public override bool CanDoPurchases()
	{
		using (new DebugLogMethod())
		{
			return billingSupportedStatus == BillingSupported.Supported;
		}
	}

	public override bool CanConsumePurchase(string purchaseId)
	{
		using (new DebugLogMethod())
		{
			// iPhone always reports consumable; Android requires the purchase in the cached
			// inventory; every other platform logs an error and reports false.
			if (Application.platform == RuntimePlatform.IPhonePlayer) {
				return true;
			} else if (Application.platform == RuntimePlatform.Android) {
				return inventory != null && inventory.HasPurchase(purchaseId);
			}
			Logger.ErrorCh (LogChannels.IAP_Reg, ErrorCode.IAP_CONSUME_PURCHASE_ERROR, "OpenIABPurchaseProcess: Trying to consume purchase that is not in users purchases list '" + purchaseId + "'");
			return false;
		}
	}

	public override bool IsBusyDoingPurchase()
	{
		using (new DebugLogMethod())
		{
			return busyWithPurchase;
		}
	}

	public override bool IsBusyConsumingPurchase()
	{
		using (new DebugLogMethod())
		{
			return busyWithConsume;
		}
	}

	public override bool DoSkuDetailsExist(string purchaseId)
	{
		// With the feature flag on, an item counts as existing only if the store inventory
		// returned details for it; with the flag off every id counts as existing.
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CheckIfSkuDetailsExist))
		{
			// during development there has been problems with IAPs not existing in in playstore
			// so we had to find some sort of way to find broken items and only display items that exist
			// this should only go out if its tested and proven that the items are there
			SkuDetails skudetails = GetSkuDetailsFromInventory(purchaseId);
			return skudetails != null ? true : false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// Prefers the store's localized price string; without one it builds a dollar string from
	/// config, e.g. a USDAmount of 4.99 gives "$4.99", and otherwise returns an empty string.
	/// </summary>
	public override string GetCostString(string purchaseId)
	{
		using (new DebugLogMethod())
		{			
			if (inventory != null)
			{
				SkuDetails skuDetails = inventory.GetSkuDetails(purchaseId);
				if (skuDetails != null)
				{
					return skuDetails.Price;
				}
			}
			
			Logger.WarnCh(LogChannels.IAP_Products, "OpenIABPurchaseProcess Get Cost String: Couldn't find productId in store products '" + purchaseId + "'");
			InAppPurchaseTemplate template = GetTemplateForPurchaseId(purchaseId);
			if (template != null) {
				return "$" + template.USDAmount;
			}
			Logger.ErrorCh (LogChannels.IAP_Products, ErrorCode.IAP_PRODUCT_NOT_FOUND, "Could not find cost string for purchase id " + purchaseId);
		}		
		return String.Empty;		
	}

	public override float GetCostOfPurchase(string purchaseId)
	{
		using (new DebugLogMethod())
		{
			SkuDetails skuDetails = GetSkuDetailsFromInventory(purchaseId);
			if (skuDetails != null)
			{				
				float num = 0f;
				// float.TryParse here uses the current culture, e.g. "0.99" parses to 0.99f where
				// a dot is the decimal separator; on failure the config USDAmount is used and,
				// failing that, 0.
				if (float.TryParse(skuDetails.PriceValue, out num))
				{
					return num;
				}
				Logger.ErrorCh (LogChannels.IAP_Products, ErrorCode.IAP_PRICE_INVALID, "Price '" + skuDetails.PriceValue + "' couldn't be parsed to float for  " + purchaseId);
			}
			InAppPurchaseTemplate template = GetTemplateForPurchaseId(purchaseId);
			if (template != null) {
				return template.USDAmount;
			}
			Logger.ErrorCh (LogChannels.IAP_Products, ErrorCode.IAP_PRODUCT_NOT_FOUND, "Could not find price for purchase id " + purchaseId);
			return 0f;			
		}
	}

	public override string GetCurrencyCodeOfPurchase(string purchaseId)
	{
		using (new DebugLogMethod())
		{
			SkuDetails skuDetails = GetSkuDetailsFromInventory(purchaseId);
			if (skuDetails != null)
			{			
				return skuDetails.CurrencyCode; 
			}
			Logger.ErrorCh (LogChannels.IAP_Products, ErrorCode.IAP_PRODUCT_NOT_FOUND, "OpenIABPurchaseProcess Get Currency Code: Couldn't find productId in store products '" + purchaseId + "'");
			// Returned whenever the store inventory has no details for the id, including before
			// the first inventory query succeeds.
			return PurchaseUtil.UNKNOWN_CURRENCY;
		}
	}

	public override void StartPurchaseAttempt(PurchaseProcessData purchaseData)
	{
		using (new DebugLogMethod())
		{
			// A second purchase request while one is in flight is rejected through the failure
			// handler instead of starting another store call.
			if (busyWithPurchase)
			{
				HandlePurchaseFailedEvent (-1, "OpenIABPurchaseProcess: Busy with another purchase");
				return;
			}

			currentPurchaseProcessData = purchaseData;

			// This is our internal ID
			InAppPurchaseTemplate productInfo = GameManager.instance.gameConfig.GetInAppPurchase(currentPurchaseProcessData.purchaseID);

			// Tries to make sure the SKU info is available
			SkuDetails skuDetails = GetSkuDetailsFromInventory(purchaseData.purchaseID);

			// Refusing the purchase when the store has no details for the id stops requests for
			// items the store does not know.
			if(skuDetails == null)
			{
				HandlePurchaseFailedEvent (-1, "OpenIABPurchaseProcess: Unable to find purchase in the inventory.");
				return;
			}


			Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Preparing to purchase product: " + currentPurchaseProcessData.purchaseID);

			// http://developer.android.com/google/play/billing/billing_integrate.html#billing-purchase
			// We don't use it (yet) but save it with the purchase just in case our list gets messed up
			OpenIAB.purchaseProduct(productInfo.id, CreateDeveloperPayloadForPurchase());
			// Set only after the store call is made, so the early failure returns above never mark
			// the process busy.
			busyWithPurchase = true;
		}
	}

	public override void StartConsumePurchaseAttempt(PurchaseProcessData consumePurchaseData, string transactionId)
	{
		using (new DebugLogMethod())
		{
			if (busyWithConsume)
			{
				Debug.Log("Start consume purchase Busy");
				HandlePurchaseFailedEvent (-1, "OpenIABPurchaseProcess: Busy with another consume purchase");
				return;
			}
			
			currentConsumePurchaseProcessData = consumePurchaseData;
			// This is our internal ID
			InAppPurchaseTemplate productInfo = GameManager.instance.gameConfig.GetInAppPurchase(consumePurchaseData.purchaseID);
			
			// Tries to make sure the SKU info is available
			SkuDetails skuDetails = GetSkuDetailsFromInventory(consumePurchaseData.purchaseID);
			if(skuDetails == null)
			{
				HandlePurchaseFailedEvent (-1, "OpenIABPurchaseProcess: Unable to find purchase in the inventory.");
				return;				
			}
						
			// Always false in google test package because nothing have been purchased.
			if(inventory != null)
			{
				string id = consumePurchaseData.purchaseID;
				Purchase purchase = inventory.GetPurchase(id);
				if(purchase != null)
				{
					Logger.LogCh(LogChannels.IAP_Reg, "OpenIABPurchaseProcess: Preparing to consume purchased product: " + currentConsumePurchaseProcessData.purchaseID);
					
					OpenIAB.consumeProduct(purchase);
					// Busy is set only once a purchase was found and handed to the store for
					// consumption.
					busyWithConsume = true;
				}
				else
				{
					HandlePurchaseFailedEvent (-1, "OpenIABPurchaseProcess: Unable to find product in user purchases");
				}
			}
		}
	}

	/// <summary>
	/// Falls back to returning the given id unchanged when no template exists for it.
	/// </summary>
	string GetAppleIdForPurchaseId(string purchaseId)
	{
		InAppPurchaseTemplate template = GameManager.instance.gameConfig.GetInAppPurchase(purchaseId);
		if (template == null)
		{
			Logger.ErrorCh(LogChannels.IAP_Products, ErrorCode.IAP_PRODUCT_NOT_FOUND, "No Apple Identifier found for purchase id: " + purchaseId);
			return purchaseId;	
		}
		return template.appleIdentifier;
	}
	
	/// <summary>
	/// Linear scan returning the first template whose Apple identifier equals the argument, or null
	/// when none matches.
	/// </summary>
	InAppPurchaseTemplate GetTemplateForAppleId(string purchaseId)
	{
		foreach (InAppPurchaseTemplate template in GameManager.instance.gameConfig.gameConfigTo.inAppPurchases)
		{
			if (template.appleIdentifier == purchaseId)
			{
				return template;
			}
		}
		return null;
	}


	public override void RestorePurchases()
	{
		Logger.InfoCh(LogChannels.IAP_Products, "restoreTransactions");
		// Only starts the restore request; this method does not wait for or handle its result.
		OpenIAB.restoreTransactions();
	}
#endregion
}
