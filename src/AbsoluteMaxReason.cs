/*
 * Describes a failed requirement under the "AbsoluteMax" language prefix, giving the template's
 * local name as the "building" replacement and asking for no popup.
 */
using System.Collections.Generic;

internal class AbsoluteMaxReason : RequirementFailedReason
{
	private EntityTemplate template;

	public AbsoluteMaxReason(EntityTemplate template)
	{
		this.template = template;
	}

	public override string GetLangPrefix()
	{
		return "AbsoluteMax";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>() { 
			{ "building", this.template.GetLocalName() }
		};
	}

	public override bool HasPopup()
	{
		return false;
	}
}
