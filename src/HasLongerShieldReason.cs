/*
 * Reports that the player already has a longer shield, with the remaining shield time in a
 * one-button prompt. A click neither breaks the flow nor reports success.
 */
using System.Collections.Generic;

internal class HasLongerShieldReason : RequirementFailedReason
{
	private UserProfile profile;

	public HasLongerShieldReason(UserProfile prof)
	{
		this.profile = prof;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = false;
		shouldSucceed = false;
	}

	public override Dictionary<string, string> GetReplacements()
	{
		// The time is read when the replacements are built, so it shows the shield remaining at
		// that moment.
		string value = DateUtils.CreateFriendlyTimeSpanString(this.profile.GetShieldRemaining(), false);
		return new Dictionary<string, string>
		{
			{
				"time",
				value
			}
		};
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetOneButton";
	}

	public override string GetLangPrefix()
	{
		return "HasLongerShield";
	}
}
