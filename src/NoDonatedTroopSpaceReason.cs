/// <summary>
/// Failure reason with no cancel button. A button press neither breaks the flow nor reports
/// success.
/// </summary>
internal class NoDonatedTroopSpaceReason : RequirementFailedReason
{
	public NoDonatedTroopSpaceReason()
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
		return "NoDonatedTroopSpace";
	}
}
