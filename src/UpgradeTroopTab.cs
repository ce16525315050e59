/*
 * Troop upgrade panel: a grid of troop items, stat comparisons between a selected troop and its
 * next level, and upgrade and pay-to-skip buttons. Refresh rebuilds the grid through SetTemplates
 * and AddTemplate, then picks a selection that SetSelectedTemplate hands to
 * PopulateSelectedTemplate. Update watches the TroopUpgradeComponent and calls Refresh whenever
 * production starts or stops, with wasProducing holding the last seen state. Without a component
 * the grid lists every configured troop and UpgradeSelectedTroop does nothing.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpgradeTroopTab : MonoBehaviour
{
    public GameObject table;
    private UIGrid grid;
    private GameObject troopUgradeItemPrefab;
    public UILabel timeLabel;
    public UILabel payToSkipCostLabel;
    public UIButton payToSkipButton;

    /// <summary>
    /// Item objects currently in the grid, used to move the selection highlight.
    /// </summary>
    private List<GameObject> buttons;

    public ProgressBarViewComp healthBar;
    public UILabel healthValueLabelBefore;
    public UILabel healthValueLabelAfter;

    public ProgressBarViewComp dpsBar;
    public UILabel dpsValueLabelBefore;
    public UILabel dpsValueLabelAfter;

    public ProgressBarViewComp costBar;
    public UILabel costValueLabelBefore;
    public UILabel costValueLabelAfter;

    public GameObject specialIcon;
    public UILabel specialDescLabel;
    public ProgressBarViewComp specialBar;
    public UILabel specialValueLabelBefore;
    public UILabel specialValueLabelAfter;

    public CurrencyButtonSymbol upgradeButton;
    public UILabel upgradeCostLabel;

    private TroopTemplate selectedTemplate;
    /// <summary>
    /// Production state seen on the last Refresh or Update, used to detect start and stop
    /// transitions.
    /// </summary>
    private bool wasProducing;

    public BasicCallback onStateChange;

    public UILabel nextTroopName;
    public UILabel nextTroopLevel;
    public UILabel nextTroopDesc;

    public ProgressBarViewComp timeRemainingBar;

    public BasicCallback onClose;
    public UIImageWithPathSymbol troopSprite;

    public GameObject timeContainer;

    TroopUpgradeComponent component;

    // Use this for initialization
    void Start()
    {
        // Only refresh here when no component was set; SetProductionComponent already refreshes
        // with one.
        if (component == null)
        {
            Refresh();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (component == null)
        {
            return;
        }

        // A change from idle to producing rebuilds the whole panel once, so items show their
        // producing state and the selection jumps to the troop in production.
        if (component.IsProducing())
        {
            if (!wasProducing)
            {
                wasProducing = true;
                Refresh();
            }
            timeLabel.text = component.GetTimeRemainingString();
            UIUtils.SetActiveIfExists(timeContainer, true);

            // Progress uses the current-level template's full upgrade time: a total of 3600 with
            // 900 seconds left gives 2700 elapsed, a three-quarter bar.
            var troopInProduction = GameManager.instance.profile.GetCurrentTroopTemplate(component.GetCurrentProduction().GetId());
            float totalTime = (float)troopInProduction.upgradeTimeSec;
            float timeRemain = (float)component.currentProduction.GetSecondsRemaining();
            float timeElapsed = totalTime - timeRemain;
            timeRemainingBar.gameObject.SetActive(true);
            timeRemainingBar.SetValue(timeElapsed, totalTime);

            // Re-evaluated every frame while producing so the button and its cost track the
            // component.
            UpdatePayToSkipButton();
            wasProducing = true;
        }
        else
        {
            // Leaving production triggers one rebuild so the panel returns to its idle layout.
            if (wasProducing)
            {
                wasProducing = false;
                Refresh();
            }
            timeRemainingBar.gameObject.SetActive(false);
        }
    }

    public void OnButtonClick()
    {
    }

    public void SetProductionComponent(TroopUpgradeComponent pComponent)
    {
        this.component = pComponent;
        Refresh();
    }

    void Refresh()
    {
        // Recording the real state here stops Update from seeing a false transition and refreshing
        // again.
        wasProducing = component != null && component.IsProducing();
        if (buttons == null)
        {
            buttons = new List<GameObject>();
        }

        if (grid == null)
        {
            grid = table.GetComponent<UIGrid>();
        }

        // Children are collected before DetachChildren so iteration doesn't run over a changing
        // hierarchy; detaching matters because Destroy only takes effect at the end of the frame,
        // and still-attached items would otherwise be laid out by grid.Reposition in SetTemplates.
        List<GameObject> childrenToDestroy = new List<GameObject>();

        foreach (Transform child in table.transform)
        {
            childrenToDestroy.Add(child.gameObject);
        }

        table.transform.DetachChildren();

        foreach (GameObject child in childrenToDestroy)
        {
            // Removing them from buttons keeps SetSelectedTemplate from touching destroyed items.
            if (buttons.Contains(child))
            {
                buttons.Remove(child);
            }
            Destroy(child);
        }

        TroopTemplate defaultTemplate = SetTemplates();

        // While producing, the troop in production wins over the previous selection, matched by
        // type among current-level troops.
        if (component != null && component.IsProducing())
        {
            string type = component.GetCurrentProduction().GetId();
            IList<TroopTemplate> templates = GameManager.instance.profile.FindAllAvailableCurrentLevelTroops();
            foreach (TroopTemplate template in templates)
            {
                if (template.type == type)
                {
                    defaultTemplate = template;
                    break;
                }
            }
        }

        SetSelectedTemplate(defaultTemplate);

        UpdatePayToSkipButton();

        if (onStateChange != null)
        {
            onStateChange.Invoke();
        }
    }

    void PopulateSelectedTemplate()
    {
        if (selectedTemplate != null)
        {
            TroopTemplate nextTemplate = GameManager.instance.gameConfig.GetNextTroopTemplate(selectedTemplate);

            // Only point to next level if we can upgrade a building to the required level
            if (nextTemplate != null && nextTemplate.hideInShop == 1)
            {
                nextTemplate = null;
            }

            // The name, level, description and cost labels describe the next level, or the
            // selected one when there is none.
            TroopTemplate destinationTemplate = (nextTemplate != null) ? nextTemplate : selectedTemplate;

            nextTroopName.text = destinationTemplate.GetLocalName();
            nextTroopLevel.text = "" + destinationTemplate.level;
            nextTroopDesc.text = destinationTemplate.GetLocalUpgradeDesc();

            upgradeCostLabel.text = "" + destinationTemplate.upgradeCost.amount;
            bool isIdle = !(component != null && component.IsProducing());
            if (nextTemplate != null)
            {
                RequirementResult result = RequirementChecker.CanUpgradeToTroop(GameManager.instance.profile, nextTemplate);
                upgradeButton.Localise = false;
                // Only non-cost failures disable the button and show their reason; a shortfall in
                // cost keeps it enabled so the attempt goes through RequirementNotMetDialog in
                // UpgradeSelectedTroop.
                if (!result.success && result.reason != null && !result.reason.IsCostRelated())
                {
                    upgradeButton.SetEnabled(false);
                    upgradeButton.SetText(result.reason.GetShortReasonString(), false);
                }
                else
                {
                    upgradeButton.SetEnabled(true);
                    upgradeButton.SetText(Lang.GetString("UPGRADE"),false);
                }
            }
            // Show the upgrade button if: 1) the building is idle and 2) if the next building isn't null.
            if (isIdle && nextTemplate != null)
            {
                upgradeButton.gameObject.SetActive(true);
                upgradeButton.SetCostUnchecked(nextTemplate.upgradeCost);
                // The time comes from the selected template's upgradeTimeSec; 5400 becomes a
                // TimeSpan of 1 hour 30 minutes.
                timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(new TimeSpan(0, 0, selectedTemplate.upgradeTimeSec), false);
                UIUtils.SetActiveIfExists(timeContainer, true);
            }
            else
            {
                timeLabel.text = string.Empty;
                UIUtils.SetActiveIfExists(timeContainer, false);
                upgradeButton.gameObject.SetActive(false);
            }

            // The highest level of this troop type is the bar maximum for every stat.
            TroopTemplate highestTemplate = GameManager.instance.gameConfig.GetHighestLevelTroopTemplateOfType(selectedTemplate);

            if (highestTemplate == null)
            {
                highestTemplate = selectedTemplate;
            }

            // At the top level, before and after use the same template, so each stat shows no
            // gain.
            if (nextTemplate == null)
            {
                nextTemplate = selectedTemplate;
            }

            UpdateStat(healthBar, healthValueLabelBefore, healthValueLabelAfter, selectedTemplate.HP, nextTemplate.HP, highestTemplate.HP);
            UpdateStat(dpsBar, dpsValueLabelBefore, dpsValueLabelAfter, selectedTemplate.GetDPS(), nextTemplate.GetDPS(), highestTemplate.GetDPS());
            UpdateStat(costBar, costValueLabelBefore, costValueLabelAfter, selectedTemplate.purchaseCost.amount, nextTemplate.purchaseCost.amount, highestTemplate.purchaseCost.amount);


            bool showSpecial = false;

            // The special row appears only for troops with a nonzero allyBuffCap, labeled as
            // troops commanded.
            if (selectedTemplate.allyBuffCap != 0)
            {
                showSpecial = true;
                specialDescLabel.text = Lang.GetString("TroopsCommanded");
                UpdateStat(specialBar, specialValueLabelBefore, specialValueLabelAfter, selectedTemplate.allyBuffCap, nextTemplate.allyBuffCap, highestTemplate.allyBuffCap);
            }

            specialIcon.gameObject.SetActive(showSpecial);

            // The art component is looked up once by child name and cached in troopSprite; an
            // empty uiImage leaves the previous art in place.
            if (troopSprite == null)
            {
                Transform spriteTransform = gameObject.transform.FindChild("CharacterArtPlaceholder");
                if(spriteTransform != null)
                {
                    troopSprite = spriteTransform.gameObject.GetComponent<UIImageWithPathSymbol>();
                }
            }

            if (troopSprite != null)
            {
                // nextTemplate was already replaced by selectedTemplate when no next level exists,
                // so this shows the next level's art or the selected one's.
                if (nextTemplate != null)
                {
                    if (!string.IsNullOrEmpty(nextTemplate.uiImage))
                    {
                        troopSprite.SetPath(nextTemplate.uiImage);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(selectedTemplate.uiImage))
                    {
                        troopSprite.SetPath(selectedTemplate.uiImage);
                    }
                }
            }
        }
    }

    void UpdatePayToSkipButton()
    {
        // The skip button and its cost appear only while the component reports that the current
        // item can be finished.
        bool canPayToSkip = component != null && component.CanFinishCurrentItem();

        payToSkipButton.gameObject.SetActive(canPayToSkip);

        if (canPayToSkip)
        {
            int cost = component.GetCostToSkip();
            payToSkipCostLabel.text = "" + cost;
        }
    }

    public TroopTemplate SetTemplates()
    {
        TroopTemplate result = null;
        // The item prefab is loaded once and reused across refreshes.
        if (troopUgradeItemPrefab == null)
        {
            troopUgradeItemPrefab = ResourcesCache.Load("UI/TroopUpgradeItem") as GameObject;
        }

        bool foundSelected = false;

        TroopTemplate firstTemplate = null;
        BuildingTemplate smithTemplate = null;
        // With a component, only troops tied to this building's smith type and already unlocked
        // are listed; without one, every configured troop is listed with no unlock check.
        if (component != null)
        {
            smithTemplate = component.parent.template as BuildingTemplate;
            foreach (TroopTemplate template in GameManager.instance.profile.FindAllAvailableCurrentLevelTroops())
            {
                if(!MatchesSmithType(template, smithTemplate))
                {
                    continue;
                }

                if (RequirementChecker.HasUnlockedTroop(GameManager.instance.profile, template).success)
                {
                    if (template == selectedTemplate)
                    {
                        foundSelected = true;
                    }
                    AddTemplate(template);
                    if (firstTemplate == null)
                    {
                        firstTemplate = template;
                    }
                }
            }
        }
        else
        {
            foreach (TroopTemplate template in GameManager.instance.gameConfig.troopConfig.Values)
            {
                if (template == selectedTemplate)
                {
                    foundSelected = true;
                }
                AddTemplate(template);
                if (firstTemplate == null)
                {
                    firstTemplate = template;
                }
            }
        }
        // Keep the previous selection if it was listed again, compared by reference; otherwise
        // take the first listed troop, or null when nothing was listed.
        if (!foundSelected)
        {
            result = firstTemplate;
        }
        else
        {
            result = selectedTemplate;
        }
        grid.Reposition();
        return result;
    }

    private void AddTemplate(TroopTemplate template)
    {
        GameObject result = NGUITools.AddChild(table, troopUgradeItemPrefab);


        UpgradeTroopItem control = result.GetComponent<UpgradeTroopItem>();

        bool showProducing = false;

        // An item is marked producing when its type matches the component's current production id.
        if (component != null && component.IsProducing() && component.currentProduction.GetId() == template.type)
        {
            showProducing = true;
        }

        control.SetTemplate(template, new ItemClicked(OnItemClicked), showProducing);

        if (control.highlightSprite != null)
        {
            control.highlightSprite.SetActive(false);
        }

        // buttons holds the items created here, which Refresh removes before destroying them.
        buttons.Add(result);
    }

    private void OnItemClicked(UpgradeTroopItem item)
    {
        TroopTemplate template = item.template;
        SetSelectedTemplate(template);
    }

    private void SetSelectedTemplate(TroopTemplate template)
    {
        selectedTemplate = template;

        PopulateSelectedTemplate();

        // Exactly the items whose template equals the new selection get the highlight; items
        // without a highlight sprite are skipped.
        foreach (GameObject child in buttons)
        {
            UpgradeTroopItem control = child.GetComponent<UpgradeTroopItem>();
            if (control.highlightSprite != null)
            {
                if (control.template == template)
                {
                    control.highlightSprite.SetActive(true);
                }
                else
                {
                    control.highlightSprite.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// The primary bar shows the current value and the secondary the next, both against the top
    /// level: HP 100, next 120 and highest 200 set 100 of 200 and 120 of 200.
    /// </summary>
    void UpdateStat(ProgressBarViewComp bar, UILabel labelBefore, UILabel labelAfter, float before, float after, float max)
    {
        bar.SetValue(before, max);
        bar.SetSecondaryValue(after, max);
        labelBefore.text = StringUtils.AddCommasToNumber(before);
        labelAfter.text = StringUtils.AddCommasToNumber(after);
    }

    public void PayToSkip()
    {
        // The affordability check uses the component's skip cost in premium currency; the payment
        // itself is component.PayToSkip, passed to TryOperation as the final callback.
        Cost skipCost = new Cost(component.GetCostToSkip(), ResourceTypes.Premium);
        RequirementNotMetDialog.TryOperation(delegate
        {
            return RequirementChecker.CanPayCost(GameManager.instance.profile, skipCost);
        }, ClosePanel, Refresh, delegate
        {
            component.PayToSkip();
        });
    }

    public void ClosePanel()
    {
        if (onClose != null)
        {
            onClose();
        }
    }

    public void UpgradeSelectedTroop()
    {
        // While producing, the upgrade button opens a skip popup instead, handing it PayToSkip.
        if (component != null && component.IsProducing())
        {
            SkipTroopUpgradePopup.Show(component, selectedTemplate, PayToSkip);            
        }
        else
        {
            TroopTemplate nextTemplate = GameManager.instance.gameConfig.GetNextTroopTemplate(selectedTemplate);
            if (nextTemplate != null && component != null)
            {
                RequirementNotMetDialog.TryOperation(delegate
                {
                    return RequirementChecker.CanUpgradeToTroop(GameManager.instance.profile, nextTemplate);
                }, ClosePanel, Refresh, delegate
                {
                    SoundEngine.PostEvent("researchtraining_start");
                    // Production is queued by the next level's type string, which Refresh and
                    // AddTemplate later compare against template types.
                    component.QueueProductionFromId(nextTemplate.type);
                });
            }
        }
    }

    private bool MatchesSmithType(TroopTemplate template, BuildingTemplate smithTemplate)
    {
        // A troop belongs to this building if its own level or its next level has the building's
        // smithType, so a troop whose next level moves to this smith is listed here.
        if (template.smithType == smithTemplate.smithType)
        {
            // Satisfies the smith type, return true
            return true;
        }
        TroopTemplate nextTemplate = GameManager.instance.gameConfig.GetNextTroopTemplate(template);
        if (nextTemplate != null && nextTemplate.smithType == smithTemplate.smithType)
        {
            // Next level satisfies the smith type, so return true
            return true;
        }

        return false;
    }

    public void InfoClick()
    {
        // Nothing opens until a template has been selected.
        if (selectedTemplate != null)
        {
            TroopInfoPanel.Create(selectedTemplate);
        }
    }
}
