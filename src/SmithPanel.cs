/*
 * Shows the troops a smith building can upgrade and the state of its current upgrade. Create
 * places the panel at the top of the root UI and assigns smithEntity, which Populate reads on
 * Start to build one grid slot per troop type. PopulateUpgradeStatus runs on every frame from
 * Update and again before the panel shows. It switches between the idle and busy views and calls
 * UpdateTroopHeads whenever the busy state flips, so the slots follow an upgrade that starts or
 * finishes. Clicking a slot opens the troop info panel for that troop.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class SmithPanel : GameUiPanel
{
	public GameObject TroopSlotPrefab;
	public UIImageWithPathSymbol SmithPortrait;
	public GameObject UpgradeNotBusyGO;
	public GameObject UpgradeBusyGO;
	public UISlider UpgradeProgress;
	public UILabel UpgradeTroopName;
	public UILabel UpgradeTroopDescription;
	public UILabel UpgradeTimeRemaining;
	public UILabel BuildingHeadline;
    public UILabel BuildingBodyText;
    public UIImageWithPathSymbol UpgradeTroopImage;
	public UIGrid Grid;
	
	/// <summary>
	/// Slots keyed by troop type, built once in Populate. The field stays null until then, which
	/// UpdateTroopHeads checks before touching the grid.
	/// </summary>
	private Dictionary<string, TroopDisplaySymbol> troopItems;

    /// <summary>
    /// Building whose template supplies the smith type. Create sets it, and Populate,
    /// UpdateTroopHeads and OnFinishNow read it without a null check.
    /// </summary>
    private TileEntity smithEntity;

	public void Start()
	{
		Populate();
	}

	void OnPreShow()
	{
		PopulateUpgradeStatus();
		UpdateTroopHeads();
	}

	public void OnFullyShown()
	{
	    // Passes the building's type as context, or null when no entity was assigned.
	    var typeName = smithEntity != null ? smithEntity.template.type : null;
		GameManager.instance.navigation.SetContext(StateContext.TROOP_CAMP, typeName);
	}

    void Populate()
    {
        // The building template's smithType decides which troops belong in this panel; see
        // MatchesSmithType.
        BuildingTemplate template = smithEntity.template as BuildingTemplate;
        SmithPortrait.SetStructureTemplate(template, null, 0);
        
        if (BuildingHeadline)
        {
            BuildingHeadline.text = template.GetLocalName();
        }
        if (BuildingBodyText)
        {
            BuildingBodyText.text = template.GetLocalDesc();
        }

        troopItems = new Dictionary<string, TroopDisplaySymbol>();

	    var availableTroops = GameManager.instance.profile.FindAllAvailableOrResearchableTroops();
	    foreach (var troopTemplate in availableTroops)
	    {
	        if (MatchesSmithType(troopTemplate, template))
	        {
	            // Only the first template seen for each troop type gets a slot. A later one with
	            // the same type is logged as a config error and skipped, so each type appears
	            // once.
	            if (!troopItems.ContainsKey(troopTemplate.type))
	            {
	                var clone = NGUITools.AddChild(Grid.gameObject, TroopSlotPrefab);
	                var item = clone.GetComponent<TroopDisplaySymbol>();

	                troopItems.Add(troopTemplate.type, item);

	                // The slot shows the profile's active variation for the type alongside the
	                // template.
	                var variationTemplate = GameManager.instance.profile.GetActiveTemplateForTroopByType(troopTemplate.type);

	                item.SetTroop(troopTemplate, 0);
	                item.SetVariation(variationTemplate);
	                item.OnClicked = OnSlotClicked;

	                // Troops the profile has not unlocked still get a slot, but it is shown
	                // locked.
	                if (!RequirementChecker.HasUnlockedTroop(GameManager.instance.profile, troopTemplate).success)
	                {
	                    item.Lock();
	                }
	            }
	            else
	            {
	                Logger.ErrorCh("config", ErrorCode.SMITH_PANEL_CONTENT_ERROR,
	                    new object[] {"Trying to add troop template " + troopTemplate.id + " to smith panel but troop type " + troopTemplate.type + " has already been added"});
	            }
	        }
	    }

        // Lays out the slots added above; PopulateUpgradeStatus then sets the busy or idle view
        // for the first time.
        Grid.Reposition();

		PopulateUpgradeStatus();
    }

	void PopulateUpgradeStatus()
	{
		bool upgradeInProgress = false;
		// Busy state shown before this call, compared at the end to detect an upgrade starting or
		// finishing. It counts as false when there is no busy object.
		bool lastStatus = UpgradeBusyGO != null ? UpgradeBusyGO.activeSelf : false;
		if (smithEntity != null)
	    {
			TroopUpgradeComponent upgradeComponent = smithEntity.GetProductionComponent() as TroopUpgradeComponent;
			if (upgradeComponent != null)
			{
				upgradeInProgress = upgradeComponent.IsProducing();
                        
				string troopName = string.Empty;
				string troopDescription = string.Empty;
				Dictionary<string, string> formatArgs = new Dictionary<string, string>();

                // Stays 1 when no template below supplies an upgrade time.
                var troopTime= 1;

                var timeRemaining = upgradeComponent.GetSecondsRemaining();
                var troopIcon = string.Empty;
                var remainingTimeString = upgradeComponent.GetTimeRemainingString();
                if (upgradeInProgress)
                {
                    // The production id may name a troop or a variation, and DecideProductKind
                    // picks which lookup runs below. Any other kind leaves the name, description
                    // and icon empty.
                    string id = upgradeComponent.GetCurrentProduction().GetId();
                    TroopProductionUtils.ProductKind productKind = TroopProductionUtils.DecideProductKind(id);

                    switch (productKind)
                    {
                        case TroopProductionUtils.ProductKind.Troop:
                        {
                            // Duration comes from the current-level template, while name, text and
                            // image come from the next level, which is what the upgrade produces.
                            TroopTemplate currentTroopTemplate = GameManager.instance.profile.GetCurrentTroopTemplate(id);
                            if (currentTroopTemplate != null)
                            {
                                troopTime = currentTroopTemplate.upgradeTimeSec;
                            }
                            TroopTemplate nextTroopTemplate = GameManager.instance.profile.GetNextLevelTroopTemplate(id);
                            if (nextTroopTemplate != null)
                            {
                                troopName = nextTroopTemplate.nameKey;
                                troopDescription = nextTroopTemplate.descKey;
                                troopIcon = nextTroopTemplate.uiImage;
                            }
                        }
                            break;
                        case TroopProductionUtils.ProductKind.Variation:
                        {
                            EntityVariationTemplateWrapper nextTroopVariationTemplate =
                                GameManager.instance.profile.GetNextTroopVariationByType(id);

                            // When the profile has no next variation for this id, the level 1
                            // variation from game config is shown instead.
                            if (nextTroopVariationTemplate == null)
                            {
                                nextTroopVariationTemplate = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(id, 1);
                            }

                            if (nextTroopVariationTemplate != null)
                            {
                                troopName = nextTroopVariationTemplate.name;
                                // The description key is the variation name with "_desc" appended.
                                troopDescription = nextTroopVariationTemplate.name + "_desc";
                                troopTime = nextTroopVariationTemplate.upgradeTimeSec;
                                troopIcon = nextTroopVariationTemplate.image;
                            }
                        }
                            break;
                        default:
                            break;
                    }

                    formatArgs.Add("troop_name", Lang.GetString(troopName));
                    UpgradeTroopName.text = Lang.GetString("TROOP_IS_UPGRADING",
                        formatArgs);

                    UpgradeTroopDescription.text = Lang.GetString(troopDescription);
                    UpgradeTimeRemaining.text = remainingTimeString;
                    UpgradeTroopImage.SetPath(troopIcon);

                    // Fraction of the upgrade done: with troopTime 600 and 150 seconds remaining,
                    // (600 - 150) / 600 puts 0.75 on the slider.
                    float troopTimeLeft = (float)troopTime - (float)timeRemaining;
                    float multiplier = troopTimeLeft / troopTime;

                    UpgradeProgress.sliderValue = multiplier;
                }
			}
	    }

		// Exactly one of the idle and busy views is active after these two calls, when both
		// objects exist.
		UIUtils.SetActiveIfExists(UpgradeNotBusyGO, !upgradeInProgress);
		UIUtils.SetActiveIfExists(UpgradeBusyGO, upgradeInProgress);

		// Slot contents are refreshed only when the busy state changes, not on every frame.
		if (upgradeInProgress != lastStatus)
		{
			UpdateTroopHeads();
		}
	}

	/// <summary>
	/// Polls the upgrade every frame so the time label and slider advance.
	/// </summary>
	void Update() 
	{
		PopulateUpgradeStatus();
	}

	/// <summary>
	/// Re-reads the available troops. For each unlocked troop that matches this smith and whose
	/// type already has a slot, it sets the slot's template and active variation again; types
	/// without a slot are not added.
	/// </summary>
	void UpdateTroopHeads()
	{
		if (troopItems != null)
		{
			BuildingTemplate template = smithEntity.template as BuildingTemplate;
			var availableTroops = GameManager.instance.profile.FindAllAvailableOrResearchableTroops();
			foreach (var troopTemplate in availableTroops)
			{
				if (MatchesSmithType(troopTemplate, template))
				{
					if (RequirementChecker.HasUnlockedTroop(GameManager.instance.profile, troopTemplate).success)
					{
						TroopDisplaySymbol item = null;
						if (troopItems.TryGetValue(troopTemplate.type, out item))
					    {
							EntityVariationTemplateWrapper variationTemplate = GameManager.instance.profile.GetActiveTemplateForTroopByType(troopTemplate.type);
							item.SetTroop(troopTemplate, 0);
							item.SetVariation(variationTemplate);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Opens the info panel for the clicked slot's template and tells it to find a smith of the
	/// required type.
	/// </summary>
	void OnSlotClicked(TroopDisplaySymbol slot)
	{
		TroopInfoPanel infoPanel = TroopInfoPanel.Create(slot.template, smithEntity, TroopInfoPanel.TroopInfoSmithBehavior.FindSmithOfRequiredType);
		if (infoPanel != null)
		{
			infoPanel.SetBackButtonEnabled(true);
		}
	}

	/// <summary>
	/// A troop belongs to this smith when its own smithType matches, or when its next-level
	/// template's smithType matches. So a troop whose next level carries this smith type is listed
	/// even if its current level carries another.
	/// </summary>
	bool MatchesSmithType(TroopTemplate template, BuildingTemplate smithTemplate)
	{
		if (template.smithType == smithTemplate.smithType)
		{
			return true;
		}

		TroopTemplate nextTemplate = GameManager.instance.gameConfig.GetNextTroopTemplate(template);
		if (nextTemplate != null)
		{
			if (nextTemplate.smithType == smithTemplate.smithType)
			{
				return true;
			}
		}

		return false;
	}

	public void Close()
	{
		Destroy(this.gameObject);
	}

	public void OnFinishNow()
	{
		// The cast yields null when the production component is not a TroopUpgradeComponent.
		UpgradeBusyPanel.CreateForTroopUpgrade(smithEntity.GetProductionComponent() as TroopUpgradeComponent, null);
	}

	/// <summary>
	/// smithEntity must be set here because Populate, run from Start, depends on it.
	/// </summary>
	public static SmithPanel Create(TileEntity smithEntity)
	{
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot("UI/SmithPanel", null);
		SmithPanel smithPanel = panel.GetComponent<SmithPanel>();
		smithPanel.smithEntity = smithEntity;

		return smithPanel;
	}
}
