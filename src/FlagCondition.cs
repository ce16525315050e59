/*
 * Checks onboarding flags on the user profile: a trigger passes when the profile has every
 * required flag and none of the template's not-flags, so empty lists impose nothing.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

public class FlagCondition : Condition
{
    public FlagCondition()
    {
    }

    public override bool IsConditionMet(TriggerTemplate template, UserProfile profile)
    {
        return MeetsRequiredFlags(GameConfigHelper.GetRequiredFlags(template), profile) &&
               GameConfigHelper
                       .GetNotFlags(template)
                       .All(flag => !profile.HasOnboardingFlag(flag));
    }

    public bool MeetsRequiredFlags(List<string> requiredFlags, UserProfile profile)
    {
        return requiredFlags.All(profile.HasOnboardingFlag);
    }

    /// <summary>
    /// The Any variants fail on an empty array or list, unlike MeetsRequiredFlags, which passes on
    /// empty.
    /// </summary>
    public bool MeetsAnyRequiredFlags(string[] requiredFlags, UserProfile profile)
    {
        return requiredFlags.Any(profile.HasOnboardingFlag);
    }

    public bool MeetsAnyRequiredFlags(List<string> requiredFlags, UserProfile profile)
    {
        return requiredFlags.Any(profile.HasOnboardingFlag);
    }
}
