// Stand-in for OpenIAB (OnePF.Inventory): the products and purchases the store reported. The stand-in store
// reports an empty one.
using System.Collections.Generic;

namespace OnePF
{
	public class Inventory
	{
		private readonly Dictionary<string, Purchase> purchaseMap = new Dictionary<string, Purchase>();

		/// <summary>The stand-in store lists no products.</summary>
		public SkuDetails GetSkuDetails(string sku)
		{
			return null;
		}

		public Purchase GetPurchase(string sku)
		{
			Purchase purchase;
			purchaseMap.TryGetValue(sku, out purchase);
			return purchase;
		}

		public bool HasPurchase(string sku)
		{
			return purchaseMap.ContainsKey(sku);
		}

		public void AddPurchase(Purchase purchase)
		{
			purchaseMap[purchase.Sku] = purchase;
		}

		public void ErasePurchase(string sku)
		{
			purchaseMap.Remove(sku);
		}

		public List<Purchase> GetAllPurchases()
		{
			return new List<Purchase>(purchaseMap.Values);
		}

		public override string ToString()
		{
			return "Inventory {purchases: " + string.Join(", ", GetAllPurchases()) + "}";
		}
	}
}
