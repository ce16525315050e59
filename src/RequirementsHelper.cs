/*
 * Describes why an action's requirement was not met and how the resulting dialog behaves. The base
 * class builds localized long, short and button texts by adding a suffix to a language-key prefix
 * and passing a replacement map. Subclasses override the prefix, replacements, prefab and button
 * outcome. OnButtonClicked reports through out flags whether to break and whether to succeed, and
 * DoAction runs the follow-up, such as highlighting a building or opening an upgrade dialog.
 * Constructors capture the entities those follow-ups need.
 */
using System;
using System.Collections.Generic;

public class RequirementFailedReason
{
	public RequirementFailedReason()
	{
	}

	public virtual string GetReasonString()
	{
		// The key is the prefix plus "Long", e.g. "ReqNotMetLong" for the base class, looked up
		// together with the map from GetReplacements.
		return Lang.GetString(GetLangPrefix() + "Long", GetReplacements());
	}

	public virtual string GetButtonString(int index)
	{
		// Button 0 uses the bare "Button" suffix and later buttons append their index, so index 2
		// in the base class looks up "ReqNotMetButton2".
		if (index == 0)
		{
			return Lang.GetString(GetLangPrefix() + "Button", GetReplacements());
		}
		return Lang.GetString(GetLangPrefix() + "Button" + index, GetReplacements());
	}

	/// <summary>
	/// The base outcome is neither break nor succeed; overrides must assign both out flags on every
	/// path.
	/// </summary>
	public virtual void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldSucceed = false;
		shouldBreak = false;
	}

	public virtual void DoAction(int index)
	{
	}

	public virtual string GetShortReasonString()
	{
		return Lang.GetString(GetLangPrefix() + "Short", GetReplacements());
	}

	public virtual bool ShouldHaveCancelButton()
	{
		return true;
	}

	/// <summary>
	/// The Long, Short and Button keys are all built from this prefix, so changing it changes every
	/// text lookup for the reason.
	/// </summary>
	public virtual string GetLangPrefix()
	{
		return "ReqNotMet";
	}

	public virtual Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>();
	}

	public virtual string GetPrefabName()
	{
		return "UI/ReqNotMetDialog";
	}

	/// <summary>
	/// By default only the first button counts as an OK button.
	/// </summary>
	public virtual bool ShouldHaveOkButton(int index)
	{
		return index == 0;
	}

	public virtual bool HasPopup()
	{
		return true;
	}

	public virtual bool ShowCustomDialog(Action breakCallback, Action refreshCallback, Action cancelCallback)
	{
		return false;
	}

	public virtual bool OverwritesButtonText()
	{
		return true;
	}

	public virtual EntityTemplate GetPortraitTemplate()
	{
		return null;
	}

	public virtual Cost GetButtonCost(int index)
	{
		// The default cost is zero of the Premium resource.
		return new Cost(0, ResourceTypes.Premium);
	}

	public virtual string GetImagePath(int index)
	{
		return null;
	}

	public virtual bool IsCostRelated()
	{
		return false;
	}

	public virtual bool ShouldUpdateDialog()
	{
		return false;
	}

	public virtual bool ShouldHideDialog()
	{
		return false;
	}
}

/// <summary>
/// Uses the one-button prefab with the same non-breaking, non-succeeding outcome as the base class.
/// </summary>
class ShieldCooldownReason : RequirementFailedReason
{
	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = false;
		shouldSucceed = false;
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetOneButton";
	}

	public override string GetLangPrefix()
	{
		return "ShieldCooldown";
	}
}

class SkillPointsTooLowReason : RequirementFailedReason
{
	public override bool ShouldHaveCancelButton()
	{
		return false;
	}

	public override string GetLangPrefix()
	{
		return "SkillPointsTooLow";
	}
}

class TooLowBaseBuildingVariantReason : RequirementFailedReason
{
	/// <summary>
	/// Used both for the "base" replacement name and as the target of the upgrade dialog in
	/// DoAction.
	/// </summary>
	private TileEntity baseBuilding;

	private BuildingTemplate variant;

	public TooLowBaseBuildingVariantReason(BuildingTemplate desiredTemplate, TileEntity baseEntity, UserProfile profile)
	{
		this.baseBuilding = baseEntity;
		this.variant = desiredTemplate;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		// Breaks without success; the follow-up in DoAction opens the upgrade dialog for the
		// stored base building.
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		RequirementsHelper.ShowUpgradeDialogueForEntity(this.baseBuilding);
	}

