// Stand-in for OpenIAB (OnePF.OpenIABEventManager): the store's answers arrive as these events.
using System;
using UnityEngine;

namespace OnePF
{
	public class OpenIABEventManager : MonoBehaviour
	{
		public static event Action billingSupportedEvent;
		/// <summary>
		/// Nothing in this stub raises this event, inventory failure, purchase success or consume
		/// success; in OpenIAB the store's replies raise each of them.
		/// </summary>
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<Inventory> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<Purchase> purchaseSucceededEvent;
		public static event Action<int, string> purchaseFailedEvent;
		public static event Action<Purchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;

		internal static void RaiseBillingSupported()
		{
			if (billingSupportedEvent != null)
			{
				billingSupportedEvent();
			}
		}

		internal static void RaiseQueryInventorySucceeded(Inventory inventory)
		{
			if (queryInventorySucceededEvent != null)
			{
				queryInventorySucceededEvent(inventory);
			}
		}

		internal static void RaisePurchaseFailed(int errorCode, string error)
		{
			if (purchaseFailedEvent != null)
			{
				purchaseFailedEvent(errorCode, error);
			}
		}

		internal static void RaiseConsumePurchaseFailed(string error)
		{
			if (consumePurchaseFailedEvent != null)
			{
				consumePurchaseFailedEvent(error);
			}
		}
	}
}
