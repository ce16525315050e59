/*
 * Whitespace-free JSON template for session_end events, taking only the time.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class SessionEndEvent
	{
		public static readonly string FormatString =
			Regex.Replace( @"
{{
 ""type"":""session_end"",
 ""time"":{0}
}}", @"\s", string.Empty );
	}
}
