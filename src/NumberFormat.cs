using System.Globalization;

/// <summary>
/// Number text that does not depend on the device's culture.
/// </summary>
public static class NumberFormat
{
	/// <summary>
	/// The value rounded to at most three decimals, with a '.' point: 1.23456 gives "1.235".
	/// </summary>
	public static string approxFormat(float value)
	{
		return value.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
