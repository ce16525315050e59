/*
 * Reports a missing blacksmith of a given type and level. Any button ends the flow without success
 * and opens the building shop.
 */
using System.Collections.Generic;

internal class NoBlacksmithReason : RequirementFailedReason
{
	private int lvl;

	private string type;

	public NoBlacksmithReason(string type, int level)
	{
		this.lvl = level;
		this.type = type;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		RequirementsHelper.ShowBuildingShop();
	}

	public override string GetLangPrefix()
	{
		return "NoBlacksmith";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		// The type text comes from the language key "blacksmithType_" plus the type, and the level
		// is shown as plain number text.
		return new Dictionary<string, string>
		{
			{
				"level",
				string.Empty + this.lvl
			},
			{
				"blacksmithType",
				Lang.GetString("blacksmithType_" + this.type, (string)null, true)
			}
		};
	}
}
