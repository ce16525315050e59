/*
 * Shows one troop's info panel and drives its upgrade and weapon-switch buttons from the smith
 * building's production component. A static factory adds the panel on top of the UI root, stores
 * the smith and sets the template. When the troop is owned, it also passes the owned troop's
 * active variation. Each redraw goes through DrawBase, which sets the image, toggles the variation
 * views and refreshes both buttons. The smith field is the state everything shares: with no smith,
 * UpgradeComponent is null, the upgrade button is disabled, ShouldShowSwitchButton returns false
 * and weapon select does nothing.
 */
using System;
using UnityEngine;

public class TroopInfoPanel : EntityInfoPanel 
{
    public NGUIPrefabPlaceholder InfoHolder;
    public UIImageWithPathSymbol image;

    public GameObject TroopVariationsGO;
    public GameObject NoTroopVariationsGO;
	
    /// <summary>
    /// Building whose production component handles troop research; null for panels made by
    /// CreateWithoutUpgradeOrVariationSwitch, or when Create finds no smith of the needed type.
    /// </summary>
    private TileEntity             smith;
    /// <summary>
    /// Set once the image is shrunk, so later DrawBase calls on the same panel don't halve it
    /// again; 200x160 becomes 100x80 only the first time.
    /// </summary>
    private bool                   hasHalved = false;
    
    /// <summary>
    /// Caches the variation found for a production id in GetTimeRemainingText; the profile lookup
    /// runs again only when the current production id changes.
    /// </summary>
    private string                 cachedProductId;
    private EntityVariationTemplateWrapper cachedProductVariation = null;

    /// <summary>
    /// Tells Create whether to look up a smith from the profile by the template's smithType when
    /// none is passed in.
    /// </summary>
    public enum TroopInfoSmithBehavior
    {
        FindSmithOfRequiredType,
        IgnoreSmith
    };

    public void SetBackButtonEnabled(bool enabled)
    {
        Dialog.SetBackButtonShown(enabled);
        // Back then closes the dialog, replacing any earlier back action.
        Dialog.OnBack = Dialog.Close;
    }
    
    private void Start()
    {
    
    }

    public void OnEnable()
    {
        // Re-enabling the panel refreshes its template as on a fresh show.
        OnPreShow();
    }
    
    public override void OnPreShow() 
    {
        // Only with a smith: re-reads the owned troop so a level reached since the panel opened,
        // and its active variation, are shown; an unowned troop keeps the current template.
        if (smith != null)
        {
            OwnedTroop troop = GameManager.instance.profile.GetOwnedTroopByType(Template.type);
			if (troop != null)
			{
				SetTemplate(troop.GetTemplate(), troop.GetActiveVariation());
			}
			else
			{
				SetTemplate(Template);
			}
        }
        
		base.OnPreShow();
    }

    protected override void DrawBase()
    {
		base.DrawBase();
        
		TroopTemplate t = parameters.template as TroopTemplate;
	
        image.Path = t.uiImage;
 
        // Halving happens at most once per panel because of hasHalved.
        if (t != null && t.HasTag(EntityTemplateTags.smallTroopInfoImage) && !hasHalved)
        {
            hasHalved = true;
            image.Width = (int)(image.Width * 0.5f);
            image.Height = (int)(image.Height * 0.5f);
        }
        
        // Spells, fake spells and a missing troop template get the no-variations view.
        bool showVariation = DoesTroopHaveVariations(t);
        UIUtils.SetActiveIfExists(TroopVariationsGO, showVariation);
        UIUtils.SetActiveIfExists(NoTroopVariationsGO, !showVariation);
        
		UpdateUpgradeButton();
		UpdateSwitchButton();
    }
    
    protected bool DoesTroopHaveVariations(TroopTemplate troopTemplate)
    {
        return troopTemplate != null && !TroopTemplate.IsSpellOrFakeSpell(troopTemplate);
    }
    
    private StructureTileEntityComponent GetSmithStructureComponent()
    {
        return (smith != null) ? smith.FindComponentType<StructureTileEntityComponent>() : null;
    }
    
    /// <summary>
    /// True when the smith building itself is being upgraded, which is separate from troop research
    /// in its production component.
    /// </summary>
    private bool IsSmithUpgrading()
    {
        StructureTileEntityComponent structureComponent = GetSmithStructureComponent();
        return (structureComponent != null) && structureComponent.IsUpgrading;
    }

