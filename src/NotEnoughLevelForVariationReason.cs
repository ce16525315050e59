/*
 * Reports that a variation needs a higher owner level. It can be built from a template alone or
 * from a placed entity. Only the entity form lets the action open the upgrade panel; with a
 * template alone, a click ends the flow and does nothing else.
 */
using System.Collections.Generic;

public class NotEnoughLevelForVariationReason : RequirementFailedReason
{
	private TileEntity entity;

	private EntityTemplate template;

	private EntityVariationTemplateWrapper variation;

	public NotEnoughLevelForVariationReason(EntityTemplate template, EntityVariationTemplateWrapper variation)
	{
		this.template = template;
		this.variation = variation;
	}

	public NotEnoughLevelForVariationReason(TileEntity entity, EntityVariationTemplateWrapper variation)
	{
		this.entity = entity;
		// The template is taken from the entity, so GetReplacements works the same for both
		// constructors.
		this.template = entity.template;
		this.variation = variation;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		if (this.entity != null)
		{
			UpgradeBuildingPanel.Create(this.entity);
		}
	}

	public override string GetLangPrefix()
	{
		return "NotVarLevel";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		// With a null variation the dictionary stays empty, so neither baseName nor levelRequired
		// is filled.
		if (this.variation != null)
		{
			dictionary["baseName"] = this.template.GetLocalName();
			dictionary["levelRequired"] = string.Empty + this.variation.requiredOwnerLevel;
		}
		return dictionary;
	}
}
