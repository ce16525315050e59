using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// String helpers: splitting config strings, number text with thousands separators, Base64 of
/// UTF-8 text (chat messages, clan texts), and reusable string builders kept by name.
/// </summary>
public static class StringUtils
{
	private static readonly Dictionary<string, StringBuilder> builders = new Dictionary<string, StringBuilder>();

	public static string[] SplitByComma(string text)
	{
		return Split(text, ',');
	}

	public static string[] SplitByColon(string text)
	{
		return Split(text, ':');
	}

	public static string[] SplitBySemicolon(string text)
	{
		return Split(text, ';');
	}

	public static string[] SplitByHyphen(string text)
	{
		return Split(text, '-');
	}

	public static string[] SplitByPipe(string text)
	{
		return Split(text, '|');
	}

	/// <summary>
	/// The parts between separators, trimmed; none for a null or empty text.
	/// </summary>
	private static string[] Split(string text, char separator)
	{
		if (string.IsNullOrEmpty(text))
		{
			return new string[0];
		}
		string[] parts = text.Split(separator);
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i] = parts[i].Trim();
		}
		return parts;
	}

	public static List<int> SplitToIntByComma(string text)
	{
		List<int> result = new List<int>();
		foreach (string part in SplitByComma(text))
		{
			int value;
			if (int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				result.Add(value);
			}
		}
		return result;
	}

	public static List<float> SplitToFloatByComma(string text)
	{
		List<float> result = new List<float>();
		foreach (string part in SplitByComma(text))
		{
			float value;
			if (float.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				result.Add(value);
			}
		}
		return result;
	}

	/// <summary>
	/// "fire:0.5,ice:2" gives (fire, 0.5) and (ice, 2); pairs whose value is no number are left out.
	/// </summary>
	public static List<StringAndFloat> SplitToStringAndFloats(string text)
	{
		List<StringAndFloat> result = new List<StringAndFloat>();
		foreach (string pair in SplitByComma(text))
		{
			string[] parts = SplitByColon(pair);
			float value;
			if (parts.Length == 2 && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				StringAndFloat item = new StringAndFloat();
				item.type = parts[0];
				item.value = value;
				result.Add(item);
			}
		}
		return result;
	}

	/// <summary>
	/// "4-21" gives (4, 21); anything else gives (0, 0).
	/// </summary>
	public static Vector2 GetFloatRangeFromString(string text)
	{
		string[] parts = SplitByHyphen(text);
		float min, max;
		if (parts.Length == 2
			&& float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out min)
			&& float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out max))
		{
			return new Vector2(min, max);
		}
		return Vector2.zero;
	}

	/// <summary>
	/// "RRGGBB" or "RRGGBBAA", with or without a leading '#'; white when it cannot be read.
	/// </summary>
	public static Color GetColorFromHexString(string hex)
	{
		if (string.IsNullOrEmpty(hex))
		{
			return Color.white;
		}
		hex = hex.Trim().TrimStart('#');
		uint value;
		if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
		{
			return Color.white;
		}
		if (hex.Length == 6)
		{
			value = (value << 8) | 0xFF;
		}
		return new Color(((value >> 24) & 0xFF) / 255f, ((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f);
	}

	public static string AddCommasToNumber(long number)
	{
		return number.ToString("#,0", CultureInfo.InvariantCulture);
	}

	public static string AddCommasToNumber(float number, int digits = 0)
	{
		return AddCommasToDoublePrecisionNumber(number, digits);
	}

	public static string AddCommasToDoublePrecisionNumber(double number, int digits)
	{
		return number.ToString("N" + digits, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The number with zeroes in front up to the given width, e.g. 7 and 3 give "007".
	/// </summary>
	public static string PrefixZeroes(int number, int width)
	{
		return number.ToString(CultureInfo.InvariantCulture).PadLeft(width, '0');
	}

	public static string ToBase64(string text)
	{
		if (text == null)
		{
			return null;
		}
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
	}

	/// <summary>
	/// The text of a Base64 string; text that is not Base64 is returned as it is.
	/// </summary>
	public static string FromBase64(string base64)
	{
		if (string.IsNullOrEmpty(base64))
		{
			return base64;
		}
		try
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
		}
		catch (FormatException)
		{
			return base64;
		}
	}

	/// <summary>
	/// Each "{key}" in the text replaced by its value.
	/// </summary>
	public static string ReplaceParametersInString(string text, Dictionary<string, string> parameters)
	{
		if (string.IsNullOrEmpty(text) || parameters == null)
		{
			return text;
		}
		foreach (KeyValuePair<string, string> parameter in parameters)
		{
			text = text.Replace("{" + parameter.Key + "}", parameter.Value);
		}
		return text;
	}

	/// <summary>
	/// The builder kept under the id, emptied, for a caller to fill.
	/// </summary>
	public static StringBuilder CreateStringBuilder(string id)
	{
		StringBuilder builder;
		if (!builders.TryGetValue(id, out builder))
		{
			builder = new StringBuilder();
			builders[id] = builder;
		}
		builder.Length = 0;
		return builder;
	}

	/// <summary>
	/// Adds the parts to the builder kept under the id.
	/// </summary>
	public static void Append(string id, params string[] parts)
	{
		StringBuilder builder;
		if (!builders.TryGetValue(id, out builder))
		{
			builder = CreateStringBuilder(id);
		}
		foreach (string part in parts)
		{
			builder.Append(part);
		}
	}

	/// <summary>
	/// The parts joined, built in the builder kept under the id.
	/// </summary>
	public static string CreateString(string id, params string[] parts)
	{
		StringBuilder builder = CreateStringBuilder(id);
		foreach (string part in parts)
		{
			builder.Append(part);
		}
		return builder.ToString();
	}
}