    protected override void UpdateUpgradeButton() 
	{
        // Level 0 means the troop is not yet researched, so the label asks to research rather than
        // upgrade.
        string notUsedOrUpgradeText = "TEXT_UPGRADE";
        if ((Template != null) && (Template.level == 0))
        {
            notUsedOrUpgradeText = "TEXT_RESEARCH";
        }
        
		if(UpgradeComponent != null)
		{
            // While the smith building is busy the button stays enabled, so UpgradeClicked can
            // open the busy panel for that building.
            if (IsSmithUpgrading())
            {
                if (UpgradeButton != null)
                {
                    UpgradeButton.SetEnabled(true);
                    UpgradeButton.SetText(Lang.GetString(notUsedOrUpgradeText, null, true), false);
                }
            }
            else
            {
                TroopTemplate nextTroop = GameManager.instance.gameConfig.GetNextTroopTemplate((Template as TroopTemplate));
    			// No next level in the config means the troop is at its top level.
    			if(nextTroop == null)
    			{
    				UpgradeButton.SetEnabled(false);
    				UpgradeButton.SetText(Lang.GetString("Max Upgrade Level Reached"), false);
    			}
    			else
    			{
    				RequirementResult isUpgradableResult = RequirementChecker.CanUpgradeToTroop( GameManager.instance.profile, nextTroop);
    				// A failed check whose reason has a popup leaves the button enabled; a reason
    				// without a popup disables it and shows the reason text.
    				if(isUpgradableResult.reason != null && !isUpgradableResult.reason.HasPopup())
    				{
    					UpgradeButton.Enabled = false;
    					UpgradeButton.SetText(isUpgradableResult.reason.GetReasonString(), false);
    				}
    				else
    				{
    					UpgradeButton.SetEnabled(true);
                        // When this troop type is the one in production, the label offers to
                        // finish it now.
                        bool isUpgradingNow = this.UpgradeComponent != null && this.UpgradeComponent.GetIdForCurrentProduction() == parameters.template.type;
    					UpgradeButton.SetText(Lang.GetString( isUpgradingNow ? "UpgradeTroopFinishNow" : notUsedOrUpgradeText), false);   
    				}
    			}
            }
		}
		else 
		{
			// No TroopUpgradeComponent, meaning no smith or a smith with another production type,
			// disables the button.
			UpgradeButton.SetEnabled(false);
            UpgradeButton.SetText(Lang.GetString(notUsedOrUpgradeText), false);
		}
	}
	
	protected virtual void UpdateSwitchButton()
	{
		if(UpgradeComponent != null && SwitchWeaponButton)
		{
	        string switchButtonText = null;
            
            // A variation upgrade in progress turns the label into finish-now.
            bool isUpgradingVariation = TroopProductionUtils.DecideProductKind(UpgradeComponent.GetIdForCurrentProduction()) == TroopProductionUtils.ProductKind.Variation;
            if (isUpgradingVariation)
            {
                switchButtonText = Lang.GetString("UpgradeVariationFinishNow", null, true);
            }
            else
            {
                // if we're not upgrading a variation then check if we have a variation to upgrade
                TroopTemplate troopTemplate = parameters.template as TroopTemplate;
                EntityVariationTemplateWrapper variation = GameManager.instance.gameConfig.FindLowestLevelVariationToUnlock(troopTemplate);
                if (variation != null)
                {
                    RequirementResult result = RequirementChecker.CanUpgradeToTroopVariation(GameManager.instance.profile, variation);
                    // Cost shortfalls are not shown here; they fall through to the default switch
                    // text, as does a null or empty short reason.
                    if (!result.success && !result.reason.IsCostRelated())
                    {
                        switchButtonText = result.GetShortReasonString();
                    }
                }
            }

            if (string.IsNullOrEmpty(switchButtonText))
            {
                switchButtonText = Lang.GetString("TEXT_SWITCH_WEAPON", null, true);
            }
            
			SwitchWeaponButton.SetText(switchButtonText, false);
		}
	}

    /// <summary>
    /// The smith's production component when it is a TroopUpgradeComponent, otherwise null.
    /// </summary>
    private TroopUpgradeComponent UpgradeComponent
    {
        get
        {
            if (smith == null)
            {
                return null;
            }
            
            ProductionComponent productionComponent = smith.GetProductionComponent();
            return productionComponent as TroopUpgradeComponent;
        }
    }

	protected override bool ShouldShowSwitchButton()
	{
		bool shouldShowSwitchButton = false;
		if(smith != null && Template != null)
		{
			UserProfile profile = GameManager.instance.profile;
			// Shown only with a smith and a template, and only when the profile has at least one
			// eligible variation type for this troop.
			shouldShowSwitchButton |= GameManager.instance.gameConfig.FindEligibleTroopVariationTypes(Template as TroopTemplate, profile ).Count > 0;
		}
		return shouldShowSwitchButton;
	}
	
	public override void UpgradeClicked()
	{
		// Three cases, checked in order: the smith building is upgrading, this troop is being
		// researched, or neither, which opens the upgrade panel for this troop type.
		if (IsSmithUpgrading())
        {
            UpgradeBusyPanel.CreateForBuilding(GetSmithStructureComponent(), new Action(this.OnFinishUpgrade));
        }
        else if (UpgradeComponent.GetIdForCurrentProduction() == parameters.template.type)
        {
            UpgradeBusyPanel.CreateForTroopUpgrade(UpgradeComponent, new Action(this.OnFinishUpgrade));
        }
        else
        {
            UpgradeTroopPanel.Create(smith.GetProductionComponent() as TroopUpgradeComponent, Template.type);
        }
	}

