/*
 * Whitespace-free template for iap events; placeholders 1 to 3 and 6 are quoted strings, while 0,
 * 4 and 5 are raw values.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class IapEvent
	{

		public static readonly string FormatString =
			Regex.Replace( @"
{{
 ""type"":""iap"",
 ""time"":{0},
 ""app_store"":""{1}"",
 ""reward_currency"":""{2}"",
 ""local_currency"":""{3}"",
 ""reward_amount"":{4},
 ""local_cost"":{5},
 ""receipt"":""{6}""
}}", @"\s", string.Empty );
	}
}
