/*
 * Set helpers for enum-valued HashSets that test for, or collect, values both sets share.
 */
using System;
using System.Collections.Generic;

public class SetUtils
{
	public static bool HaveCommonValue<T>(HashSet<T> left, HashSet<T> right) where T : struct, IConvertible
	{
		// The generic constraint cannot require an enum, so it is checked at run time.
		if (!typeof(T).IsEnum)
		{
			throw new ArgumentException("T must be of type enum.");
		}
		bool result = false;
		// Stops at the first shared value; an empty left set gives false.
		foreach (T current in left)
		{
			if (right.Contains(current))
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public static HashSet<T> GetCommonValues<T>(HashSet<T> left, HashSet<T> right) where T : struct, IConvertible
	{
		if (!typeof(T).IsEnum)
		{
			throw new ArgumentException("T must be of type enum.");
		}
		// The result is a new set, and neither input is changed.
		HashSet<T> hashSet = new HashSet<T>();
		foreach (T current in left)
		{
			if (right.Contains(current))
			{
				hashSet.Add(current);
			}
		}
		return hashSet;
	}
}
