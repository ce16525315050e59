/*
 * Lists an entity template's base variant and its variations as clickable slots and shows details
 * for one of them. Populate stores the template, the ownership check and the selection callback,
 * then fills the slots, reusing any cached from earlier calls. Clicking a slot only reports its
 * variation through the callback; SetActiveVarient is what changes the title, images, stars,
 * upgrade button and slot highlighting. SetActiveVarient uses the template and ownership check
 * that Populate stored. The navigation context is set when the panel is fully shown and again on
 * each later selection.
 */
using UnityEngine;
using System; 
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

public class EntityVariantPanel : GameUiPanel
{
    public UILabel VariantTitle;

    public UILabel VariantDesc;

    public UILabel VariantDamageText;

    public UIImageWithPathSymbol VariantImage;

    public UIImageWithPathSymbol VariantIcon;

    public StarLevelsSymbol Stars;

    public SimpleButtonSymbol UpgradeButton;

    public GameObject SidePopupHolder;

    public UILabel SidePopupLabel;

    public UIGrid Grid;

    /// <summary>
    /// Caller's handler for slot clicks, stored by Populate.
    /// </summary>
    private Action<EntityVariationTemplateWrapper> OnVariantSelected;

    /// <summary>
    /// Caller's test of whether a variation is owned. It is invoked for every variation slot and
    /// for a non-null selection, so it must be set.
    /// </summary>
    private EntityVariantOwnedHandle OwnedHandler;

    private EntityTemplate template;

    private bool fullyShown;

    /// <summary>
    /// Slots cached across Populate calls. Index 0 shows the base template, and index i shows
    /// variations[i - 1].
    /// </summary>
    private List<VariantItemSymbol> panels;

    public EntityVariationTemplateWrapper SelectedVariation { get; private set; }

    public delegate bool EntityVariantOwnedHandle(EntityVariationTemplateWrapper variation);

    public void Awake()
    {
        UIUtils.SetActiveIfExists(SidePopupHolder, false);
    }

    public void OnFullyShown()
    {
        fullyShown = true;
        // The context uses the selected variation's type, or the template's type when nothing is
        // selected.
        GameManager.instance.navigation.SetContext(StateContext.EntityVariantPanel, SelectedVariation != null ? SelectedVariation.type : template.type );
    }

    public void Populate(EntityTemplate template, List<EntityVariationTemplateWrapper> variations, EntityVariantOwnedHandle ownedHandle, Action<EntityVariationTemplateWrapper> onVariantSelected)
    {
        this.template = template;
        OwnedHandler = ownedHandle;
        this.OnVariantSelected = onVariantSelected;
        if (Grid != null)
        {
            bool createSlots = false;
            if (panels == null)
            {
                panels = new List<VariantItemSymbol>();
                createSlots = true;
            }
            // Runs through variations.Count inclusive, giving the base slot plus one per
            // variation, and also across any extra cached slots so they can be hidden. For
            // example, with 3 variations and 6 cached slots, i runs 0 to 5: slot 0 is the base, 1
            // to 3 are variations, and 4 and 5 are deactivated. With 3 variations and 2 cached
            // slots, slots 2 and 3 are created.
            for (int i = 0; i <= variations.Count || i < panels.Count; ++i)
            {
                VariantItemSymbol slot = null;
                // Slots are created on the first Populate, or when more are needed. Later calls reuse
                // the cached list by index.
                if (createSlots || i >= panels.Count)
                {
                    GameObject panelPrefab = ResourcesCache.Load("UI/Symbols/slots/VariantItemSymbol") as GameObject;
                    GameObject panelObj = NGUITools.AddChild(Grid.gameObject, panelPrefab);
                    slot = panelObj.GetComponent<VariantItemSymbol>();
                }
                else
                {
                    slot = panels[i];
                }

                if (slot != null)
                {
                    if (i == 0)
                    {
                        slot.gameObject.SetActive(true);
                        slot.SetFromTemplate(template, OnVariantSlotClicked);
                    }
                    else if (i <= variations.Count)
                    {
                        slot.gameObject.SetActive(true);
                        EntityVariationTemplateWrapper variation = variations[i - 1];
                        bool owned = OwnedHandler(variation);
                        slot.SetFromVariation(variation, owned, OnVariantSlotClicked);
                    }
                    else
                    {
                        slot.gameObject.SetActive(false);
                    }
                    // New slots are created only when i equals the list length, so appending keeps
                    // each slot at its own index.
                    if (createSlots || i >= panels.Count)
                    {
                        panels.Add(slot);
                    }
                }
            }

        }
        Grid.Reposition();
    }

    public void SetActiveVarient(EntityVariationTemplateWrapper variation, EntityVariationTemplateWrapper maxLevelOfVariation)
    {
        this.SelectedVariation = variation;

        string variantName = variation != null ? variation.name : template.variantName;

        if (VariantTitle)
        {
            VariantTitle.text = Lang.GetString(variantName);
        }

        if (VariantDesc)
        {
            VariantDesc.text = Lang.GetString(variantName + "_desc");
        }

        if (VariantDamageText)
        {
            VariantDamageText.text = Lang.GetString(variation != null ? variation.specialAbility : template.variantName + "_ability");
        }

        if (VariantImage)
        {
            VariantImage.SetPath( variation != null ? variation.image : template.variantImage );
        }

        if (VariantIcon)
        {
           VariantIcon.SetPath(variation != null ? variation.icon : template.variantIcon);
        }


        if (variation != null)
        {
            bool owned = OwnedHandler(variation);

            // Unowned variations show zero stars, out of the max variation's level.
            int level = owned ? variation.level : 0;
            Stars.Set(level, maxLevelOfVariation.level);

            // If we own it and it's the max level, disable it
            if (owned && maxLevelOfVariation == variation)
            {
                UpgradeButton.SetEnabled(false);
                UpgradeButton.SetText(Lang.GetString("Max Upgrade Level Reached"), false );
            }
            else
            {
                UpgradeButton.SetEnabled(true);
                UpgradeButton.SetText(Lang.GetString("TEXT_UPGRADE"), false);
            }
        }
        else
        {
            // The base template has no stars and cannot be upgraded from here.
            Stars.Set(0, 0);
            UpgradeButton.SetEnabled(false);
            UpgradeButton.SetText(Lang.GetString("Max Upgrade Level Reached"), false);
        }

        if (panels != null)
        {
            foreach (var variantPanel in panels)
            {
                // Each slot is highlighted when its variation is the selected one, compared by
                // reference.
                variantPanel.SetSelected(variation == variantPanel.variation);
            }
        }

        // Before the panel is fully shown, OnFullyShown sets the context. After that, each
        // selection sets it, with null for the base template.
        if (fullyShown)
        {
            GameManager.instance.navigation.SetContext(StateContext.EntityVariantPanel, variation != null ? variation.type : null);
        }
    }


    public EntityVariationTemplateWrapper GetActiveVariation()
    {
        return SelectedVariation;
    }

    /// <summary>
    /// A click does not select the slot itself; the variation is handed to the caller, which
    /// decides what to show.
    /// </summary>
    void OnVariantSlotClicked(VariantItemSymbol slot)
    {
        if(OnVariantSelected != null)
        {
            OnVariantSelected(slot.variation);
        }
    }
}
