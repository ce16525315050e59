/*
 * Whitespace-free template for user events; {1} inserts the attributes object unquoted.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class UserUpdateEvent 
	{
		public static readonly string FormatString =
			Regex.Replace( @"
{{
	""type"":""user"",
	""time"":{0},
	""attributes"":{1}
}}", @"\s", string.Empty );
	}
}
