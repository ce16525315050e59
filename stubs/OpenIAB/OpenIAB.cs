// Stand-in for OpenIAB (OnePF.OpenIAB), the in-app billing plugin: the store answers unpaid. Billing is supported,
// the inventory it returns is empty, every purchase ends in the purchase-failed event and every consume in the
// consume-failed event. Events are raised at once, through OpenIABEventManager.
using System.Collections.Generic;

namespace OnePF
{
	public static class OpenIAB
	{
		private static readonly Dictionary<string, Dictionary<string, string>> skuMappings = new Dictionary<string, Dictionary<string, string>>();

		public static void init(Options options)
		{
			OpenIABEventManager.RaiseBillingSupported();
		}

		/// <summary>The stand-in writes no log of its own.</summary>
		public static void enableDebugLogging(bool enabled)
		{
		}

		public static void mapSku(string sku, string storeName, string storeSku)
		{
			if (!skuMappings.ContainsKey(storeName))
			{
				skuMappings[storeName] = new Dictionary<string, string>();
			}
			skuMappings[storeName][sku] = storeSku;
		}

		public static void queryInventory(string[] skus)
		{
			OpenIABEventManager.RaiseQueryInventorySucceeded(new Inventory());
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			OpenIABEventManager.RaisePurchaseFailed(-1, "The store took no payment for " + sku);
		}

		public static void consumeProduct(Purchase purchase)
		{
			OpenIABEventManager.RaiseConsumePurchaseFailed("The store has no purchase " + purchase.Sku + " to consume");
		}

		/// <summary>Nothing was ever bought, so there is nothing to restore.</summary>
		public static void restoreTransactions()
		{
		}
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public static class OpenIAB_iOS
	{
		public const string STORE = "appstore";
	}
}
