/*
 * Shows one branch of the perk tree as an entry in the tree's grid. Init fills the header, large
 * image and points-spent label from a branch definition, and keeps the branch and the owning
 * panel. A button press hands both to PerkBranchDialog.Create. Each later enable rewrites the
 * points-spent text, so it is current when the entry is shown again.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Viewable in perk tree. Represents a category (top level entry) in a perk tree
/// </summary>
public class PerkCategory : MonoBehaviour
{
	public UILabel HeaderLabel;

	public SimpleButtonSymbol Button;

    public UIImageWithPathSymbol Image;

    public UILabel SkillPointsLabel;

    public PerkBranchDefinition BranchDef;

	public PerkTreeDialogPanel TreeDialog;

	public void Init(PerkBranchDefinition branchDef, PerkTreeDialogPanel treeDialog)
	{
		// The header text is looked up by the template id plus "_name".
		string localizedText = Lang.GetString(branchDef.Template.id + "_name");

		BranchDef = branchDef;
		TreeDialog = treeDialog;
		HeaderLabel.text = localizedText;
		Image.SetPath(branchDef.Template.largeImage);
		SkillPointsLabel.text = Lang.GetString("BRANCH_POINTS_SPENT", new Dictionary<string, string>{{"points", branchDef.GetPointsSpentInBranch().ToString()}});
	}

	public void PerkBranchButtonPress()
	{
		PerkBranchDialog.Create(BranchDef, TreeDialog);
	}

	private void OnEnable()
	{
		// BranchDef stays null until Init runs, so an enable before Init skips the refresh. Init
		// then writes the same text itself.
		if(BranchDef != null)
		{
			
			SkillPointsLabel.text = Lang.GetString("BRANCH_POINTS_SPENT", new Dictionary<string, string>{{"points", BranchDef.GetPointsSpentInBranch().ToString()}});
		}
	}
}
