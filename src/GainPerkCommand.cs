/*
 * Spends one skill point to give the profile a personal perk at a given level, replacing any perk
 * of the same type. The skill point counts before and after are recorded in a GAIN_PERK audit
 * change.
 */
using com.torvinex.panda.proto;

public class GainPerkCommand : AuditChangeCommand
{
	private UserProfile profile;
	private string perkType;
	private int perkLevel;

	public GainPerkCommand(UserProfile profile, string perkType, int perkLevel)
	{
		this.profile = profile;
		this.perkType = perkType;
		this.perkLevel = perkLevel;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		Logger.InfoCh("PersonalPerk", "Gaining perk '" + perkType + ":" + perkLevel + "'.");
	
		// Removing by type first leaves only the new level of this perk type in the repository.
		profile.PerkRepository.RemovePerksByType(perkType);
		profile.PerkRepository.Add(GameManager.instance.gameConfig.personalPerks.FindPerkByTypeAndLevel(perkType, perkLevel));
		
		GainPerkAuditChange gainPerkAuditChange = new GainPerkAuditChange();
		// Counts are captured around the update: with 5 available and 2 spent, the change records
		// 5 and 2 before, then 4 and 3 after.
		gainPerkAuditChange.skillPointsAvailableBefore = profile.SkillPoints.SkillPointsAvailable;
		gainPerkAuditChange.skillPointsSpentBefore = profile.SkillPoints.SkillPointsSpent;
		profile.SkillPoints.SkillPointsSpent += 1;
		profile.SkillPoints.SkillPointsAvailable -= 1;
		gainPerkAuditChange.skillPointsAvailableAfter = profile.SkillPoints.SkillPointsAvailable;
		gainPerkAuditChange.skillPointsSpentAfter = profile.SkillPoints.SkillPointsSpent;
		gainPerkAuditChange.perkType = perkType;
		gainPerkAuditChange.level = perkLevel;
		baseAuditChange.type = AuditChangeType.GAIN_PERK;
		baseAuditChange.gainPerk = gainPerkAuditChange;
	}
}
