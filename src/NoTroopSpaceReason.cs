/// <summary>
/// Reports no troop space. The profile argument is unused, and any button ends the flow without
/// success.
/// </summary>
internal class NoTroopSpaceReason : RequirementFailedReason
{
	public NoTroopSpaceReason(UserProfile profile)
	{
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override string GetLangPrefix()
	{
		return "NoTroopSpace";
	}
}
