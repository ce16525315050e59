/*
 * Fills the shared upgrade panel with a hero's current, next and top-level troop stats and starts
 * the hero upgrade when the player confirms. Create spawns the default upgrade prefab, adds this
 * component and calls SetHero. SetHero's Populate looks up the next and max hero templates by type
 * and level, resolves their troop templates, and fills stats, a secondary-projectile bar and the
 * upgrade button. OnUpgradeClicked routes the upgrade through RequirementNotMetDialog, passing
 * Populate so the panel can be refilled, and closes after starting the upgrade.
 */
using UnityEngine;

public class UpgradeHeroPanel : MonoBehaviour
{
    private OwnedHero ownedHero;

    private UpgradeEntityPanel basePanel;

    public void SetHero(OwnedHero hero)
    {
        this.ownedHero = hero;
        Populate();
    }

    private void Populate()
    {
        // Fetched on each Populate, which also serves as the refresh callback from
        // OnUpgradeClicked.
        basePanel = GetComponent<UpgradeEntityPanel>();
        if(basePanel != null)
        {
            basePanel.headerPane.SetTitleText(Lang.GetString("HeroUpgradeTitle"));
        }
        
        if (ownedHero != null && ownedHero.GetTroopTemplate() != null)
        {
            GameConfig config = GameManager.instance.gameConfig;
            
            TroopTemplate curTemplate = ownedHero.GetTroopTemplate();
            int heroLvl = ownedHero.GetHeroLevel();
            com.torvinex.panda.proto.HeroTemplate nextHeroTemplate = config.FindHeroByTypeAndLevel(ownedHero.GetHeroType(), heroLvl + 1);
            com.torvinex.panda.proto.HeroTemplate maxHeroTemplate = config.FindMaxHeroByTypeAndLevel(ownedHero.GetHeroType());
            
            // Hero templates point at troop templates by troopTemplateId; a missing hero template
            // gives null for that column.
            TroopTemplate nextTemplate = nextHeroTemplate != null ? GameManager.instance.gameConfig.getTroopTemplate(nextHeroTemplate.troopTemplateId, true) : null;
            TroopTemplate maxTemplate = maxHeroTemplate != null ? GameManager.instance.gameConfig.getTroopTemplate(maxHeroTemplate.troopTemplateId, true) : null;
            
            // The shown duration comes from the hero template's upgradeTime, not the troop
            // template.
            basePanel.Setup(curTemplate, nextTemplate, maxTemplate, nextHeroTemplate.upgradeTime);
            PopulateSpecialBars(curTemplate, nextTemplate, maxTemplate);
            
            UpdateUpgradeButton(nextHeroTemplate);
            
            UIUtils.SetActiveIfExists(basePanel.UpgradingIcon, ownedHero.IsCurrentlyUpgrading());
        }
    }

    protected void PopulateSpecialBars( TroopTemplate selectedTemplate, TroopTemplate next, TroopTemplate max)
    {
        // Only heroes whose top level has a secondary projectile get this bar.
        if (!string.IsNullOrEmpty(max.secondaryAttackProjectile))
        {
            GameConfig config = GameManager.instance.gameConfig;
            int unlocksLevel = 0;
            
            ProjectileTemplate nextProjectileTemplate = config.getProjectileTemplate(next.secondaryAttackProjectile);
            ProjectileTemplate maxProjectileTemplate = config.getProjectileTemplate(max.secondaryAttackProjectile);
            if (maxProjectileTemplate != null)
            {
                string specialText = TroopInfoUtils.GetSpecialAbilityStringForTroop(selectedTemplate);
                
                //special case for new projectiles
                if (maxProjectileTemplate != null && nextProjectileTemplate == null)
                {
                    // The next level has no secondary projectile yet, so the bar carries the level
                    // at which it unlocks; if none is found, unlocksLevel stays 0.
                    TroopTemplate secondaryAttackUnlockTroopLevel = TroopInfoUtils.GetSecondaryAttackUnlockTroopLevel(selectedTemplate);
                    if (secondaryAttackUnlockTroopLevel != null)
                    {
                        unlocksLevel = secondaryAttackUnlockTroopLevel.level;
                    }
                }
                
                // The bar compares projectile counts, e.g. 0, 0, 3 for a hero gaining three
                // projectiles only at a later level.
                int cur = selectedTemplate.numberOfSecondaryProjectiles;
                int action = next.numberOfSecondaryProjectiles;
                int max_val = max.numberOfSecondaryProjectiles;
            
                basePanel.AddCustomProgressBar(cur, action, max_val, specialText, unlocksLevel, "Panda Atlas V00.Icon_UpgradeAvailable");
            }
        }
    }
    
