using System;
using System.Collections.Generic;

/// <summary>
/// The buff ids an entity is immune to, from a comma separated list.
/// </summary>
public class BuffImmunities
{
	private readonly HashSet<string> buffIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

	public BuffImmunities(string commaSeparatedBuffIds)
	{
		if (!string.IsNullOrEmpty(commaSeparatedBuffIds))
		{
			foreach (string buffId in StringUtils.SplitByComma(commaSeparatedBuffIds))
			{
				string id = buffId.Trim();
				if (id.Length > 0)
				{
					buffIds.Add(id);
				}
			}
		}
	}

	public bool IsImmuneToBuff(string buffId)
	{
		return buffId != null && buffIds.Contains(buffId);
	}
}
