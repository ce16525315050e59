/*
 * Reports that storage for a resource is too small for a cost. The lowest-level storage of that
 * resource supplies both the portrait and the action target, and it is looked up again on each
 * call. There is no cancel button, and the prefab shows an image.
 */
using System.Collections.Generic;

internal class NotEnoughResourceStorageReason : RequirementFailedReason
{
	private Cost cost;

	private UserProfile profile;

	public NotEnoughResourceStorageReason(Cost cost, UserProfile profile)
	{
		this.profile = profile;
		this.cost = cost;
	}

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		// Nothing happens when the player has no such storage or it has no next level.
		StorageResourceComponent storageResourceComponent = this.profile.FindLowestLevelStorage(this.cost.resource);
		if (storageResourceComponent != null)
		{
			BuildingTemplate template = storageResourceComponent.parentEntity.FindNextLevelTemplate();
			if (template != null)
			{
				int commandCenterLevel = this.profile.GetCommandCenterLevel();
				// Upgrading is allowed when the next level's requirement is at most the command
				// center level. For example, a requirement of 5 with level 6 highlights the
				// storage, while 7 opens the building shop for that entity.
				bool canUpgrade = template.buyLevelReq <= commandCenterLevel;
				if (canUpgrade)
				{
					RequirementsHelper.HightlightStorageBuilding(this.cost.resource, this.profile);
				}
				else
				{
					RequirementsHelper.ShowBuildingShop(storageResourceComponent.parentEntity);
				}
			}
		}
	}

	public override bool ShouldHaveCancelButton()
	{
		return false;
	}

	public override string GetLangPrefix()
	{
		return "NoResourceStorage";
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetWithImage";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>
		{
			{
				"required",
				string.Empty + this.cost.GetLocalString()
			},
			{
				"resource",
				ResourceTypesUtil.GetLocalizedResourceName(this.cost.resource)
			}
		};
	}

	public override bool OverwritesButtonText()
	{
		return false;
	}

	public override EntityTemplate GetPortraitTemplate()
	{
		StorageResourceComponent storageResourceComponent = this.profile.FindLowestLevelStorage(this.cost.resource);
		if (storageResourceComponent != null)
		{
			return storageResourceComponent.parentEntity.template;
		}
		// Returns null when the player has no storage of that resource.
		return null;
	}

	public override bool IsCostRelated()
	{
		return true;
	}
}
