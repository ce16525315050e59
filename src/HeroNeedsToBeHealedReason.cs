/// <summary>
/// Failure reason with no cancel button and the default button text. Clicking any button neither
/// breaks the flow nor reports success.
/// </summary>
internal class HeroNeedsToBeHealedReason : RequirementFailedReason
{
	public HeroNeedsToBeHealedReason()
	{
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
		return "HeroNeedsToBeHealed";
	}

	public override bool OverwritesButtonText()
	{
		return false;
	}
}
