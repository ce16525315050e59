/*
 * Reports a failed requirement for a closed alliance: the text fills the clan placeholder with the
 * clan's name, and no cancel button is shown.
 */
using System.Collections.Generic;

internal class AllianceClosedReason : RequirementFailedReason
{
	private Clan clan;

	public AllianceClosedReason(Clan clan)
	{
		this.clan = clan;
	}

	public override string GetLangPrefix()
	{
		return "AllianceClosed";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>
		{
			{
				"clan",
				clan.clanName
			}
		};
	}

	public override bool ShouldHaveCancelButton()
	{
		return false;
	}
}
