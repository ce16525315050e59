/*
 * Whitespace-free JSON template for currency_given events with time, currency and amount
 * placeholders.
 */
using System.Text.RegularExpressions;

namespace Swrve
{

	public class CurrencyGivenEvent
	{
		public static readonly string FormatString =
			Regex.Replace( @"
{{
	""type"":""currency_given"",
	""time"":{0},
	""given_currency"":""{1}"",
	""given_amount"":{2}
}}", @"\s", string.Empty );
	}
}
