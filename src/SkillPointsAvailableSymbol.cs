/// <summary>
/// Shows the profile's available skill points and a localized caption on each enable;
/// UpdateSkillPointsLabel refreshes the count between enables.
/// </summary>
public class SkillPointsAvailableSymbol : SymbolDefinition
{
	public UILabel SkillPointsLabel;

	public UILabel CaptionLabel;

	private void OnEnable()
	{
		UpdateSkillPointsLabel();
		CaptionLabel.text = Lang.GetString("SkillPointsAvailable");
	}

	public void UpdateSkillPointsLabel()
	{
		SkillPointsLabel.text = GameManager.instance.profile.SkillPoints.SkillPointsAvailable.ToString();
	}
}
