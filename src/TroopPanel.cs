/*
 * Shows the training panel for one troop production building. Every trainable type whose dojo type
 * matches that building's template type gets a grid button, and a click queues production when the
 * requirement check passes. SetProductionComponent builds the grid and labels and must run before
 * the first Update. Update reads the component to refresh the labels every 0.25 seconds and the
 * pay-to-skip button every frame. The isSpellsPanel flag, set while the list is built, switches
 * currency, titles and capacity math between spells and troops. Next and previous slide the panel
 * out, rebuild it for another building and slide it back, while the swapping flag blocks Close and
 * PayToSkip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class TroopPanel : GameUiPanel
{
    public DialogPaneSymbol          _Dialog;
    public GameObject                queueContainer;
    public UILabel                   _TotalTrainingTime;
    public UILabel                   _TroopsCompleteIn;
    public CurrencyButtonSymbol      _PayToSkipButtonSymbol;
    public UILabel                   _TroopsAfterTrainingTxt;
    public UILabel                   _TroopsAfterTraining;
    public UILabel                   _QueueLblTxt;
    public CurrencyBarSymbol         _CurrencyBar;
    public CurrencyBarSymbol         _PremiumBar;
    public TroopQueueBar             _queueBar;
    public GameObject                _NavDojoButtons;
    
    public UIGrid                    grid;
    /// <summary>
    /// Called from Close just before the panel's game object is destroyed.
    /// </summary>
    public Action                    onClosed;
    public GameObject                troopTrainPrefab;

    private TroopProductionComponent component;
    private List<TroopTrainSymbol>   items;
    private bool                     isSpellsPanel;
    private UserProfile              profile;
    /// <summary>
    /// Seconds until the next label refresh; Update counts it down.
    /// </summary>
    private float                    updateDelayLeft;
    const float                      UPDATE_DELAY = 0.25f;

    /// <summary>
    /// Finished dojos, cached by GetTroopDojosOnly and fetched again only when the list is null or
    /// empty.
    /// </summary>
    private List<TroopProductionComponent> dojos;
    /// <summary>
    /// Direction of the running slide; DoSwapToComponent reads it together with nextComp.
    /// </summary>
    private bool movingForward;
    private TroopProductionComponent nextComp;
    /// <summary>
    /// True from SwapToComponent until FinishSwap.
    /// </summary>
    private bool swapping;

    public static TroopPanel CreateAndAddToUI(TroopProductionComponent component)
    {
        // The panel prefab is added on top of the UI root and bound to the building at once.
        GameObject hereGO = RootUI.AddPanelToTopOfRoot("UI/TroopPanel", null).gameObject;
        TroopPanel That = hereGO.GetComponent<TroopPanel>();
        That.SetProductionComponent(component);
        return That;
    }

    void Awake()
    {
        // The profile is cached here, so every method that reads it relies on Awake having run.
        this.profile = GameManager.instance.profile;
    }

    void Start()
    {
        if (_CurrencyBar)
        {
            _CurrencyBar.AutoUpdateForProfile(GameManager.instance.profile);
        }

        if (_PremiumBar)
        {
            _PremiumBar.AutoUpdateForProfile(GameManager.instance.profile);
        }

        if (_NavDojoButtons)
        {
            // Dojo navigation buttons are shown only with more than one finished dojo.
            _NavDojoButtons.SetActive(profile.FindAllDojosNotUnderConstruction(true).Count > 1);
        }
    }

    void OnPreShow()
    {
        if (items != null)
        {
            foreach (TroopTrainSymbol item in items)
            {
                // Binding each button again to its own type refreshes it against the current
                // component.
                item.SetTroopType(item.TroopType, component, this.OnItemClicked, Close);
            }
        }
    }

    public void OnFullyShown()
    {
        GameManager.instance.navigation.SetContext(StateContext.TrainTroopsDetailsView);

        Analytics.TrackEvent("TrainTroopOpen", new Dictionary<string, object> {
            {"advanced_mode", GameManager.instance.profile.IsAdvancedUser ? "true" : "false" }
        });
    }

    public void SetProductionComponent(TroopProductionComponent pComponent)
    {
        if (_queueBar)
        {
            _queueBar.SetProductionComponent(pComponent);
        }

        component = pComponent;

        if (grid)
        {
            // Old buttons are removed, so calling this again for another building rebuilds the
            // grid from scratch.
            UIUtils.RemoveAllChildren(grid.gameObject, true);
        }

        items = new List<TroopTrainSymbol>();
        List<TroopTemplate> available = new List<TroopTemplate>();
        List<string> types = GameManager.instance.gameConfig.FindAllTroopTypes();
        foreach (string type in types)
        {
            // The level 0 template, or level 1 when a type has no level 0, stands for each type.
            TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, 0);
            if (template == null)
            {
                template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(type, 1);
            }

            // Hidden templates and those of another building type are left out.
            if (template != null &&
                template.hideInShop == 0 &&
                template.dojoType == component.parent.template.type)
            {
                available.Add(template);
            }
        }

        available.Sort((p1, p2) => p1.Sort(p2));
        isSpellsPanel = false;
        foreach(TroopTemplate troop in available)
        {
            if (troop != null)
            {   
                // Assigned per troop, so after the loop it holds the value for the last sorted
                // template; an empty list leaves it false.
                isSpellsPanel = TroopTemplate.IsSpellOrFakeSpell(troop);
                AddTroopType(troop.type);
            }                
        }

        if (_CurrencyBar)
        {
            // Spells are paid in torches, troops in coins.
            ResourceTypes curencyType = (isSpellsPanel) ? ResourceTypes.Torches : ResourceTypes.Coins;
            _CurrencyBar.SetResource(curencyType);
        }

        UIUtils.AddNumberPrefixToGameObjects<TroopTrainSymbol>(items);
        
        if (grid)
        {
            // The grid orders its children by name when repositioned.
            grid.sorted = true;
            grid.Reposition();
        }
        
        if(_Dialog != null)
        {
            _Dialog.OnClose += Close;
            _Dialog.SetTitleText(Lang.GetString(isSpellsPanel ? "Txt_CreateSpell" : "Txt_TrainTroops", null, true));
        }
        
        if(_TroopsAfterTrainingTxt)
        {
            _TroopsAfterTrainingTxt.text = Lang.GetString(isSpellsPanel ? "CreateSpellStorage:" : "TrainTroopsAfterTraining:", null, true);
        }
        
        if(_QueueLblTxt)
        {
            _QueueLblTxt.text = Lang.GetString(isSpellsPanel ? "SpellQueue:" : "DojoQueue:", null, true);
        }
        
        UpdatePayToSkipButton();
        UpdateLabels();
    }
    
    private void UpdatePayToSkipButton()
    {
        bool visibility = true;
        int premiumCost = 0;
        // The button is enabled only while the current item can be finished, but its cost is set
        // either way.
        if (!component.CanFinishCurrentItem())
        {
            visibility = false;
        }

        premiumCost = component.GetCostToSkip();

        _PayToSkipButtonSymbol.Enabled = visibility;
        UIUtils.SetHighlightPath(_PayToSkipButtonSymbol, "hurryTroops");
		
		// Fix for EVTLD-512: Don't show the cost as red even if it may cost more shards than the user has,
		// because the user can try without new shards, and fail, and then decide whether to add to cart.
		// Otherwise, the skip button will prevent the user from adding to cart without trying.
        _PayToSkipButtonSymbol.SetCostUnchecked(new Cost(premiumCost, ResourceTypes.Premium));
    }

    void AddTroopType(string trooptype)
    {
        TroopTrainSymbol trainSymbol = MakeTrainButton(trooptype);
        items.Add(trainSymbol);        
    }

    TroopTrainSymbol MakeTrainButton(string trooptype)
    {
        // Each button is a child of the grid, made from the prefab and marked as not queued.
        GameObject iconGO = NGUITools.AddChild(grid.gameObject, troopTrainPrefab);
        TroopTrainSymbol icon = iconGO.GetComponent<TroopTrainSymbol>();
        icon.isInQueue = false;
        icon.SetTroopType(trooptype, component, this.OnItemClicked, Close);
        return icon;
    }

    void Update()
    {
        // Labels refresh every UPDATE_DELAY seconds; at 60 frames per second that is about every
        // 15 frames.
        if (updateDelayLeft <= 0)
        {
            updateDelayLeft = UPDATE_DELAY;
            UpdateLabels();
        }
        else
        {
            updateDelayLeft -= Time.deltaTime;
        }
        // Unlike the labels, the pay-to-skip button is updated every frame.
        UpdatePayToSkipButton();
    }

    void UpdateLabels()
    {
        if (isSpellsPanel)
        {
            UpdateSpellLabels();
        }
        else
        {
            UpdateTroopLabels();
        }
    }

    private void UpdateTroopLabels()
    {
        // Capacity counts troops already owned plus space queued in every finished dojo, not just
        // this one. With 20 owned and 5 and 10 queued in two dojos, it shows 35 of the cap.
        int totalTroopCount = profile.GetTroopCount();

        // Count the number being trained in all dojos
        foreach (TroopProductionComponent comp in GetTroopDojosOnly())
        {
            totalTroopCount += comp.GetTotalSpaceQueued();
        }

        _TroopsAfterTraining.text = Lang.GetString("TroopPanelCapacity", 
                                                   new Dictionary<string, string>{{"currentAmount",totalTroopCount.ToString()},
                                                                                  {"maxAmount",profile.GetTroopCap().ToString()}}, 
                                                   null, 
                                                   true);

        // Full state: when the current item can't complete and there is no free space, the panel
        // says the yard is full, hides the skip button and stops.
        int troopInTrainingSpace = profile.GetTroopCap() - profile.GetTroopCount();
        if (!component.CanFinishCurrentItem() &&
            troopInTrainingSpace <= 0)
        {
            _TroopsCompleteIn.text = Lang.GetString("TroopPanelPracticeYardsFull", null, true);
            _TotalTrainingTime.text = Lang.GetString("TroopPanelTroopsReady", null, true);
            UIUtils.SetActiveIfExists(_PayToSkipButtonSymbol, false);
            return;
        }

        // Remaining time is the queued items plus the item in progress; zero or less blanks both
        // labels and hides the skip button.
        int totalSecondsUntilQueueIsComplete = component.GetSecondsRemainingForQueuedItems() + component.GetCurrentProductionSecondsRemaining();
        if (totalSecondsUntilQueueIsComplete <= 0)
        {
            _TroopsCompleteIn.text = string.Empty;
            _TotalTrainingTime.text = string.Empty;
            
            UIUtils.SetActiveIfExists(_PayToSkipButtonSymbol, false);
        }
        else
        {
            _TroopsCompleteIn.text = Lang.GetString("TroopPanelTroopsCompletedIn", null, true);
            _TotalTrainingTime.text = DateUtils.CreateFriendlyTimeSpanString(totalSecondsUntilQueueIsComplete);
            
            UIUtils.SetActiveIfExists(_PayToSkipButtonSymbol, true);
        }
    }

    private void UpdateSpellLabels()
    {
        // Spell capacity adds only this component's queue quantity to the space already used.
        int totalSpellCount = profile.GetSpellSpaceUsed() + component.GetQueueQuantity();

        _TroopsAfterTraining.text = Lang.GetString("TroopPanelCapacity", 
                                                   new Dictionary<string, string> { {"currentAmount",totalSpellCount.ToString()}, 
                                                                                    {"maxAmount",profile.GetSpellCap().ToString()} }, 
                                                   null, 
                                                   true);

        // Same full-state rule as for troops, measured in spell space.
        int spellSpace = profile.GetSpellCap() - profile.GetSpellSpaceUsed();
        if (!component.CanFinishCurrentItem() &&
            spellSpace <= 0)
        {
            _TroopsCompleteIn.text = Lang.GetString("SpellPanelSpaceFull", null, true);
            _TotalTrainingTime.text = Lang.GetString("SpellPanelSpellsReady", null, true);
            UIUtils.SetActiveIfExists(_PayToSkipButtonSymbol, false);
            return;
        }

        int totalSpellsInQueueSeconds = component.GetSecondsRemainingForQueuedItems() + component.GetCurrentProductionSecondsRemaining();
        if (totalSpellsInQueueSeconds <= 0)
        {
            _TroopsCompleteIn.text = string.Empty;
            _TotalTrainingTime.text = string.Empty;

            UIUtils.SetActiveIfExists(_PayToSkipButtonSymbol, false);
        }
        else
        {
            _TroopsCompleteIn.text = Lang.GetString("SpellPanelCompletesIn", null, true);
            _TotalTrainingTime.text = DateUtils.CreateFriendlyTimeSpanString(totalSpellsInQueueSeconds);

            UIUtils.SetActiveIfExists(_PayToSkipButtonSymbol, true);
        }
    }

    void OnItemClicked(TroopTrainSymbol item)
    {
        // Items already in the queue are not bought again; triggers are processed after every
        // click.
        if(!item.isInQueue)
        {
            TryBuyTroop(item.template.id);
        }
        GameManager.instance.Triggers.ProcessTriggers();
    }

    public void Close()
    {
        // Unity's overloaded bool check stops a call on a destroyed panel, and a running swap
        // blocks closing.
        if(!this) { return; }
        if(swapping) { return; }
        
        if (onClosed != null)
        {
            onClosed();
        }
        Destroy(gameObject);
    }

    public void PayToSkip()
    {
        if(swapping) { return; }
        
        int skipCost = component.GetCostToSkip();
        Cost premCost = new Cost(skipCost,  ResourceTypes.Premium);
        // The cost check runs through TryOperation; the last delegate shows the premium
        // confirmation for the amount and, once confirmed, skips the queue and closes the panel.
        RequirementNotMetDialog.TryOperation(delegate() {
                return RequirementChecker.CanPayCost(GameManager.instance.profile, premCost, false, PurchaseAnalyticContext.SkipTrainTroops); 
            }, 
            this.Close, 
            null,
            delegate() {
                DiamondConfirmDialog.ShowDiamondDialogForTroopSkip(premCost.amount, delegate()
                    {
                        component.PayToSkip();
                        this.Close();
                    }, null
                );
            },
            null
        );
    }

    private void TryBuyTroop(string troopid)
    {
        TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(troopid);
        RequirementResult simpleResult = RequirementChecker.CanQueueTroopProduction(profile, troopTemplate);

        // A failed requirement check queues nothing and shows nothing from here.
        if (simpleResult.success)
        {
            component.QueueProductionFromId(troopTemplate.type);
            // Spells and troops play different start sounds.
            SoundEngine.PostEvent(TroopTemplate.IsSpellOrFakeSpell(troopTemplate) ? "spelltraining_start" : "training_start");
        }
    }

    private List<TroopProductionComponent> GetTroopDojosOnly()
    {
        if (dojos == null || dojos.Count == 0)
        {
            dojos = profile.FindAllDojosNotUnderConstruction(true);
        }

        return dojos;
    }

    public void NextClicked()
    {
        // The profile picks the neighbouring building in the chosen direction.
        TroopProductionComponent comp = GameManager.instance.profile.GetNextTroopProductionComponent(component, true);
        SwapToComponent(comp, true);
    }

    public void PrevClicked()
    {
        TroopProductionComponent comp = GameManager.instance.profile.GetPrevTroopProductionComponent(component, true);
        SwapToComponent(comp, false);
    }

    public void SwapToComponent(TroopProductionComponent comp, bool forward)
    {
        if(swapping) { return; }
        
        UIAnchor anchor = this.gameObject.GetComponent<UIAnchor>();
        // The anchor is turned off so it doesn't hold the panel in place while the tween moves it.
        if(anchor != null) { anchor.enabled = false; }
        
        swapping = true;
        movingForward = forward;
        nextComp = comp;
        // A null or unchanged target starts no tween, so the swap ends at once and the anchor is
        // enabled again.
        if(nextComp != null && nextComp != component)
        {
            // Slides out 1000 units over 0.2 seconds: to x -1000 going forward, to +1000 going
            // back.
            Vector3 offset = new Vector3(1000,0,0);
            if(movingForward)
            {
                offset.x *= -1;
            }
  
            Holoville.HOTween.TweenParms parms = new Holoville.HOTween.TweenParms();
            parms.Prop("localPosition", offset, false);
            parms.Ease(Holoville.HOTween.EaseType.EaseInCirc);
            parms.OnComplete(DoSwapToComponent);
            Holoville.HOTween.HOTween.To(gameObject.transform, 0.2f, parms);
        }
        else
        {
            FinishSwap();
        }
    }

    public void DoSwapToComponent()
    {
        // Rebuilds the panel for the new building and selects that building in the world view when
        // one is shown.
        SetProductionComponent(nextComp);
        if(nextComp != null && nextComp.parent != null && WorldView.current)
        {
            WorldView.current.FindAndSetSelectionToEntity(nextComp.parent);
        }
        nextComp = null;
        
        // Enters from the opposite side, at x +1000 going forward or -1000 going back, and eases
        // to 0 over 0.4 seconds.
        Vector3 offset = new Vector3(-1000, 0, 0);
        if (movingForward)
        {
            offset.x *= -1;
        }
        gameObject.transform.localPosition = offset;

        Holoville.HOTween.TweenParms parms = new Holoville.HOTween.TweenParms();
        parms.Prop("localPosition", new Vector3(0, 0, 0), false);
        parms.Ease(Holoville.HOTween.EaseType.EaseOutCirc);
        parms.OnComplete(FinishSwap);

        Holoville.HOTween.HOTween.To(gameObject.transform, 0.4f, parms);
    }

    void FinishSwap()
    {
        // The panel may be destroyed before the tween completes, so Unity's null check guards the
        // reset.
        if(this != null)
        {
            swapping = false;
            UIAnchor anchor = this.gameObject.GetComponent<UIAnchor>();
            if(anchor != null) { anchor.enabled = true; }
        }
    }
}
