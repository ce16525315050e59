// Stand-in for OpenIAB (OnePF.Purchase): one purchase as the store reports it. The stand-in store never makes one;
// a test may.
namespace OnePF
{
	public class Purchase
	{
		public string Sku { get; set; }
		public string OrderId { get; set; }
		public string OriginalJson { get; set; }
		public string Signature { get; set; }
		public int PurchaseState { get; set; }

		public override string ToString()
		{
			return "Purchase {Sku: " + Sku + ", OrderId: " + OrderId + ", PurchaseState: " + PurchaseState + "}";
		}
	}
}
