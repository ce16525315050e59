/*
 * Whitespace-free templates for named events; the payload at {2} goes in unquoted as raw JSON, and
 * the second template drops it.
 */
using System.Text.RegularExpressions;

namespace Swrve
{
	public class NamedEvent
	{
		public static readonly string FormatString =
			Regex.Replace( @"
{{
 ""type"":""event"",
 ""time"":{0},
 ""name"":""{1}"",
 ""payload"":{2}
}}", @"\s", string.Empty );

		public static readonly string NoPayloadFormatString =
			Regex.Replace( @"
{{
 ""type"":""event"",
 ""time"":{0},
 ""name"":""{1}""
}}", @"\s", string.Empty );
	}
}
