/// <summary>
/// Reports too few skill points, with no cancel button and the default button text. Buttons neither
/// break the flow nor report success. No member here reads the stored profile.
/// </summary>
internal class NotEnoughSkillPointsReason : RequirementFailedReason
{
	private UserProfile profile;

	public NotEnoughSkillPointsReason(UserProfile prof)
	{
		this.profile = prof;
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
		return "NotEnoughSkillPoints";
	}

	public override bool OverwritesButtonText()
	{
		return false;
	}
}
