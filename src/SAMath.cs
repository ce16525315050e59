/*
 * Rounds midpoints away from zero instead of using .NET's default banker's rounding, so 2.5 gives
 * 3 and -2.5 gives -3.
 */
using System;

public static class SAMath
{
	public static float Round(float value)
	{
		return (float)Math.Round((double)value, MidpointRounding.AwayFromZero);
	}

	public static int RoundToInt(float value)
	{
		return (int)Math.Round((double)value, MidpointRounding.AwayFromZero);
	}

	public static float Round(float value, int digits)
	{
		return (float)Math.Round((double)value, digits, MidpointRounding.AwayFromZero);
	}

	public static double Round(double value)
	{
		return Math.Round(value, MidpointRounding.AwayFromZero);
	}
}
