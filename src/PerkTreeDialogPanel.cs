/*
 * Builds the perk tree dialog. Create adds the panel prefab on top of the UI root and stores a
 * close callback. Start adds one PerkCategory child to the grid for each branch of the configured
 * perk tree. Every enable refreshes the skill point progress bar and the building XP multiplier
 * line, and sends a page view event. Close destroys the game object, and OnDestroy then invokes
 * the stored callback, so the callback also runs when something else destroys the panel.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Viewable in perk tree. The container displays the top level <see cref="PerkCategory"/>s.
/// </summary>
public class PerkTreeDialogPanel : GameUiPanel {

	public FromTooProgressBarSymbol PerkXpProgress;

    public CompositeFromTooProgressBar CompositeProgressBar;

	public GameObject PerkCategoryPrefab;

    public UIGrid PerkCategoryGrid;

    public IconCaptionValueSymbol SkillXpMultiplierUI;

	/// <summary>
	/// Set by Create and invoked from OnDestroy if it is not null.
	/// </summary>
	public System.Action OnClose;

    private void Start()
	{
		PerkTreeDefinition tree = GameManager.instance.gameConfig.PerkTree;

		// Categories are added once, in the order the tree lists its branches.
		foreach(PerkBranchDefinition branch in tree.Branches)
		{
			AddCategory(branch);
		}
	}

	private void OnEnable()
	{
        UIUtils.SetActiveIfExists(PerkXpProgress, true);
        if (CompositeProgressBar != null)
        {
            UserProfile profile = GameManager.instance.profile;
            UserSkillPoints skillPoints = profile.SkillPoints;
            // Rounds the earned total down to a multiple of 4, so the bar covers the current block
            // of four points. For example, 10 earned gives 10 - 2 = 8.
            int intLowerEnd = skillPoints.GetTotalEarnedSkillPoints() - (skillPoints.GetTotalEarnedSkillPoints() % 4);
			// Near the cap the bar is pinned to the last block below the maximum. For example,
			// with a maximum of 20 and 20 earned, 20 >= 19, so the lower end becomes 16.
			if(intLowerEnd >= skillPoints.GetMaxSkillPoint() - 1)
			{
				intLowerEnd = skillPoints.GetMaxSkillPoint() - 4;
			} else {
				// When no more points can be earned, the bar steps back one block. For example, 8
				// earned gives a lower end of 4, so the bar shows the filled block from 4 to 8
				// rather than an empty block starting at 8.
				if(!skillPoints.CanEarnMoreSkillPoints()) {
					intLowerEnd -= 4;
				}
			}
			

            CompositeProgressBar.Set(
               intLowerEnd,
               skillPoints.GetTotalEarnedSkillPoints(),
               skillPoints.GetSkillXpPercentageComplete(),
               SkillPointText(skillPoints),
               ProgressTextColor(skillPoints)
           );
        }

        if (SkillXpMultiplierUI != null)
        {
            float xpMultiplier = GameManager.instance.profile.GetSkillXpMultiplierFromBuildings();
            // bonusPercent is the multiplier's excess over 1 as a whole percentage. For example,
            // 1.25 gives 25.
            string localizedValue = Lang.GetString("SkillXpMultiplierValue", new Dictionary<string, string> {{ "multiplier", xpMultiplier.ToString() },
                { "bonusPercent", StringUtils.AddCommasToNumber((xpMultiplier - 1f) * 100f, 0) }});
            SkillXpMultiplierUI.SetValue(localizedValue);
        }

        Analytics.TrackEvent ("app.view", new Dictionary<string, object> {
			{ "app_funnel_page", "kami_home_screen" }
		});
    }

    private string SkillPointText(UserSkillPoints skillPoints)
    {
        string progressText = Lang.GetString("SKILLPOINT_PROGRESS_TO_NEXT_SKILL_POINT");
        bool atMaxSkillPoint = skillPoints.IsMaxSkillPoint();
        bool canEarnMoreSkillPoints = skillPoints.CanEarnMoreSkillPoints();

        // Text choice: at the maximum with nothing left to earn shows the max text. Otherwise,
        // nothing left to earn shows the upgrade-needed text. In every other case the default
        // progress text is shown.
        if (atMaxSkillPoint && !canEarnMoreSkillPoints)
        {
            progressText = Lang.GetString("Kami_Tree_Skill_Points_Max");
        }
        else if (!canEarnMoreSkillPoints)
        {
            progressText = Lang.GetString("SKILLPOINT_PROGRESS_NEEDS_KAMI_TREE_UPGRADE");
        }
        
        return progressText;
    }

    private Color ProgressTextColor(UserSkillPoints skillPoints)
    {
        Color color;
        // The colour depends only on whether more points can be earned, so it matches the text
        // from SkillPointText.
        if (skillPoints.CanEarnMoreSkillPoints())
        {
            color = ColorExtensionMethods.RgbToColor(new Color(155, 137, 92));
        }
        else
        {
            color = ColorExtensionMethods.RgbToColor(new Color(200, 32, 51));
        }

        return color;
    }

	private void AddCategory(PerkBranchDefinition branchDef)
	{
        // Each category is instantiated from the prefab as a child of the grid's game object.
        PerkCategory perkCategory = NGUITools.AddChild(PerkCategoryGrid.gameObject, PerkCategoryPrefab).GetComponent<PerkCategory>();
		perkCategory.Init(branchDef, this);
	}

	public void Close()
	{
		// Unity's overloaded null check is false once the component is destroyed, so a late call
		// does nothing.
		if (this != null) 
		{
			UIUtils.Destroy (gameObject);
		}
	}

	public void OnDestroy()
	{
		if(OnClose != null)
		{
			OnClose();
		}
	}

	public static PerkTreeDialogPanel Create(System.Action closeCallback) {
        // The caller gets the dialog back with OnClose already set, before the panel's Start runs.
        GameUiPanel newPanel = RootUI.AddPanelToTopOfRoot("UI/PerkTreeDialog", new PanelOptions(false));
        PerkTreeDialogPanel dialog = newPanel.GetComponent<PerkTreeDialogPanel>();
		dialog.OnClose = closeCallback;
		return dialog;
	}
}
