using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// One stat changed by personal perks: of the given perks, those that apply to the info (by the
/// repository's lookup) and name the stat as their refProperty. Each multiplies the value by its
/// multiplier, then adds its constant.
/// </summary>
public class PerkField
{
	private readonly List<PersonalPerkDiffTemplate> perks = new List<PersonalPerkDiffTemplate>();

	public PerkField(List<PersonalPerkDiffTemplate> perks, PerkProperty property, PersonalPerkRepository repository, PerkApplicatorInfo info)
	{
		if (perks == null)
		{
			return;
		}
		List<PersonalPerkDiffTemplate> applying = perks;
		if (repository != null && info != null)
		{
			applying = new PerkApplicator(repository).GetPerksWhichApplyToInfo(info);
		}
		string propertyName = property.ToString();
		foreach (PersonalPerkDiffTemplate perk in applying)
		{
			if (perk.refProperty == propertyName && perks.Contains(perk) && !this.perks.Contains(perk))
			{
				this.perks.Add(perk);
			}
		}
	}

	public float Calculate(float value)
	{
		foreach (PersonalPerkDiffTemplate perk in perks)
		{
			value = value * perk.multiplier + perk.constant;
		}
		return value;
	}

	public int Calculate(int value)
	{
		return (int)Math.Round(Calculate((float)value), MidpointRounding.AwayFromZero);
	}
}
