// Stand-in for OpenIAB (OnePF.SkuDetails): a product's store details, read from the store's JSON
// (Google Play's price, price_amount_micros, price_currency_code).
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace OnePF
{
	public class SkuDetails
	{
		public string Price { get; private set; }
		public string PriceValue { get; private set; }
		public string CurrencyCode { get; private set; }

		public SkuDetails(string jsonString)
		{
			if (string.IsNullOrEmpty(jsonString))
			{
				return;
			}
			JObject json = JObject.Parse(jsonString);
			Price = (string)json["price"];
			CurrencyCode = (string)json["price_currency_code"];
			long? micros = (long?)json["price_amount_micros"];
			if (micros != null)
			{
				PriceValue = (micros.Value / 1000000m).ToString(CultureInfo.CurrentCulture);
			}
		}
	}
}
