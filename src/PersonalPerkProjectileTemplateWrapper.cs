/// <summary>
/// Projectile variant of the template wrapper that keeps the base applicator info.
/// </summary>
public class PersonalPerkProjectileTemplateWrapper : PersonalPerkEntityTemplateWrapper
{
    public PersonalPerkProjectileTemplateWrapper(EntityTemplate entityTemplate, UserProfile profile)
        : base(entityTemplate, profile)
	{
	}
}