	public override bool ShouldHaveCancelButton()
	{
		return true;
	}

	public override Dictionary<string, string> GetReplacements()
	{
		Dictionary<string, string> res = new Dictionary<string, string>();
		// Requires a non-null base building with a template and a non-null variant, or building
		// the map throws.
		res.Add("base", this.baseBuilding.template.GetLocalName());
		res.Add("variant", this.variant.GetLocalName());
		return res;
	}

	public override string GetLangPrefix()
	{
		return "TooLowLevelBaseVariant";
	}
}

class TooLowBlacksmithLevelReason : RequirementFailedReason
{
	int lvl;
	string type;
	TileEntity blacksmith;

	public TooLowBlacksmithLevelReason(string type, int level, UserProfile profile)
	{
		lvl = level;
		this.type = type;
		// The blacksmith entity is resolved once here; the profile itself is not kept.
		blacksmith = RequirementsHelper.GetBlacksmithType(profile, type);
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		RequirementsHelper.HighlightEntity(blacksmith);
	}

	public override string GetLangPrefix()
	{
		return "BlacksmithRequired";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		// The level becomes text by concatenation, e.g. 3 gives "3", and the type selects the key
		// "blacksmithType_" plus the type.
		return new Dictionary<string, string>() { { "level", "" + lvl }, { "blacksmithType", Lang.GetString("blacksmithType_" + type) }};
	}
}

class TooLowCommandCentreLevelReason : RequirementFailedReason
{
	int lvl;
	UserProfile profile;

	public TooLowCommandCentreLevelReason(int level, UserProfile profile)
	{
		this.profile = profile;
		this.lvl = level;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		// The command centre is looked up from the stored profile only when the action runs.
		TileEntity ent = profile.GetCommandCenter();
		RequirementsHelper.HighlightEntity(ent);
	}

	public override string GetLangPrefix()
	{
		return "CastleUpgradeRequired";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>() { { "requiredLevel", "" + lvl } };
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetWithImage";
	}

	public override EntityTemplate GetPortraitTemplate()
	{
		BuildingTemplate buildingtemplate = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("castle", lvl);
		// If no castle template exists for the required level, e.g. a level with no match, the
		// portrait falls back to the level 5 castle.
		if(buildingtemplate != null)
			return buildingtemplate;
		return GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("castle", 5);
	}
}

public class TroopNotResearchedReason : RequirementFailedReason
{
	TroopTemplate troop;
	TileEntity blacksmith;

	public TroopNotResearchedReason(TroopTemplate template, UserProfile profile)
	{
		this.troop = template;
		// A null template leaves the blacksmith null, which selects the no-smith variants in every
		// override below.
		if(template != null)
		{
			this.blacksmith = RequirementsHelper.GetBlacksmithType(profile, template.smithType);
		}
		
	}

	public override void OnButtonClicked (int index, out bool shouldBreak, out bool shouldSucceed)
	{
		// Without a blacksmith there is nothing to highlight, so the dialog is not broken out of.
		if(blacksmith == null)
		{
			shouldBreak = false;
			shouldSucceed = false;
		}
		else {
			shouldBreak = true;
			shouldSucceed = false;
		}
	}

	public override void DoAction (int index)
	{
		if(blacksmith != null)
		{
			RequirementsHelper.HighlightEntity(blacksmith);
		}
	}

	public override string GetLangPrefix ()
	{
		if(this.blacksmith != null)
			return "NotResearched";
		return "NotResearchedNoSmith";
	}

	public override Dictionary<string, string> GetReplacements ()
	{
		Dictionary<string, string> res = new Dictionary<string, string>();
		// A null troop yields an empty map.
		if(troop != null)
		{
			res["troop"] = troop.GetLocalName();
			res["smith"] = Lang.GetString("blacksmithType_" + troop.smithType);
		}
		return res;
	}

	/// <summary>
	/// The cancel button is offered only when a blacksmith exists.
	/// </summary>
	public override bool ShouldHaveCancelButton ()
	{
		return blacksmith != null;
	}

	public override string GetPrefabName ()
	{
		// Without a blacksmith the one-button prefab is used; otherwise the base dialog prefab.
		if(this.blacksmith == null)
		{
			return "UI/ReqNotMetOneButton";
		}
		return base.GetPrefabName ();
	}
}
