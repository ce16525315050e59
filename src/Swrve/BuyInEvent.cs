/*
 * Builds a compact JSON template for buy-in events by stripping whitespace; string.Format treats
 * the doubled braces as literal.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class BuyInEvent
	{
		public static readonly string FormatString =
			 Regex.Replace( @"
{{
 ""type"":""buy_in"",
 ""time"":{0},
 ""payment_provider"":""{1}"",
 ""reward_currency"":""{2}"",
 ""local_currency"":""{3}"",
 ""reward_amount"":{4},
 ""local_cost"":{5}
}}", @"\s", string.Empty );
	}
}
