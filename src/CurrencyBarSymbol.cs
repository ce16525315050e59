/*
 * Shows one resource as an icon, a progress bar, an optional max label and an optional button.
 * Values come either from direct SetValue calls or from AutoUpdateForProfile, which listens to the
 * profile tilemap's resource-change event and passes the profile's display amount and cap to
 * SetValue. The icon gets a scale punch whenever an animated update raises the amount. SetResource
 * picks the bar and icon sprites from the resource type, unless inspector overrides are set. The
 * button forwards clicks by SendMessage to a set target, which AutoUpdateForProfile can point at
 * this object's shop opener. OnDestroy drops the subscription.
 */
using Holoville.HOTween;
using UnityEngine;
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class CurrencyBarSymbol : SymbolDefinition {
    /// <summary>
    /// The icon punches up to 1.25 times its size and back, twice per rise.
    /// </summary>
    const float CURRENCY_ICON_TWEEN_SCALE = 1.25f;
    const int CURRENCY_ICON_TWEEN_LOOPS = 2;
    
    public string IconName;
    public string BarFillTypeName;
    public ResourceTypes ResourceType;

    public bool ShowButton = false;
    public bool HasSecondaryValue = false;

    public string MaxString;
    
    public GameObject ButtonClickTarget;
    public string ButtonClickFunctionName;

    public ProgressBarViewComp _ProgressBar;
    public GameObject _Button;
    public UISprite _Icon;
    public UILabel _IconLabel;
    public UILabel _MaxLabel;

    double lastValue;
    double lastCap;
    bool hasUpdated = false;
    UserProfile autoUpdatingProfile;

    string analyticEventName;

    void Awake()
    {
        OnSymbolUpdated();
        if (_ProgressBar && _ProgressBar.ProgressNumber)
        {
            _ProgressBar.ProgressNumber.ShowDecimals = false;
        }
    }

    public void OnSymbolUpdated() {
        // Resets the max label; with cap 0 it shows MaxString formatted with 0, or nothing if
        // MaxString is empty.
        SetMaxValue(0);
        SetResource(ResourceType);
        UIUtils.SetActiveIfExists(_IconLabel, false);
        UIUtils.SetActiveIfExists(_Button, ShowButton);
    }

    public void AutoUpdateForProfile(UserProfile profile, bool handleBuyButton = false)
    {
        // Unregister
        if (autoUpdatingProfile != null)
        {
            // Unsubscribing from the old profile first keeps one bar from following two profiles.
            // Passing null only unsubscribes.
            autoUpdatingProfile.world.tilemap.onResourceAmountChanged -= AutoUpdateProfileOnResourceAmountChanged;
        }
        
        // Register
        autoUpdatingProfile = profile;
        if (profile != null)
        {
            profile.world.tilemap.onResourceAmountChanged += AutoUpdateProfileOnResourceAmountChanged;
            // The first fill for a new profile is not animated.
            UpdateForAutoProfile(false);

            if (handleBuyButton)
            {
                ButtonClickTarget = gameObject;
                // Points OnButtonClicked's SendMessage at OnAutoHandleBuyClicked on this object.
                // The button is only visible if ShowButton is set.
                ButtonClickFunctionName = "OnAutoHandleBuyClicked";
            }
        }
    }

    void AutoUpdateProfileOnResourceAmountChanged(ResourceTypes type)
    {
        // The changed type is ignored, so a change to any resource refreshes the bar. SetValue's
        // equality check skips the redraw when nothing changed.
        UpdateForAutoProfile(true);
    }

    void UpdateForAutoProfile(bool animated)
    {
        if (autoUpdatingProfile != null)
        {
            // SetValue already calls SetMaxValue with the same cap, so the next line sets the
            // label a second time.
            SetValue(autoUpdatingProfile.GetResourceForDisplay(ResourceType), autoUpdatingProfile.GetResourceCap(ResourceType), animated);
            SetMaxValue(autoUpdatingProfile.GetResourceCap(ResourceType));
        }
    }

    public void SetAnalyticEventName(string pName)
    {
        analyticEventName = pName;
    }

    public void OnAutoHandleBuyClicked()
    {
        if (!string.IsNullOrEmpty(analyticEventName))
        {
            // The event is sent only if a name was given through SetAnalyticEventName.
            Analytics.TrackEvent(analyticEventName, new Dictionary<string, object>() { { "currency", ResourceType.ToString() } });
        }
        ShopPanel.CreateAndAddToUI(ShopLocation.CreateForResource(ResourceType));
    }

    public void OnDestroy()
    {
        AutoUpdateForProfile(null);
    }

    public void SetResource(ResourceTypes resource) {
        ResourceType = resource;
        string barResourceString = null;
        // Only Solid and Liquid have built-in fill names. Other types leave the name null, which
        // hides both bar sprites unless BarFillTypeName is set.
        switch (resource) {
            case ResourceTypes.Solid:
                barResourceString = "Coins";
                break;
            case ResourceTypes.Liquid:
                barResourceString = "Ess";
                break;
        }
        
        if (!string.IsNullOrEmpty(BarFillTypeName)) {
            barResourceString = BarFillTypeName;
        }
        
        if (_ProgressBar != null) {
            if (_ProgressBar.SliderForegroundSprite != null) {
                if (barResourceString == null) {
                    _ProgressBar.SliderForegroundSprite.gameObject.SetActive(false);
                } else {
                    // Example: Solid gives "SmallProgressCoinsPrimary" here and
                    // "SmallProgressCoinsSecondary" below.
                    string spriteName = "SmallProgress" + barResourceString + "Primary";
                    _ProgressBar.SliderForegroundSprite.spriteName = spriteName;
                }
            }

            if (_ProgressBar.SecondarySprite != null) {
                if (barResourceString == null) {
                    _ProgressBar.SecondarySprite.gameObject.SetActive(false);
                } else {
                    string spriteName = "SmallProgress" + barResourceString + "Secondary";
                    _ProgressBar.SecondarySprite.spriteName = spriteName;
                }
            }
        }

        if (_Icon != null) {
            string iconName = IconName;
            // An empty IconName falls back to the type's icon. If that is empty too, the icon is
            // hidden.
            if (string.IsNullOrEmpty(IconName)) {
                iconName = ResourceTypesUtil.GetIconName(ResourceType);
            } 
            
            if (string.IsNullOrEmpty(iconName)) {
                _Icon.gameObject.SetActive(false);
            } else {
                _Icon.gameObject.SetActive(true);
                _Icon.spriteName = iconName;
            }
        }

        // Reloads the value for the new resource from the auto-updating profile, if there is one.
        UpdateForAutoProfile(false);
    }

    public void SetValue(double value, double cap, bool animated = false) {
        // Repeated values are skipped. hasUpdated makes sure the very first call still draws, even
        // with value and cap both 0.
        if (lastValue == value && lastCap == cap && hasUpdated) {
            return;
        }
        
        hasUpdated = true;
        
        // The punch runs only when animated, when the value rises, and when no tween is already
        // running. This stops quick gains from stacking tweens that start from an enlarged scale.
        if (animated && _Icon != null && value > lastValue && !HOTween.IsTweening(_Icon.transform)) {
            // MakePixelPerfect resets the icon to its native size first, so the punch target is
            // relative to the base size.
            _Icon.MakePixelPerfect();
            
            Vector3 punchScale = _Icon.transform.localScale * CURRENCY_ICON_TWEEN_SCALE;
            // Four yoyo loops of 0.25 s each: up, down, up, down, one second in total.
            int loops = 2 * CURRENCY_ICON_TWEEN_LOOPS;
            HOTween.To(_Icon.transform, 1.0f / loops, new TweenParms()
                       .Prop("localScale", punchScale)
                       .Loops(loops, LoopType.Yoyo));
        }

        lastValue = value;
        lastCap = cap;

        if (_ProgressBar)
        {
            _ProgressBar.SetValue(value, cap, animated);
        }

        SetMaxValue(cap);
    }

    public void SetMaxValue(double cap) {
        if (_MaxLabel != null) {
            string maxString = string.Empty;

            if (!string.IsNullOrEmpty(MaxString)) {
                // Example: a cap of 1500.7 is cast to 1500 before being formatted into the "val"
                // placeholder.
                maxString = Lang.GetString(MaxString, new Dictionary<string, string>
                                           {
                                               {"val", UIUtils.FormatCurrency((int)cap)}
                }); 
            } 
            
            _MaxLabel.text = maxString;
        }
    }

    public void SetIconLabel(string text) {
        if (_IconLabel != null) {
            _IconLabel.text = text;
            _IconLabel.gameObject.SetActive(true);
        }
    }

    public void SetTextDirectly(string text)
    {
        if (_ProgressBar)
        {
            _ProgressBar.ProgressNumber.SetText(text);
        }
    }

    public void OnButtonClicked() {
        if (!string.IsNullOrEmpty(ButtonClickFunctionName) && ButtonClickTarget != null) {
            // SendMessage calls the named method on every component of the target game object.
            ButtonClickTarget.SendMessage(ButtonClickFunctionName);
        }
    }

    public void SetShowButton(bool show) {
        ShowButton = show;
        UIUtils.SetActiveIfExists(_Button, ShowButton);
    }
}