    private void UpdateUpgradeButton(com.torvinex.panda.proto.HeroTemplate nextTemplate)
    {
        CurrencyButtonSymbol upgradeButton = basePanel.upgradeButton;
        // Priced from the next hero template's upgradePrice, in the resource parsed from its
        // upgradeResource string.
        Cost curCost = new Cost(nextTemplate.upgradePrice, ResourceTypesUtil.ResourceFromString(nextTemplate.upgradeResource));
        upgradeButton.SetCost(curCost);
        
        if (ownedHero != null)
        {
            // While the hero is upgrading, only the text and color change, and Enabled keeps its
            // previous value.
            if (ownedHero.IsCurrentlyUpgrading())
            {
                upgradeButton.SetText (Lang.GetString("UpgradeBusy"));
                upgradeButton.ShowInvalidColor();
            }
            else
            {
                upgradeButton.ShowValidColor();
                RequirementResult result = RequirementChecker.CanUpgradeHero (GameManager.instance.profile, ownedHero, nextTemplate);
                // A reason without a popup disables the button and shows the short reason;
                // otherwise the text is cleared and the click path checks again.
                if (result.reason != null && !result.reason.HasPopup()) {
                    upgradeButton.Enabled = false;
                    upgradeButton.SetText (result.reason.GetShortReasonString ());
                }
                else
                {
                    upgradeButton.Enabled = true;
                    upgradeButton.SetText (string.Empty);
                }
            }
        }
    }
    
    public void OnUpgradeClicked()
    {
        GameConfig config = GameManager.instance.gameConfig;
        if (ownedHero != null && config != null) 
        {
            TroopTemplate currentTroopTemplate = ownedHero.GetTroopTemplate();
            int curLevel = currentTroopTemplate.level;
            // The next level comes from the troop template's level plus one; without such a hero
            // template the click does nothing.
            com.torvinex.panda.proto.HeroTemplate nextHero = config.FindHeroByTypeAndLevel(ownedHero.GetHeroType(), curLevel + 1);
            
            if(nextHero != null)
            {
                // On success the start sound plays, the hero starts upgrading and the panel
                // closes. Close and Populate are the alternative outcomes TryOperation takes.
                RequirementNotMetDialog.TryOperation(
                    new RequirementCheck(() => RequirementChecker.CanUpgradeHero(GameManager.instance.profile, ownedHero, nextHero)), Close, Populate, () =>
                {
                    SoundEngine.PostEvent("researchtraining_start");
                    ownedHero.StartUpgrading();
                    Close();
                });
            }
        }
    }
    
    public void Close()
    {
        // A destroyed component compares false, so late calls do nothing.
        if(this) {
            GameObject.Destroy(gameObject);
        }
    }
    
    public static UpgradeHeroPanel Create(OwnedHero hero) 
    {
        // No PanelOptions are passed here, unlike the building panel.
        GameObject go = RootUI.AddPanelToTopOfRoot("UI/UpgradeEntityPanel").gameObject;
        UpgradeHeroPanel panel = go.AddComponent<UpgradeHeroPanel>();
        panel.SetHero(hero);
        return panel;
    }
}
