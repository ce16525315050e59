/// <summary>
/// Reports no room for spells. The lowest-level spell scroll building is looked up once at
/// construction and is highlighted after a button ends the flow.
/// </summary>
internal class NoSpellSpaceReason : RequirementFailedReason
{
	private TileEntity spellBuilding;

	public NoSpellSpaceReason(UserProfile profile)
	{
		this.spellBuilding = RequirementsHelper.GetLowestLevelSpellScroll(profile);
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		RequirementsHelper.HighlightEntity(this.spellBuilding);
	}

	public override string GetLangPrefix()
	{
		return "NoSpellSpace";
	}
}
