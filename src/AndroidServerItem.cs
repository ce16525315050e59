/*
 * Splits a store price into the currency text before its first digit and the number from there on,
 * maps that text to an ISO currency code through a static table built on first use, and falls back
 * to USD or a fixed price when lookup or parsing fails.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

public class AndroidServerItem
{
	private static Dictionary<string, string> CurrencySymbolToISOCode;
	public GoogleSkuInfo itemInfo;
	public string currencyISOCode;
	public float itemPrice;
	
	public AndroidServerItem(GoogleSkuInfo itemInfo)
	{
		this.itemInfo = itemInfo;
		
		string currencyString = string.Empty;
		string priceString = string.Empty;
		// For "$0.99" this gives "$" and "0.99"; with no digit the price text stays empty and the
		// fixed price is used.
		for (int i = 0; i < itemInfo.price.Length; i++)
		{
			if (char.IsDigit(itemInfo.price[i]))
			{
				priceString = itemInfo.price.Substring(i);
				break;
			}
			else
				currencyString += itemInfo.price[i];
		}
		
		if (CurrencySymbolToISOCode == null)
		{
			CurrencySymbolToISOCode = new Dictionary<string, string>();
			Logger.DebugCh("IAP", "Num Cultures: " + CultureInfo.GetCultures(CultureTypes.SpecificCultures).Length);
			foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
			{
			    RegionInfo region = new RegionInfo(culture.LCID);
				// Cultures that share a symbol overwrite each other's entry, so the last one
				// enumerated wins.
				CurrencySymbolToISOCode[culture.NumberFormat.CurrencySymbol] = region.ISOCurrencySymbol;
			}
		}
		
		if (CurrencySymbolToISOCode.ContainsKey(currencyString))
		{
			currencyISOCode = CurrencySymbolToISOCode[currencyString];
		} else {
			Logger.DebugCh("IAP", "AndroidPurchaseProcess: Unable to determin currency code, defaulting to 'USD'");
			currencyISOCode = "USD";
		}
		
		if (!float.TryParse(priceString, out itemPrice))
		{
			Logger.DebugCh("IAP", "AndroidPurchaseProcess: Unable to parse price from server, defaulting to 0.59");
			itemPrice = 0.59f;
		}
		Logger.DebugCh("IAP", "New AndroidServerItem: " + currencyISOCode + ", " + itemPrice);
	}
}
