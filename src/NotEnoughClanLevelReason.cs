/*
 * Reports that the alliance level is below the required value, which is shown as the level
 * replacement.
 */
using System.Collections.Generic;

internal class NotEnoughClanLevelReason : RequirementFailedReason
{
	private int req;

	public NotEnoughClanLevelReason(int req)
	{
		this.req = req;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = false;
		// No cancel button is offered, and a press neither breaks the flow nor reports success.
		shouldSucceed = false;
	}

	public override bool ShouldHaveCancelButton()
	{
		return false;
	}

	public override string GetLangPrefix()
	{
		return "NotEnoughClanLevel";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>
		{
			{
				"level",
				string.Empty + this.req
			}
		};
	}
}
