using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One branch of the perk tree, opened from its category in PerkTreeDialogPanel: every perk of the
/// branch's tiers with its level, and a button that spends a skill point to raise it. Perks of a tier
/// that is still locked, or at their top level, can't be raised.
/// </summary>
public class PerkBranchDialog : GameUiPanel
{
	public UILabel HeaderLabel;
	public UILabel SkillPointsLabel;
	public GameObject PerkGrid;
	/// <summary>
	/// One perk: a SimpleButtonSymbol and a UIImageWithPathSymbol in its children.
	/// </summary>
	public GameObject PerkItemPrefab;

	private PerkBranchDefinition branchDef;
	private PerkTreeDialogPanel treeDialog;

	public static PerkBranchDialog Create(PerkBranchDefinition branchDef, PerkTreeDialogPanel treeDialog)
	{
		GameUiPanel newPanel = RootUI.AddPanelToTopOfRoot("UI/PerkBranchDialog", new PanelOptions(false));
		PerkBranchDialog dialog = newPanel.GetComponent<PerkBranchDialog>();
		dialog.branchDef = branchDef;
		dialog.treeDialog = treeDialog;
		dialog.Populate();
		return dialog;
	}

	private void Populate()
	{
		if (HeaderLabel != null)
		{
			HeaderLabel.text = Lang.GetString(branchDef.Template.id + "_name");
		}
		if (SkillPointsLabel != null)
		{
			SkillPointsLabel.text = Lang.GetString("BRANCH_POINTS_SPENT", new Dictionary<string, string>{{"points", branchDef.GetPointsSpentInBranch().ToString()}});
		}

		UIUtils.RemoveAllChildren(PerkGrid, false);
		int index = 0;
		foreach (PerkTierDefinition tier in branchDef.Tiers)
		{
			foreach (PerkDefinition perk in tier.Perks)
			{
				GameObject go = NGUITools.AddChild(PerkGrid, PerkItemPrefab);
				// Zero-padded names keep the grid's name order equal to the tier order.
				go.name = (index++).ToString("D4");

				int level = PersonalPerkUtils.GetCurrentLevelOfPerkByType(perk.Name);
				int maxLevel = PersonalPerkUtils.FindMaxLevelOfPerkTypeType(perk.Name);

				UIImageWithPathSymbol image = go.GetComponentInChildren<UIImageWithPathSymbol>();
				if (image != null)
				{
					image.SetPath(perk.ImagePath);
				}

				SimpleButtonSymbol button = go.GetComponentInChildren<SimpleButtonSymbol>();
				if (button != null)
				{
					button.SetText(Lang.GetString(perk.Name + "_name") + " " + level + "/" + maxLevel);
					button.SetEnabled(!tier.IsLocked && level < maxLevel);
					PerkDefinition clickedPerk = perk;
					button.ClearOnClick();
					button.OnClick += () => OnPerkClicked(clickedPerk);
				}
			}
		}

		UIGrid grid = PerkGrid.GetComponent<UIGrid>();
		if (grid != null)
		{
			grid.sorted = true;
			grid.Reposition();
		}
	}

	private void OnPerkClicked(PerkDefinition perk)
	{
		if (perk.TierDef.IsLocked)
		{
			return;
		}
		if (PersonalPerkUtils.UpgradePerkByType(perk))
		{
			Populate();
		}
	}

	public void Close()
	{
		if (this != null)
		{
			UIUtils.Destroy(gameObject);
		}
	}

	public void AndroidBackClicked()
	{
		Close();
	}
}
