/*
 * Reports that the count limit for a building type has been reached. The message names the
 * building, the current count and the required level. The portrait shows the command-center
 * template at that level. A click ends the flow and highlights the command center captured at
 * construction.
 */
using System.Collections.Generic;

internal class MaxLimitOfBuildingTypeReachedReason : RequirementFailedReason
{
	private EntityTemplate template;

	private int currentCount;

	private TileEntity castle;

	public MaxLimitOfBuildingTypeReachedReason(UserProfile profile, EntityTemplate template, int currentCount, int reqLevel)
	{
		this.template = template;
		this.currentCount = currentCount;
		this.reqLevel = reqLevel;
		this.castle = profile.GetCommandCenter();
	}

	public int reqLevel { get; private set; }

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		RequirementsHelper.HighlightEntity(this.castle);
	}

	public override string GetLangPrefix()
	{
		return "MaxLimit";
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>
		{
			{
				"count",
				string.Empty + this.currentCount
			},
			{
				"requiredLevel",
				string.Empty + this.reqLevel
			},
			{
				"building",
				this.template.GetLocalName()
			}
		};
	}

	public override string GetPrefabName()
	{
		return "UI/ReqNotMetWithImage";
	}

	public override EntityTemplate GetPortraitTemplate()
	{
		string type = this.castle.template.type;
		// This looks up the template with mode 0 at the required level. If no such template
		// exists, the castle's current template is used instead.
		BuildingTemplate buildingTemplate = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode(type, this.reqLevel, 0);
		if (buildingTemplate != null)
		{
			return buildingTemplate;
		}
		return this.castle.template;
	}
}
