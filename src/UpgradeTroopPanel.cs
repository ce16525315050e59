/*
 * Drives the troop upgrade panel. Create adds the shared upgrade-entity prefab to the UI root,
 * attaches this component and calls SetType, which stores the troop type and production component
 * and then calls Populate. Populate reads the player's level for that type and looks up the
 * current, next and max-level templates. It passes them to the UpgradeEntityPanel on the same
 * object, which shows stats, a secondary-projectile bar and the upgrade button state. Clicking
 * upgrade either shows a busy dialog or runs a requirement check; success queues the upgrade and
 * closes the panel, and the retry paths call Populate again to refresh.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class UpgradeTroopPanel: GameUiPanel
{
    private string troopType;
    private TroopUpgradeComponent upgradeComponent;
    private UpgradeEntityPanel basePanel;
    
    public UpgradeTroopPanel(): base()
    {
    }

    public void SetType(string troopType, TroopUpgradeComponent upgradeComponent)
    {
        this.troopType = troopType;
        this.upgradeComponent = upgradeComponent;

        Populate();
    }

    private void Populate()
    {
        basePanel = GetComponent<UpgradeEntityPanel>();
        
        GameConfig cfg = GameManager.instance.gameConfig;
        UserProfile profile = GameManager.instance.profile;
        
        int level = profile.GetTroopTypeUpgradeLevel(troopType);
        var thisTroop = cfg.FindTroopByTypeAndLevel(troopType, level);
        var nextTroop = cfg.FindTroopByTypeAndLevel(troopType, level + 1);
        var maxTroop = cfg.FindMaxLevelTroop(troopType, false);
        
        basePanel.Setup(thisTroop, nextTroop, maxTroop, thisTroop.upgradeTimeSec);
        
        PopulateSpecialBars(thisTroop, nextTroop, maxTroop);
        UpdateUpgradeButton(nextTroop);

        // The upgrading icon shows only when the type currently in production is this troop type.
        UIUtils.SetActiveIfExists(basePanel.UpgradingIcon, upgradeComponent.GetIdForCurrentProduction() == troopType);
    }

    protected void PopulateSpecialBars(TroopTemplate selectedTemplate, TroopTemplate next, TroopTemplate max)
    {
        GameConfig cfg = GameManager.instance.gameConfig;

        // The bar is added only when the max-level troop names a secondary projectile and that
        // projectile template resolves.
        if (!string.IsNullOrEmpty(max.secondaryAttackProjectile))
        {
            int unlockLevel = 0;

            ProjectileTemplate nextSecondary = cfg.getProjectileTemplate(next.secondaryAttackProjectile);
            ProjectileTemplate maxSecondary = cfg.getProjectileTemplate(max.secondaryAttackProjectile);

            if (maxSecondary != null)
            {
                string abilityString = TroopInfoUtils.GetSpecialAbilityStringForTroop(selectedTemplate);

                // maxSecondary is already non-null here, so this case means the next level still
                // lacks the secondary attack. unlockLevel then becomes the level of the template
                // that first has it, and stays 0 if none is found.
                if (maxSecondary != null && nextSecondary == null)
                {
                    var unlockTemplate = TroopInfoUtils.GetSecondaryAttackUnlockTroopLevel(selectedTemplate);
                    if (unlockTemplate != null)
                    {
                        unlockLevel = unlockTemplate.level;
                    }
                }
                // These are projectile counts at the current, next and max levels. For example,
                // counts 0, 0 and 3 with unlockLevel 5 mean the attack is absent now and at the
                // next level but present by the maximum.
                int selectedValue = selectedTemplate.numberOfSecondaryProjectiles;
                int nextValue = next.numberOfSecondaryProjectiles;
                int maxValue = max.numberOfSecondaryProjectiles;
            
                basePanel.AddCustomProgressBar(selectedValue, nextValue, maxValue, abilityString, unlockLevel, "Panda Atlas V00.Icon_UpgradeAvailable");
            }
        }
    }

    private void UpdateUpgradeButton(TroopTemplate nextTemplate)
    {
        var symbol = basePanel.upgradeButton;

        Cost cost = nextTemplate.upgradeCost;

        // The cost is set first so it still shows when the busy branch overwrites the text.
        symbol.SetCost(cost);
        // Busy only when a different troop type is in production; production of this same type
        // does not block the button.
        if (IsSmithBusy())
        {
            symbol.SetText(Lang.GetString("UpgradeBusy"), false);
            symbol.ShowInvalidColor();
        }
        else
        {
            RequirementResult result = RequirementChecker.CanUpgradeToTroop(GameManager.instance.profile, nextTemplate);

            symbol.SetCostAndReqResult(cost, result, true);
            if (result.reason != null)
            {
                // Reasons that open their own popup keep the button enabled with empty text, so a
                // click can reach the requirement dialog. A too-low blacksmith level is excluded
                // from this case and takes the other branch.
                if (result.reason.HasPopup() && !(result.reason is TooLowBlacksmithLevelReason))
                {
                    symbol.Enabled = true;
                    symbol.SetText(string.Empty, false);
                }
                else
                {
                    // Stays enabled only for the too-low blacksmith level reason; any other reason
                    // without a popup disables the button. Both show the short reason text.
                    symbol.Enabled = result.reason is TooLowBlacksmithLevelReason;
                    symbol.SetText(result.reason.GetShortReasonString(), false);
                }
            }
            else
            {
                symbol.Enabled = true;
                symbol.SetText(string.Empty, false);
            }
            symbol.OnSymbolUpdated();

        }
    }
    
    public void OnUpgradeClicked()
    {
        // A true result means a busy dialog was shown instead; that dialog refreshes this panel
        // through Populate.
        bool busy = UpgradeBusyPanel.CreateForTroopUpgrade(upgradeComponent, () => Populate());
        if (!busy)
        {
            UserProfile profile = GameManager.instance.profile;
            int level = profile.GetTroopTypeUpgradeLevel(troopType);
            // The next template is resolved again from the profile's level at click time, not
            // reused from Populate.
            TroopTemplate nextTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, level + 1);
            // The check is re-evaluated inside TryOperation. The three callbacks after it close
            // the panel, refresh it, and on success play a sound, queue this troop type for
            // production and close.
            RequirementNotMetDialog.TryOperation(new RequirementCheck(() =>
            {
                return RequirementChecker.CanUpgradeToTroop(GameManager.instance.profile, nextTemplate);
            }), () => Close(), () => Populate(), () =>
            {
                SoundEngine.PostEvent("researchtraining_start");
                upgradeComponent.QueueProductionFromId(troopType);
                Close();
            }, null);
        }
    }

    private void OnUpgradeBusyContinue()
    {
        // The skip price is the component's skip cost, charged in the premium resource.
        Cost cost = new Cost(upgradeComponent.GetCostToSkip(), ResourceTypes.Premium);
        RequirementNotMetDialog.TryOperation(new RequirementCheck(() =>
        {
            return RequirementChecker.CanPayCost(GameManager.instance.profile, cost, false, PurchaseAnalyticContext.SkipUpgradeTroop, upgradeComponent.GetIdForCurrentProduction());
        }), () => Close(), () => Populate(), () =>
        {
            upgradeComponent.PayToSkip(0);
        }, null);
    }

    private bool IsSmithBusy()
    {
        if (upgradeComponent.IsProducing() && upgradeComponent.GetIdForCurrentProduction() != troopType)
        {
            return true;
        }
        return false;
    }

    public void Close()
    {
        // Unity's overloaded bool check is false once the component is destroyed, so a repeated
        // Close does nothing.
        if (this)
        {
            // Note this component's gameObject is used by GameUiManager to close/destroy the panel. Destroy if closed not through GameUiManager.
            Destroy(this.gameObject);
        }
    }

    public static UpgradeTroopPanel Create(TroopUpgradeComponent component, string troopType)
    {
        // This component is added at runtime to the shared prefab and must be attached before
        // SetType runs Populate.
        GameUiPanel panel = RootUI.AddPanelToTopOfRoot("UI/UpgradeEntityPanel");
        UpgradeTroopPanel upgradePanel = panel.gameObject.AddComponent<UpgradeTroopPanel>();
        upgradePanel.SetType(troopType, component);
        return upgradePanel;
    }
}
