/// <summary>
/// Troop variant of the template wrapper; its applicator info uses the category "troop", and it
/// carries a settable training time in seconds.
/// </summary>
public class PersonalPerkTroopTemplateWrapper : PersonalPerkEntityTemplateWrapper
{
	public int trainingTimeSec
	{
		get;
		set;
	}

	public PersonalPerkTroopTemplateWrapper(EntityTemplate entityTemplate, UserProfile profile)
		: base(entityTemplate, profile)
	{
	}

	protected override PerkApplicatorInfo CreateApplicatorInfo()
	{
		return new PerkApplicatorInfo("TroopTemplateWrapper", "troop", template.type, template.id);
	}
}
