/*
 * The result is never null, and a null or empty url gives an empty map. Everything after the first
 * '?' is read, or the whole string when there is no '?', up to any '#'.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Reads the query of a deep link url ("scheme://host/path?macro=x&amp;a=b") into its keys and
/// values, unescaped.
/// </summary>
public class DeepLinkingParser
{
	public Dictionary<string, string> ParseUrl(string url)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		if (string.IsNullOrEmpty(url))
		{
			return result;
		}
		int queryStart = url.IndexOf('?');
		string query = queryStart >= 0 ? url.Substring(queryStart + 1) : url;
		int fragmentStart = query.IndexOf('#');
		if (fragmentStart >= 0)
		{
			query = query.Substring(0, fragmentStart);
		}
		foreach (string pair in query.Split('&'))
		{
			if (pair.Length == 0)
			{
				continue;
			}
			int equals = pair.IndexOf('=');
			string key = equals >= 0 ? pair.Substring(0, equals) : pair;
			string value = equals >= 0 ? pair.Substring(equals + 1) : string.Empty;
			// Plus signs become spaces before unescaping. A repeated key keeps its last value, and
			// a pair without '=' maps to an empty string.
			result[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
		}
		return result;
	}
}
