/*
 * Counts how many times each key has been added, and drops a key once its count falls to zero.
 */
using System.Collections.Generic;

public class ReferenceCounter<T>
{
	private readonly Dictionary<T, int> referenceCounts = new Dictionary<T, int>();

	public ReferenceCounter()
	{
	}

	public void Increase(T key)
	{
		if (this.referenceCounts != null)
		{
			if (this.referenceCounts.ContainsKey(key))
			{
				this.referenceCounts[key]++;
			}
			else
			{
				this.referenceCounts[key] = 1;
			}
		}
	}

	public void Decrease(T key)
	{
		if (this.referenceCounts != null)
		{
			if (this.referenceCounts.ContainsKey(key))
			{
				Dictionary<T, int> dictionary;
				(dictionary = this.referenceCounts)[key] = dictionary[key] - 1;
				// Removing keys at zero keeps the dictionary limited to live keys, so
				// GetCountForKey reports 0 for them.
				if (this.referenceCounts[key] == 0)
				{
					this.referenceCounts.Remove(key);
				}
			}
			else
			{
				this.referenceCounts[key] = 1;
			}
		}
	}

	public int GetCountForKey(T key)
	{
		if (this.referenceCounts.ContainsKey(key))
		{
			return this.referenceCounts[key];
		}
		return 0;
	}
}
