/*
 * Pairs an entity template with a user profile so that the purchase cost reflects the profile's
 * perks. Subclasses supply the applicator info that tags the perk calculation.
 */
using System;

public class PersonalPerkEntityTemplateWrapper
{
	protected readonly EntityTemplate template;

	protected readonly UserProfile profile;

	private PerkField purchaseCostPerkField;

	public Cost PurchaseCost
	{
		get
		{
			// The perk field is created on the first read and then cached. Each read recalculates
			// only the amount; the resource type comes unchanged from the template.
			if (purchaseCostPerkField == null)
			{
				purchaseCostPerkField = new PerkField(profile.PerkRepository.GetPerkDiffTemplates(), PerkProperty.purchasePrice, profile.PerkRepository, CreateApplicatorInfo());
			}
			return new Cost(purchaseCostPerkField.Calculate(template.purchaseCost.amount), template.purchaseCost.resource);
		}
	}

	public PersonalPerkEntityTemplateWrapper(EntityTemplate template, UserProfile profile)
	{
		if (template == null)
		{
			throw new ArgumentNullException("entityTemplate");
		}
		if (profile == null)
		{
			throw new ArgumentNullException("profile");
		}
		this.template = template;
		this.profile = profile;
	}

	protected virtual PerkApplicatorInfo CreateApplicatorInfo()
	{
		return new PerkApplicatorInfo("TemplateWrapper", string.Empty, template.type, template.id);
	}
}
