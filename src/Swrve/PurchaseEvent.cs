/*
 * Whitespace-free JSON template for purchase events; item and currency are quoted, and cost and
 * quantity go in raw.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class PurchaseEvent
	{
		public static readonly string FormatString =
			 Regex.Replace( @"
{{
	""type"":""purchase"",
	""time"":{0},
	""item"":""{1}"",
	""currency"":""{2}"",
	""cost"":{3},
	""quantity"":{4}
}}", @"\s", string.Empty );
	}
}
