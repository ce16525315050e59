/*
 * Data holder for one perk: its diff templates, image path, name and owning tier.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class PerkDefinition
{
	public List<PersonalPerkDiffTemplate> DiffTemplates;
	public string ImagePath;
	public string Name;
	public PerkTierDefinition TierDef;
}