    protected override void OnFinishUpgrade()
    {
        base.OnFinishUpgrade();
        
        if (parameters != null && 
            parameters.template != null)
        {
            // check if someone else updated our data after upgrade finished
            OwnedTroop realTroop = GameManager.instance.profile.GetOwnedTroopByType(parameters.template.type);
            // The panel's template is compared by reference with the profile's current one; when
            // they differ, the panel redraws with the new template and keeps its variation.
            if (realTroop != null)
            {
                TroopTemplate realTemplate = realTroop.GetTemplate();
                if (realTemplate != parameters.template)
                {
                    // our troop has somehow changed without us being told
                    SetTemplate(realTemplate, parameters.variation);
                }
            }
        }
    }
    
    public override void SwitchWeaponClicked()
    {
        // A variation already in production opens the busy panel; finishing it there goes on to
        // weapon select through OnFinishVariationUpgradeNow.
        bool isUpgradingVariation = UpgradeComponent != null && TroopProductionUtils.DecideProductKind(UpgradeComponent.GetIdForCurrentProduction()) == TroopProductionUtils.ProductKind.Variation;
        if (isUpgradingVariation) 
		{
            UpgradeBusyPanel.CreateForTroopUpgrade(this.UpgradeComponent, new Action(this.OnFinishVariationUpgradeNow));
        }
        else 
		{
		    ShowWeaponSelect();
        }
    }
    
    public void OnFinishVariationUpgradeNow()
    {
        ShowWeaponSelect();
    }
    
    private void ShowWeaponSelect()
    {
        // Without a smith there is no production component to pick variations from, so nothing
        // opens.
        if (smith != null)
        {
            TroopVariantPanel.Show(smith, Template.type);
        }
    }

    protected override string GetTimeRemainingText()
    {
        // Stays null unless the current production belongs to this troop, so the timer is hidden
        // for other troops researched at the same smith.
        string timeRemaining = null;
        bool valid = false;
        
        if (troopUpgradeComponent != null)
        {
            TroopProductionUtils.ProductKind product = TroopProductionUtils.DecideProductKind(troopUpgradeComponent.GetIdForCurrentProduction());
            switch (product)
            {
                case TroopProductionUtils.ProductKind.Troop:
                    // A troop upgrade counts only when its production id equals this troop type.
                    valid = (troopUpgradeComponent.GetIdForCurrentProduction() == Template.type);
                    break;
                    
                case TroopProductionUtils.ProductKind.Variation:
                    if (troopUpgradeComponent.GetIdForCurrentProduction() != cachedProductId)
                    {
                        cachedProductId = troopUpgradeComponent.GetIdForCurrentProduction();
                        cachedProductVariation = GameManager.instance.profile.GetNextTroopVariationByType(troopUpgradeComponent.GetIdForCurrentProduction());
                    }
                    
                    // A variation upgrade counts when the first owner type of the next variation
                    // for that id is this troop.
                    valid = (cachedProductVariation != null) && (cachedProductVariation.ownerTypes[0] == Template.type);
                    break;
                    
                default:
                    break;
            }
        }
        
        if (valid)
        {
            timeRemaining = DateUtils.CreateFriendlyTimeSpanString(troopUpgradeComponent.GetSecondsRemaining());
        }
        
        return timeRemaining;
    }
    
    private TroopUpgradeComponent troopUpgradeComponent
    {
        get
        {
            return (smith != null) ? smith.GetProductionComponent() as TroopUpgradeComponent : null;
        }
    }
    
    
    /// <summary>
    /// Info-only panel: smith stays null, so the upgrade and switch controls stay inactive.
    /// </summary>
    public static TroopInfoPanel CreateWithoutUpgradeOrVariationSwitch(TroopTemplate template, EntityVariationTemplateWrapper variation)
    {
        GameObject hereGO = RootUI.AddPanelToTopOfRoot("UI/TroopInfoPanel", null).gameObject;
        TroopInfoPanel That = hereGO.GetComponent<TroopInfoPanel>();
		That.smith = null;
        That.SetTemplate(template, variation);

        return That;
    }
    
    public static TroopInfoPanel Create(TroopTemplate template, 
        TileEntity smith = null,
        TroopInfoSmithBehavior smithBehavior = TroopInfoSmithBehavior.FindSmithOfRequiredType)
    {
        // The smith is looked up only when none was passed, the behavior asks for a lookup and the
        // template names a smith type.
        if (smith == null && 
            smithBehavior == TroopInfoSmithBehavior.FindSmithOfRequiredType && 
            !string.IsNullOrEmpty(template.smithType))
        {
            smith = GameManager.instance.profile.FindSmithOfType(template.smithType);
        }

        GameObject hereGO = RootUI.AddPanelToTopOfRoot("UI/TroopInfoPanel", null).gameObject;
        TroopInfoPanel That = hereGO.GetComponent<TroopInfoPanel>();
		That.smith = smith;
        OwnedTroop ownedTroop = GameManager.instance.profile.GetOwnedTroopByType(template.type);
		// An owned troop opens with its active variation; an unowned one opens with none.
		if (ownedTroop != null)
		{
			That.SetTemplate(template, ownedTroop.GetActiveVariation());
		}
		else
		{
			That.SetTemplate(template, null);
		}
        
        return That;
    }
}
