/// <summary>
/// Something a clan gets at a clan level: a perk (PerkDesc) or a building it may build (UnlockDesc).
/// </summary>
public interface IClanLevelBenefitDesc
{
	int GetLevel();
	string GetPerkSprite();
	EntityTemplate GetUnlockedTemplate();
	string GetLocalisedName();
	string GetLocalisedDesc();
}
