/// <summary>
/// Building variant of the template wrapper; its applicator info carries the label
/// "BuildingTemplateWrapper", the category "building", and the template's type and id.
/// </summary>
public class PersonalPerkBuildingTemplateWrapper : PersonalPerkEntityTemplateWrapper
{
    public PersonalPerkBuildingTemplateWrapper(EntityTemplate entityTemplate, UserProfile profile)
        : base(entityTemplate, profile)
    {

    }

    protected override PerkApplicatorInfo CreateApplicatorInfo()
    {
        return new PerkApplicatorInfo("BuildingTemplateWrapper", "building", template.type, template.id);
    }
}
