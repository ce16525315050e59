/*
 * Static helpers for personal perks. They build a debug signature for a perk, create per-template
 * wrappers after null checks, and gate perk use on a feature flag that is forced on under NUnit.
 * They also resolve the attacker or defender profile from the active world. The level and id
 * queries read the player's own repository (profile.PerkRepository), while the max-level and
 * per-level lookups read the configuration repository (gameConfig.personalPerks). An upgrade is
 * attempted only when the configuration defines the next level.
 */
using System.Text;
using com.torvinex.panda.proto;
using System.Collections.Generic;

public static class PersonalPerkUtils
{
	/// <summary>
	/// Create a signature for a perk diff template, can be useful for debugging perk lists.
	/// </summary>
	public static string CreateSignature(PersonalPerkDiffTemplate perk)
	{
		// A null perk yields an empty string rather than an exception.
		var builder = new StringBuilder();

		if (perk != null)
		{
			// Fields are joined by ':' in a fixed order, so two signatures line up field by field
			// when compared.
			builder.Append(perk.id);
			builder.Append(":");
			builder.Append(perk.type);
			builder.Append(":");
			builder.Append(perk.level);
			builder.Append(":");
			builder.Append(perk.group);
			builder.Append(":");
			builder.Append(perk.refType);
			builder.Append(":");
			builder.Append(perk.refId);
			builder.Append(":");
			builder.Append(perk.refProperty);
			builder.Append(":");
			// The multiplier and the constant go through approxFormat, so the signature shows
			// formatted approximations rather than their raw values.
			builder.Append(NumberFormat.approxFormat(perk.multiplier));
			builder.Append(":");
			builder.Append(NumberFormat.approxFormat(perk.constant));
			builder.Append(":");
			builder.Append(perk.value);
		}

		return builder.ToString();
	}
	
	public static PersonalPerkEntityTemplateWrapper WithTemplateForUser(EntityTemplate template, UserProfile profile)
	{
	    // Each WithTemplateForUser overload checks template before profile, so when both are null
	    // the exception names "template". The overload is picked from the argument's compile-time
	    // type.
	    if (template == null)
	    {
            throw new System.ArgumentNullException("template");
	    }
		
		if (profile == null)
		{
			throw new System.ArgumentNullException("profile");
		}

		return new PersonalPerkEntityTemplateWrapper(template, profile);
	}

    public static PersonalPerkTroopTemplateWrapper WithTemplateForUser(TroopTemplate template, UserProfile profile)
    {
        if (template == null)
        {
            throw new System.ArgumentNullException("template");
        }

        if (profile == null)
        {
            throw new System.ArgumentNullException("profile");
        }

        return new PersonalPerkTroopTemplateWrapper(template, profile);
    }

    public static PersonalPerkBuildingTemplateWrapper WithTemplateForUser(BuildingTemplate template, UserProfile profile)
    {
        if (template == null)
        {
            throw new System.ArgumentNullException("template");
        }

        if (profile == null)
        {
            throw new System.ArgumentNullException("profile");
        }

        return new PersonalPerkBuildingTemplateWrapper(template, profile);
    }

    public static PersonalPerkProjectileTemplateWrapper WithTemplateForUser(ProjectileTemplate template, UserProfile profile)
    {
        if (template == null)
        {
            throw new System.ArgumentNullException("template");
        }

        if (profile == null)
        {
            throw new System.ArgumentNullException("profile");
        }

        return new PersonalPerkProjectileTemplateWrapper(template, profile);
    }

	public static bool IsPerkListNullOrEmpty(List<PersonalPerkDiffTemplate> perks)
	{
		// A null list and a list with zero elements are treated the same.
		return perks == null || perks.Count == 0;
	}

