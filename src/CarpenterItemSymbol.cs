/*
 * Fills one row of the carpenter panel in one of four modes: a structure being built, upgraded or
 * cleared of an obstacle, with a premium skip cost; an idle carpenter; an offer to upgrade the
 * carpenter hut; or locked. SetContent or SetLocked chooses the mode, and Update refreshes the
 * countdown every frame. ButtonClicked acts according to the mode, either paying to skip an
 * entity's work or running requirement checks and a diamond confirmation before upgrading the hut.
 * The owning panel supplies closeCallback and refreshCallback, which the row calls to close or
 * rebuild itself.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class CarpenterItemSymbol : SymbolDefinition
{

    #region GUI Links
    public CurrencyButtonSymbol currencyButton;
    public UILabel label;
    public UILabel timeLabel;
    public ItemPortraitSymbol portrait;

    public Action closeCallback;
    public Action refreshCallback;
    #endregion


    #region Public Variables
    /// <summary>
    /// The entity whose work this row shows; null means the row is in the idle-carpenter,
    /// hut-upgrade or locked mode.
    /// </summary>
    TileEntity entity;
    /// <summary>
    /// Set only by SetLocked and cleared by SetContent; it keeps ButtonClicked from starting a hut
    /// upgrade on a locked row.
    /// </summary>
    bool locked;
    #endregion

    #region Lifecycle
    private void Start()
    {
    }

    private void Update()
    {
        RefreshTimes();
    }

    #endregion

    public void RefreshTimes()
    {
        // Proudly overwrite this panel's setup with requisite frequency.
        if (entity != null)
        {
            var structure = entity.FindComponentType<StructureTileEntityComponent>();
            if (structure != null)
            {
                // Once the structure has no build, upgrade or obstacle work left, the owner is
                // asked to rebuild the panel. Because Update calls this method, the request
                // repeats each frame for as long as this state holds.
                if (!structure.IsUpgrading && !structure.isBeingConstructed && !structure.IsRemovingObstacle)
                {
                    RefreshPanel();
                }

                // Obstacle removal has its own timer; every other state shows the upgrade timer.
                if (structure.IsRemovingObstacle)
                {
                    timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(structure.GetTimeRemainingToDestroy());
                }
                else
                {
                    timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(structure.GetTimeRemainingToUpgrade());
                }
            }
        }
        else
        {
            timeLabel.text = string.Empty;
        }
    }

    public void SetLocked()
    {
        currencyButton.gameObject.SetActive(true);
        // The button is left visible but disabled so the locked text still shows on it.
        currencyButton.Enabled = false;
        currencyButton.SetText(Lang.GetString("CPLocked"));
        currencyButton.OnSymbolUpdated();
        timeLabel.text = string.Empty;
        label.text = string.Empty;
        locked = true;
    }

    public void SetContent(TileEntity entityBeingUpgraded, bool carpenterAvailable)
    {
        locked = false;
        currencyButton.gameObject.SetActive(true);
        currencyButton.Enabled = true;
        entity = entityBeingUpgraded;

        // With no entity, carpenterAvailable chooses between the idle-carpenter text and the offer
        // to upgrade the hut.
        if (entityBeingUpgraded != null)
        {
            this.PopulateForEntity(entityBeingUpgraded);
        }
        else
        {
            if (carpenterAvailable)
            {
                this.PopulateForCarpenterAvailable();
            }
            else
            {
                this.PopulateForUpgradeCarpenter();
            }
        }
    }

    private void PopulateForUpgradeCarpenter()
    {
        TileEntity carpenter = GameManager.instance.profile.GetCarpenterHut();
        BuildingTemplate nextLevel = carpenter.FindNextLevelTemplate();

        // With no next level nothing is written, so the label, button and portrait keep whatever
        // they showed before.
        if (nextLevel != null)
        {
            var parms = new Dictionary<string, string>();
            parms["level"] = "" + nextLevel.level;
            label.text = Lang.GetString("CPUpgradeCarpenter", parms);
            timeLabel.text = string.Empty;
            currencyButton.SetCostUnchecked(nextLevel.purchaseCost);
            currencyButton.SetText(Lang.GetString("CPUpgrade"));
            portrait.SetTemplate(nextLevel);
        }
    }

    private void PopulateForCarpenterAvailable()
    {
        label.text = Lang.GetString("CPCarpenterAvailable");
        timeLabel.text = string.Empty;
        // There is no action for an idle carpenter, so the button is hidden.
        currencyButton.gameObject.SetActive(false);
        TileEntity carpenter = GameManager.instance.profile.GetCarpenterHut();
        if (carpenter != null)
        {
            portrait.SetTemplate(carpenter.template);
        }
    }

    private void PopulateForEntity(TileEntity entity)
    {
        // anyChange ends true for new construction and false otherwise, and isUpgrading is true
        // only for an upgrade. For example, a structure that is neither removing an obstacle nor
        // being constructed gives anyChange false, isUpgrading true and the CPUpgrading text.
        bool anyChange = true;
        bool isUpgrading = false;
        StructureTileEntityComponent structure = entity.FindComponentType<StructureTileEntityComponent>();
        if (structure != null)
        {
            if (structure.IsRemovingObstacle)
            {
                timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(structure.GetTimeRemainingToDestroy());
                anyChange = false;
            }
            else
            {
                timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(structure.GetTimeRemainingToUpgrade());
                anyChange = structure.isBeingConstructed;
                isUpgrading = !anyChange;
            }

        }
        else
        {
            timeLabel.text = string.Empty;
        }
        // Hidden only for obstacle removal, the one case where both flags are false.
        currencyButton.gameObject.SetActive(anyChange || isUpgrading);

        var parms = new Dictionary<string, string>();
        parms["building"] = "" + entity.template.GetLocalName();
        if(anyChange)
        {
            label.text = Lang.GetString("CPBuilding", parms);
        } 
        else if(isUpgrading)
        {
            label.text = Lang.GetString("CPUpgrading", parms);
        }
        else
        {
            label.text = Lang.GetString("CPRemovingObstacle", parms);
        }

        // Whatever the mode, the button shows the structure's own skip cost in premium currency.
        int cost = structure.GetCostToSkipUpgrade();
        currencyButton.SetCostUnchecked(new Cost(cost, ResourceTypes.Premium));
        currencyButton.SetText(Lang.GetString("CPSkip"));
        portrait.SetTemplate(entity.template);

    }

    public void ButtonClicked()
    {
        if (entity != null)
        {
            // Pays to skip the current work and passes RefreshPanel as the completion callback.
            PayToSkipBuildingCommand.PayToSkipWithChecks(GameManager.instance.profile, entity.StructureComponent, () =>
            {
                this.RefreshPanel();
            });
        }
        else if (!locked)
        {
            //we're showing an available carpenter
            var carpenter = GameManager.instance.profile.GetCarpenterHut();
            var nextLevel = carpenter.FindNextLevelTemplate();

            if (nextLevel == null) //just a gate, all the upgrading buttons need to be disabled
            {
                return;
            }

            // Hands the requirement test and three actions to RequirementNotMetDialog. The last
            // action shows a diamond confirmation for the next level's purchase cost, and
            // confirming it runs an UPGRADE command on the hut and then refreshes the panel.
            RequirementNotMetDialog.TryOperation(
                        () => RequirementChecker.CanUpgradeToBuilding(GameManager.instance.profile, nextLevel, false),
                        () => this.Close(),
                        () => this.RefreshPanel(),
                        () =>
                        {
                            DiamondConfirmDialog.ShowDiamondDialog(nextLevel.purchaseCost.amount,
                            () =>
                            {
                                UpgradeBuildingCommand cmd = new UpgradeBuildingCommand(GameManager.instance.profile, carpenter, UpgradeType.UPGRADE);
                                cmd.execute();
                                this.RefreshPanel();
                            });

                        });
        }
    }

    /// <summary>
    /// Both callbacks are optional; when one is unset, the matching refresh or close does nothing.
    /// </summary>
    public void RefreshPanel()
    {
        if (refreshCallback != null)
        {
            this.refreshCallback();
        }
    }

    public void Close()
    {
        if (closeCallback != null)
        {
            this.closeCallback();
        }
    }
}
