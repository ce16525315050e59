/*
 * Shows a detail dialog for an entity template. Draw stores the parameters and template and fills
 * the title and description. DrawBase then rebuilds the grid of stat rows, and DrawVariation fills
 * the variant labels, images and level. Subclasses supply the upgrade button state, the countdown
 * text, the switch button's visibility and the click handlers by overriding virtual hooks, which
 * do nothing here. Update polls the countdown each frame, and when a countdown that was showing
 * goes away it refreshes the upgrade button and calls OnFinishUpgrade.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class EntityInfoPanel : GameUiPanel
{
    public UILabel DetailsLabel;

    public DialogPaneSymbol Dialog;

    public UIGrid Grid;

    public UILabel VarientNameLabel;

    public UILabel VarientDescLabel;

    public UILabel VarientValue;

    public SimpleLabelSymbol VarientLevel;

    public UIImageWithPathSymbol VarientImage;

    public UIImageWithPathSymbol VarientIcon;

    public GameObject VariationsHolder;

    public SimpleButtonSymbol SwitchWeaponButton;

	public SimpleButtonSymbol UpgradeButton;

    /// <summary>
    /// Set by Draw. When it is null, the title and description keep whatever text they already had.
    /// </summary>
    public EntityTemplate Template { get; private set; }

    public GameObject timeRemainingHolder;

    public UILabel timeRemainingLabel;

    /// <summary>
    /// Kept from the last Draw so that DrawBase, DrawVariation and subclass hooks, which take no
    /// arguments, all read the same parameters. Draw must therefore run before them.
    /// </summary>
    protected EntityParameters parameters;

    /// <summary>
    /// Makes Update skip the transition check on its first call, because at that point the holder's
    /// active state comes from the prefab and not from a countdown this panel set.
    /// </summary>
    private bool haveExecutedFirstUpdate = false;

    public void SetTemplate(EntityTemplate template, EntityVariationTemplateWrapper variation = null)
    {
        // This local shadows the field; Draw is what stores it.
        var parameters = EntityParameters.Create(template, OwnerType.Owner_Defence, variation);
        Draw(parameters);
    }

    public virtual void OnPreShow()
    {
        UpdateUpgradeButton();
        if(SwitchWeaponButton)
        {
            SwitchWeaponButton.SetEnabled(ShouldShowSwitchButton());
        }
    }

    public void OnFullyShown()
    {
        // The navigation context key is the drawn template's type, or null if no template has been
        // drawn.
        GameManager.instance.navigation.SetContext(StateContext.EntityInfoPanel, Template != null ? Template.type : null);
    }

    public virtual void Draw(EntityParameters parameters)
    {
        this.parameters = parameters;
        Template = parameters.template;
        if (Template != null)
        {
            Dialog.SetTitleText(parameters.GetLocalName());
            DetailsLabel.text = parameters.GetLocalDesc();
        }

        DrawBase();
        DrawVariation();
    }

    protected virtual void DrawBase()
    {
        // Clear previous content
        UIUtils.RemoveAllChildren(Grid.gameObject, true);

        // Each displayed item is paired by name with the item generated from the template alone,
        // so a row can show how the final value differs from the base value.
        var infos = InfoDisplayUtil.GenerateInfo(parameters, false);
        var infosAssumingBase = InfoDisplayUtil.GenerateInfo(parameters.template);
        if (infos != null)
        {
            foreach (var info in infos)
            {
                if (info != null)
                {
                    var assumingBase = InfoDisplayUtil.Find(infosAssumingBase, info.Name);
                    // Drops the fake ricochet row when it is unchanged from its base value.
                    if (ShouldIgnoreFaceRicochetInfo(info, assumingBase)) continue;

                    if (Grid) EntityInfoRow.Create(Grid.gameObject, parameters, info, assumingBase);
                }
            }
        }
        // Asks the grid to lay out the freshly added rows.
        if (Grid) Grid.repositionNow = true;

        UpdateUpgradeButton();
        // Calling Update here refreshes the countdown straight after a redraw; if it is the first
        // call, it also uses up the first-update skip.
        Update();
    }

    private static bool ShouldIgnoreFaceRicochetInfo(EntityInfoItem finalInfo, EntityInfoItem baseInfo)
    {
        // For example, final 0.5 against base 0.5 returns true and the row is skipped. A final
        // value of 0.6, a differently named item, or a missing base item keeps the row.
        return finalInfo != null && finalInfo.Name == "Info_FakeRicochetInfo" && baseInfo != null && Mathf.Approximately(finalInfo.Value, baseInfo.Value);
    }

    public virtual void Update()
    {
        // The holder's active state before this call stands for the previous state; a missing
        // holder counts as having no countdown.
        bool previouslyHadTimeRemaining = timeRemainingHolder != null ? timeRemainingHolder.activeSelf : false;
        bool hasTimeRemaining = false;

        string newTime = GetTimeRemainingText();
        if (string.IsNullOrEmpty(newTime))
        {
            UIUtils.SetActiveIfExists(timeRemainingHolder, false);
        }
        else
        {
            hasTimeRemaining = true;
            UIUtils.SetActiveIfExists(timeRemainingHolder, true);
            if (timeRemainingLabel)
            {
                timeRemainingLabel.text = newTime;
            }
        }

        if(!haveExecutedFirstUpdate)
        {
            haveExecutedFirstUpdate = true;
        }
        else
        {

            // Only a change from showing to hidden acts. For example, when the text goes from "1m"
            // to null, the holder was active and now is not, so the upgrade hooks run once. A
            // change from hidden to showing does nothing extra.
            if (previouslyHadTimeRemaining != hasTimeRemaining)
            {
                if(!hasTimeRemaining)
                {
                    UpdateUpgradeButton();
                    OnFinishUpgrade();
                }
            }
        }
    }

    protected virtual void OnFinishUpgrade()
    {

    }

    /// <summary>
    /// A null or empty result hides the holder, so the base panel never shows a countdown.
    /// </summary>
    protected virtual string GetTimeRemainingText()
    {
        return null;
    }

    protected virtual void DrawVariation()
    {
        EntityTemplate template = parameters.template;
        var variation = parameters.variation;

        // A variation supplies its own name, and otherwise the template's variantName is used. The
        // description key appends "_desc", so "X" becomes "X_desc".
        string variantName = variation != null ? variation.name : template.variantName;
        if (VarientNameLabel)
        {
            VarientNameLabel.text = Lang.GetString(variantName);
        }

        if (VarientDescLabel)
        {
            VarientDescLabel.text = Lang.GetString(variantName + "_desc");
        }

        if (VarientValue != null)
        {
            // The + binds tighter than ?:, so "_ability" is appended only in the template case; a
            // variation's specialAbility is used as the key unchanged.
            VarientValue.text = Lang.GetString(variation != null ? variation.specialAbility : template.variantName + "_ability");
        }

        if (VarientImage)
        {
            VarientImage.SetPath(variation != null ? variation.image : template.variantImage);
        }

        if (VarientIcon != null)
        {
            VarientIcon.SetPath(variation != null ? variation.icon : template.variantIcon);
        }

        if (VarientLevel)
        {
            // The base template has no level, so the label is blank.
            VarientLevel.SetText(variation != null ? variation.level.ToString() : string.Empty, false);
        }

        if (SwitchWeaponButton)
        {
            SwitchWeaponButton.SetEnabled(ShouldShowSwitchButton());
        }
    }

    protected virtual void UpdateUpgradeButton()
    {
    }

    public virtual void UpgradeClicked()
    {

    }

    protected virtual bool ShouldShowSwitchButton()
    {
        return false;
    }

    public virtual void SwitchWeaponClicked()
    {

    }

    public virtual void Close()
    {
        // Unity's bool conversion is false once the object is destroyed, so a second Close does
        // not destroy it again.
        if (this)
        {
            UIUtils.Destroy(gameObject);
        }
    }
}
