/*
 * A button that shows a price through a CurrencyLabelSymbol and styles itself by whether the
 * player can pay. SetCostUnchecked asks RequirementChecker about the current profile.
 * SetCostAndReqResult then applies the cost and, on failure, tints the price red and may replace
 * the text with the short failure reason. It also disables the button unless the reason has a
 * popup. SetCost and SetCustomCostAmount restore the valid colour and outline. Outline colours
 * apply only when UseOutlines is set and a Label exists.
 */
using UnityEngine;

public class CurrencyButtonSymbol : SimpleButtonSymbol {
    public int Amount;
    public ResourceTypes ResourceType = ResourceTypes.Liquid;
    public CurrencyLabelSymbol _CostLabel;
    public bool UseOutlines;
    public Color EnabledOutline;
    public Color DisabledOutline;
    public Color BlockedOutline;
    public UILabel SecondaryLabelTop;
    public UILabel SecondaryLabelBottom;
    public string OverrideIcon;

    public bool ForceDisplay = false;

    readonly Color invalidColor = new Color(0.8117647f, 0.14117648f, 0.14117648f);

    public override void OnSymbolUpdated() {
        base.OnSymbolUpdated();
        if (_CostLabel != null) {
            _CostLabel.OverrideIcon = OverrideIcon;
            _CostLabel.Amount = Amount;
            _CostLabel.ResourceType = ResourceType;
            // A zero amount hides the price unless ForceDisplay is set.
            bool show = Amount > 0 || ForceDisplay;
            _CostLabel.gameObject.SetActive(show);
            _CostLabel.OnSymbolUpdated();
        }
    }
    
    public void SetCostUnchecked(Cost cost) {
        
        if (cost != null) {
            RequirementResult result = RequirementChecker.CanPayCost(GameManager.instance.profile, cost);
            SetCostAndReqResult(cost, result, true);
        } else {
            // A null cost becomes a zero cost, which hides the price unless ForceDisplay is set.
            SetCost(null);
        }
    }
    
    public void SetCostAndReqResult(Cost cost, RequirementResult result, bool canOverrideText = true) {
        
        // SetCost first restores the valid colour and outline, so the failure styling below always
        // starts from the valid look.
        SetCost(cost);
        
        if (!result.success) {
            RequirementFailedReason reason = result.reason;
            
            if (canOverrideText && reason.OverwritesButtonText()) {
                if (Label != null) {
                    // The reason replaces both the label and ButtonText. Without a Label, it goes
                    // onto the price label as override text instead.
                    Label.text = ButtonText = reason.GetShortReasonString();
                    ShowInvalidColor();
                    if (UseOutlines && Label)
                    {
                        Label.effectColor = BlockedOutline;
                    }
                } else if (_CostLabel != null) {
                    _CostLabel.SetOverrideText(reason.GetShortReasonString());
                }
            } else {
                ShowInvalidColor();
                if (UseOutlines && Label)
                {
                    Label.effectColor = BlockedOutline;
                }
            }
            
            // Reasons that have a popup leave the button enabled, so a click can still show it.
            if (!reason.HasPopup()) {
                SetDisabled();
            }
            
        } else if (_CostLabel != null) {
            
            // Clearing text on success in case it was overwritten on a failure before.
            _CostLabel.SetOverrideText(null);
        }
        
        if(_CostLabel != null) {
            // Reapplies the price label so new override text or amount shows.
            _CostLabel.OnSymbolUpdated();
        }
    }

    public void SetCustomCostAmount(int amount, string icon) {
        Amount = amount;
        SetIconName(icon);
        
        OnSymbolUpdated();
        ShowValidColor();
        if (UseOutlines && Label)
        {
            Label.effectColor = EnabledOutline;
        }
    }

    public void SetCost(Cost cost) {
        
        if (cost == null) {
            // A null cost is treated as a zero Solid cost.
            cost = new Cost(0, ResourceTypes.Solid);
        }
        Amount = cost.amount;
        ResourceType = cost.resource;
        
        OnSymbolUpdated();
        ShowValidColor();
        if (UseOutlines && Label)
        {
            Label.effectColor = EnabledOutline;
        }
    }
    
    public void ShowInvalidColor() {
        if (_CostLabel) {
            _CostLabel._CostLabel.color = invalidColor;
        }
    }

    public void ShowValidColor() {
        if (_CostLabel) {
            _CostLabel._CostLabel.color = new Color(1.0f, 1.0f, 1.0f);
        }
    }

    public override void SetText(string str, bool localise = false) {
        base.SetText(str, localise);
        // Without a Label, the text goes onto the price label as an override. An empty string
        // leaves any existing override in place.
        if (_CostLabel && !Label && !string.IsNullOrEmpty(str))
        {
            _CostLabel.SetOverrideText(localise ? Lang.GetString(str) : str);
        }
    }

    public void HideCurrencyIcon()
    {
        if (_CostLabel)
        {
            _CostLabel._Icon.gameObject.SetActive(false);
        }
    }

    public void SetDisabled() {
        SetEnabled(false);
        if (UseOutlines && Label)
        {
            Label.effectColor = DisabledOutline;
        }
    }
}
