/*
 * Failure reason for an already boosted building. It has no cancel button, keeps the default
 * button text, and a click reports neither break nor success.
 */
using System.Collections.Generic;

internal class BuildingAlreadyBoostedReason : RequirementFailedReason
{
	private TileEntity entity;
	private UserProfile profile;

	public BuildingAlreadyBoostedReason(TileEntity ent, UserProfile prof)
	{
		entity = ent;
		profile = prof;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = false;
		shouldSucceed = false;
	}

	public override bool ShouldHaveCancelButton()
	{
		return false;
	}

	public override string GetLangPrefix()
	{
		return "AlreadyBoosted";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		// The building name is added only when both the entity and its template exist; otherwise
		// the dictionary is returned empty.
		if (entity != null && entity.template != null)
		{
			dictionary["building"] = entity.template.GetLocalName();
		}
		return dictionary;
	}

	public override bool OverwritesButtonText()
	{
		return false;
	}
}
