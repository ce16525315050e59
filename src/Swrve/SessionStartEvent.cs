/*
 * Whitespace-free JSON template for session_start events; {0} takes the time.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class SessionStartEvent
	{
		public static readonly string FormatString =
			Regex.Replace( @"
{{
	""type"":""session_start"",
	""time"":{0}
}}", @"\s", string.Empty );
	}
}
