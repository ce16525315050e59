/*
 * Shared base for shop entries. It stores close and refresh callbacks from the owning panel, tints
 * widgets and swaps holders for the enabled and disabled states, and fills a requirement banner
 * from two-line text. Subclasses override Refresh and OnClick; the base OnClick only closes the
 * panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class ShopItem
{
    public UILabel label;
    public CurrencyButtonSymbol buyButton;
    public UILabel descLabel;
    protected ShopItemClicked onClicked;

    protected Action close;
    protected Action refreshCallback;
    public GameObject CrosBannerHolder;
    public UILabel RequirementTopLabel;
    public UILabel RequirementBottomLabel;
    public SimpleLabelSymbol RequirementCastleLevel;
    public SimpleLabelSymbol RequirementHonourLevel;
    public UILabel RequirementCastleLabel;
    public UnityEngine.Color32 EnabledColor;
    public UnityEngine.Color32 DisabledColor;

    public List<UIWidget> ToApplyEnableDisableColorTint;
    public GameObject EnabledHolder;
    public GameObject DisabledHolder;

    /// <summary>
    /// OnClick, RefreshPanel and ClosePanel have no effect until this is called. Either callback
    /// may be null, which makes its call a no-op.
    /// </summary>
    public void SetUpShopItem(Action closeCallback, Action refreshCallback)
    {
        this.close = closeCallback;
        this.refreshCallback = refreshCallback;
    }

    /// <summary>
    /// Null widgets in the tint list are skipped.
    /// </summary>
    public void ToggleEnabled(bool enabled)
    {
        UIUtils.SetActiveIfExists(EnabledHolder, enabled);
        UIUtils.SetActiveIfExists(DisabledHolder, !enabled);

        foreach(var widget in ToApplyEnableDisableColorTint)
        {
            if (widget != null)
            {
                widget.color = enabled ? EnabledColor : DisabledColor;
            }
        }
    }

    public virtual void Refresh()
    {
        
    }

    /// <summary>
    /// Only the first two lines of the text are used, and a missing second line becomes empty. A
    /// positive level shows the second line in the castle label, with the level number in the
    /// castle or honour badge. Otherwise the second line goes to the bottom label. Example: lines A
    /// and B with level 5 and isCastleLevel false show A on top, B in the castle label and 5 in the
    /// honour badge.
    /// </summary>
    protected void SetCrossBannerTexts(string text, int level = 0, bool isCastleLevel = true)
    {
        // Both level badges are hidden first, so a badge from an earlier call does not remain.
        UIUtils.SetActiveIfExists(RequirementCastleLevel, false);
        UIUtils.SetActiveIfExists(RequirementHonourLevel, false);

        // Empty or null text hides the whole banner and skips the rest.
        if (string.IsNullOrEmpty(text))
        {
            UIUtils.SetActiveIfExists(CrosBannerHolder, false);
            return;
        }

        string[] texts = text.Split("\n".ToCharArray());

        string topText = texts[0]; // MockOpputenite x19
        string bottomText = texts.Length > 1 ? texts[1] : string.Empty; // Accumulate 1.35M copper

        UIUtils.SetActiveIfExists(CrosBannerHolder, true);
        
        if (RequirementTopLabel)
        {
            RequirementTopLabel.gameObject.SetActive(true);
            RequirementTopLabel.text = topText;
        }

        if (level > 0)
        {
            UIUtils.SetActiveIfExists(RequirementBottomLabel, false);

            if (RequirementCastleLabel)
            {
                RequirementCastleLabel.gameObject.SetActive(true);
                RequirementCastleLabel.text = bottomText;
            }

            if (isCastleLevel)
            {
                if (RequirementCastleLevel)
                {
                    RequirementCastleLevel.gameObject.SetActive(true);
                    RequirementCastleLevel.SetText(level.ToString());
                }
            }
            else
            {
                if (RequirementHonourLevel)
                {
                    RequirementHonourLevel.gameObject.SetActive(true);
                    RequirementHonourLevel.SetText(level.ToString());
                }
            }
        }
        else
        {
            if (RequirementBottomLabel)
            {
                RequirementBottomLabel.gameObject.SetActive(true);
                RequirementBottomLabel.text = bottomText;
            }

            UIUtils.SetActiveIfExists(RequirementCastleLabel, false);
            UIUtils.SetActiveIfExists(RequirementCastleLevel, false);
            UIUtils.SetActiveIfExists(RequirementHonourLevel, false);
        }
    }

    public virtual void OnClick()
    {
        ClosePanel();
    }

    public void RefreshPanel()
    {
        if (this.refreshCallback != null)
        {
            this.refreshCallback();
        }
    }

    public void ClosePanel()
    {
        if (this.close != null)
        {
            close();
        }
    }
}