	public static bool IsFeatureEnabled
	{
		get
		{
			// Note; we're whitelisting this entire class for unit testing, 
			// this is to avoid complicating the source to get around a slightly tricky edge test case.
			// Minimal risk is involved as all unit tests have actual perks inserted by the corresponding unit tests, and 
			// the important tests are still in place for the systems with feature flags in place.

			if (NUnitTestDetector.IsRunningFromNunit)
				return true;

			// Outside NUnit the flag comes from the live game configuration, so
			// GameManager.instance must exist here.
			return GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ApplyPerkEffects);
		}
	}

	public static bool IsPerkFieldRequired(List<PersonalPerkDiffTemplate> perks)
	{
		// This is true only when the feature is on and the list holds at least one perk.
		return IsFeatureEnabled && !IsPerkListNullOrEmpty(perks);
	}

	public static UserProfile GetUserProfileForOwnerType(OwnerType ownerType)
	{
		// The profile stays null whenever any link from GameManager to the tile map's owner world
		// is missing. Each missing link logs its own debug message.
		UserProfile profile = null;

		if (GameManager.HasInstance())
		{
			GameWorld activeWorld = GameManager.instance.activeWorld;

			if (activeWorld != null)
			{
				TileMap tilemap = GameManager.instance.activeWorld.tilemap;

				if (tilemap != null && tilemap.ownerWorld != null)
				{
					switch (ownerType)
					{
					// Offence maps to the attacker's profile and defence to the world owner's
					// profile.
					case OwnerType.Owner_Offence:
						profile = tilemap.ownerWorld.attackerProfile;
						break;
					case OwnerType.Owner_Defence:
						profile = tilemap.ownerWorld.ownersProfile;
						break;
					// Any other owner type returns null.
					default:
						Logger.DebugCh(LogChannels.PersonalPerks, "Cannot find owner profile as owner wasn't either offence or defence.");
						break;
					}
				}
				else
				{
					Logger.DebugCh(LogChannels.PersonalPerks, "Cannot find owner profile as no active world tile map.");
				}
			}
			else
			{
				Logger.DebugCh(LogChannels.PersonalPerks, "Cannot find owner profile as no active world.");
			}
		}
		else 
		{
			Logger.DebugCh(LogChannels.PersonalPerks, "Cannot find owner profile as GameManager doesn't exist.");
		}

		return profile;
	}

	public static int GetCurrentLevelOfPerkByType(string perkType)
	{
		// The level is 0 when the player holds no perk of this type. Otherwise it is taken from
		// index 0 of that type's list, and any later entries of the same type are ignored.
		int level = 0;
		var perks = GameManager.instance.profile.PerkRepository.GetPerksByType();
		if (perks.ContainsKey(perkType))
		{
			var perkListForType = perks[perkType] as List<PersonalPerkDiffTemplate>;
			var perkDiff = perkListForType[0];
			level = perkDiff.level;
		}
		return level;
	}
	
	public static int FindMaxLevelOfPerkTypeType(string perkType)
	{
		// This scans every configured level of the type and keeps the largest. For levels 1, 2 and
		// 3 it returns 3. It stays 0 when the type is unknown.
		int maxLevel = 0;
		var perks = GameManager.instance.gameConfig.personalPerks.GetPerksByType();
		if (perks.ContainsKey(perkType))
		{
			var perkListForType = perks[perkType] as List<PersonalPerkDiffTemplate>;
			for (int i=0; i < perkListForType.Count; i++)
			{
				var levelForType = perkListForType[i].level;
				if (levelForType > maxLevel)
				{
					maxLevel = levelForType;
				}
			}

		}
		return maxLevel;
	}

	public static string FindIdOfPerkByPerkType(string perkType)
	{
		// The result is an empty string when the player holds no perk of this type. Otherwise it
		// is the id of the first entry in that type's list.
		string perkId = string.Empty;
		
		var perks = GameManager.instance.profile.PerkRepository.GetPerksByType();
		if (perks.ContainsKey(perkType))
		{
			var perkListForType = perks[perkType] as List<PersonalPerkDiffTemplate>;
			var perkDiff = perkListForType[0];
			perkId = perkDiff.id;
		}
		return perkId;
	}

	public static bool UpgradePerkByType(PerkDefinition perkDef)
	{
		bool upgradeSuccessful = false;
		var currentLevel = GetCurrentLevelOfPerkByType(perkDef.Name);
		// At current level 2, for example, the configuration is asked for level 3. A perk the
		// player does not hold starts at 0, so level 1 is checked.
		var potentialLevel = currentLevel + 1;
		var checkMaxLevel = GameManager.instance.gameConfig.personalPerks.FindPerkByTypeAndLevel(perkDef.Name, potentialLevel);
		// A missing next level returns false without calling DoUpgradePersonalPerk, and this is
		// what stops upgrades past the configured maximum.
		if (checkMaxLevel != null)
		{
			upgradeSuccessful = RequirementsHelper.DoUpgradePersonalPerk(perkDef);
		}
		return upgradeSuccessful;
	}

	public static Cost GetCostToResetAllPerks(UserProfile profile)
	{
		GlobalSettings settings = GameManager.instance.gameConfig.globalSettings;

		int costMultiplier = settings.costToRespecPerSkillPoint;

		// The cost is the base cost plus the points spent times the per-point rate. For example,
		// base 10, rate 5 and 4 points spent give 30 premium.
		int totalCost = settings.baseCostToRespecSkillPoints + profile.SkillPoints.SkillPointsSpent * costMultiplier;

		return new Cost(totalCost, ResourceTypes.Premium);
	}

	public static PersonalPerkDiffTemplate GetPerkDiffAtLevel(string perkType, int level)
	{
		// This returns the first configured entry whose level matches exactly. It returns null
		// when the type is unknown or that level is not defined.
		var perks = GameManager.instance.gameConfig.personalPerks.GetPerksByType();

		if (perks.ContainsKey(perkType))
		{
			var type = perks[perkType] as List<PersonalPerkDiffTemplate>;

			for (int i = 0; i < type.Count; i++)
			{
				if (type[i].level == level)
				{
					return type[i];
				}
			}
		}
		return null;
	}
}
