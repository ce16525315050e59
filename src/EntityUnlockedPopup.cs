/*
 * Shows a popup for a newly unlocked or still-locked reward. Each static Show method adds the
 * popup prefab on top of the root UI, finds this component and calls one Set method for its kind
 * of reward: entity template, homeland, diamonds, contest reward or currency. The chosen Set
 * method fills the labels and the preview image and decides what InfoClick can do. SetTemplate
 * stores the template, while the diamond and currency setters store a Cost. Close runs every
 * callback collected by the setters and then destroys the popup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EntityUnlockedPopup : GameUiPanel {
    private const string resname = "UI/EntityUnlockedPopup";

    [SerializeField]
    public UILabel headerLabel;
    [SerializeField]
    public UILabel itemNameLabel;
    [SerializeField]
    public UILabel itemDetailsLabel;
    [SerializeField]
    public UILabel itemLockLabel;
    [SerializeField]
    public UILabel buttonLabel;
    [SerializeField]
    public UIImageWithPathSymbol preview;

    /// <summary>
    /// Built up with += so that callbacks passed to several setters on the same popup all run, in
    /// order, when it closes.
    /// </summary>
    private Action closeCallback;
    private EntityTemplate selectedTemplate;
    public GameObject InfoButton;
    /// <summary>
    /// Set only by the diamond and currency setters. InfoClick checks it only when no template is
    /// selected.
    /// </summary>
    private Cost cost;

    /// <summary>
    /// Base scale and vertical lift for building previews. SetTemplate doubles the scale and halves
    /// the lift on low-performance devices.
    /// </summary>
    private float StructureScale = 1f;
    private float StructureOffset = 120f;

    public static EntityUnlockedPopup Show(string unlockToken, Action callback, bool justUnlocked) {
        // If no template matches the token, the overload below returns null and no panel is
        // created.
        EntityTemplate it = GameManager.instance.gameConfig.FindTemplateUnlockedByToken(unlockToken);
        return Show(it, callback, justUnlocked);
    }

    public static EntityUnlockedPopup ShowHomeland(com.torvinex.panda.proto.HomelandTemplate homeland, Action callback, bool justUnlocked) {
        GameObject panel = RootUI.AddPanelToTopOfRoot(resname).gameObject;
        EntityUnlockedPopup popup = panel.GetComponent<EntityUnlockedPopup>();
        if (popup != null) {
            popup.SetHomelandReward(homeland, callback, justUnlocked);
        }
        return popup;
    }

    public static EntityUnlockedPopup ShowDiamonds(int diamondReward, Action callback, bool justUnlocked = true) {
        GameObject panel = RootUI.AddPanelToTopOfRoot(resname).gameObject;
        EntityUnlockedPopup popup = panel.GetComponent<EntityUnlockedPopup>();
        if (popup != null) {
            popup.setDiamondReward(diamondReward, callback, justUnlocked);
        }
        return popup;
    }

    public static EntityUnlockedPopup Show(EntityTemplate temp, Action callback, bool justUnlocked = true) {
        // A null template creates no panel, so callers must handle a null return. The callback is
        // also never registered in that case.
        if (temp != null) {
            GameObject panel = RootUI.AddPanelToTopOfRoot(resname).gameObject;
            EntityUnlockedPopup popup = panel.GetComponent<EntityUnlockedPopup>();
            if (popup != null) {
                popup.SetTemplate(temp, callback, justUnlocked);
            }

            return popup;
        }
        return null;
    }

    public static EntityUnlockedPopup ShowContestReward(com.torvinex.panda.proto.ContestRewardTemplate reward, Action callback, bool justUnlocked) {
        if (reward != null) {
            GameObject panel = RootUI.AddPanelToTopOfRoot(resname).gameObject;
            EntityUnlockedPopup popup = panel.GetComponent<EntityUnlockedPopup>();
            if (popup != null) {
                popup.SetContestReward(reward, callback, justUnlocked);
            }

            return popup;
        }
        return null;
    }

    void Start() {
        SoundEngine.PostEvent("entity_unlocked");
    }


    private void setDiamondReward(int diamondReward, Action callback, bool justUnlocked) {
        cost = new Cost(diamondReward, ResourceTypes.Premium);

        if (callback != null) {
            closeCallback += callback;
        }

        // The amount is turned into a string for the "diamonds" placeholder in the localized texts
        // below.
        var subs = new Dictionary<string, string>{{"diamonds",(string.Empty+diamondReward)}};

        if (headerLabel != null) {
            headerLabel.text = Lang.GetString("UnlockPopupDiamonds", subs);
        }

        if (itemNameLabel != null) {
            itemNameLabel.text = cost.GetLocalString();
        }

        // Unlike the other labels, itemDetailsLabel and preview are used without a null check, so
        // the prefab must provide them.
        if (justUnlocked) {
            itemDetailsLabel.text = Lang.GetString("UnlockPopupDiamondsDetailsUnlocked", subs);
        } else {
            itemDetailsLabel.text = Lang.GetString("UnlockPopupDiamondsDetailsLocked", subs);
        }

        preview.SetPath("jpgs/misc/diamond");

        if (itemLockLabel) {
            itemLockLabel.text = Lang.GetString((justUnlocked ? "DiamondUnlockedHeader" : "DiamondLockedHeader"), subs);
        }
    }

    public void SetHomelandReward(com.torvinex.panda.proto.HomelandTemplate homeland, Action callback, bool justUnlocked) {
        if (callback != null) {
            closeCallback += callback;
        }
        // The homeland name is localized once and used both as the item name and as the "name"
        // placeholder.
        var homelandName = Lang.GetString(homeland.name);
        var subs = new Dictionary<string, string>{
            {"name",homelandName}
        };

        if (headerLabel != null) {
            headerLabel.text = Lang.GetString("UnlockPopupHomeland", subs);
        }

        if (itemNameLabel != null) {
            itemNameLabel.text = homelandName;
        }

        if (justUnlocked) {
            itemDetailsLabel.text = Lang.GetString("UnlockPopupHomelandDetailsUnlocked", subs);
        } else {
            itemDetailsLabel.text = Lang.GetString("UnlockPopupHomelandDetailsLocked", subs);
        }

        preview.SetPath(homeland.smallImage);

        if (itemLockLabel) {
            itemLockLabel.text = Lang.GetString((justUnlocked ? "HomelandUnlockedHeader" : "HomelandLockedHeader"), subs);
        }
    }

    public void SetContestReward(com.torvinex.panda.proto.ContestRewardTemplate reward, Action callback, bool justUnlocked) {
        if (callback != null) {
            closeCallback += callback;
        }
  
        // Only labels and preview are filled here. The header keeps whatever text the prefab
        // already has, and justUnlocked is not used.
        if (reward != null) {

            var rewardName = Lang.GetString(reward.rewardNameKey);
            if (itemNameLabel != null) {
                itemNameLabel.text = rewardName;
            }

            if (itemDetailsLabel != null) {
                itemDetailsLabel.text = Lang.GetString(reward.rewardDescKey);
            }

            if (preview != null) {
                // Sets a fixed 250 by 250 preview size for contest reward images.
                preview.Width = 250;
                preview.Height = 250;
                preview.SetPath(reward.rewardImage);
            }

            if (InfoButton != null) {
                // Hidden because InfoClick has neither a template nor a cost to act on for this
                // kind of reward.
                InfoButton.SetActive(false);
            }
        }
    }

    public void SetTemplate(EntityTemplate template, Action callback, bool justUnlocked) {
        selectedTemplate = template;

        if (callback != null) {
            closeCallback += callback;
        }

        if (headerLabel != null) {
            // Any template that is not a troop is treated as a building, both for the header here
            // and for the preview below.
            if (template is TroopTemplate) {
                headerLabel.text = Lang.GetString("UnlockPopupTroop");
            } else {
                headerLabel.text = Lang.GetString("UnlockPopupBuilding");
            }
        }

        itemNameLabel.text = template.GetLocalName();

        if (justUnlocked) {
            itemDetailsLabel.text = template.GetLocalDesc();
        } else {
            itemDetailsLabel.text = Lang.GetString("ItemLockedHeader");
        }

        if (template is TroopTemplate) {
            preview.SetTroopTemplate(template as TroopTemplate, false);
        } else {
            // Default values are a 512 texture, scale 1 and lift 120. On a low-performance device
            // they become 128, 2 and 60, so the smaller texture is drawn larger and raised less.
            int size = 512;
            float scale = StructureScale;
            float offset = StructureOffset;
            if (PandaDevice.IsLowPerformance) {
                size = 128;
                scale *= 2;
                offset /= 2;
            }
            preview.SetStructureTemplate(template as BuildingTemplate, null, size);
            // Multiplies the existing scale instead of setting it, so calling SetTemplate twice on
            // one popup would scale the preview twice.
            preview.transform.localScale *= scale;

            if (preview.InternalTexture2d) {
                Vector3 localPosition = preview.InternalTexture2d.transform.localPosition;
                localPosition.y += offset;
                preview.InternalTexture2d.transform.localPosition = localPosition;
            }

            if (preview) {
                preview.ApplyAlphaClipShader();
            }
        }

        if (itemLockLabel) {
            itemLockLabel.text = Lang.GetString((justUnlocked ? "ItemUnlockedHeader" : "ItemLockedHeader"));
        }
    }

    /// <summary>
    /// Used to set a custom string for the entity name and description, not lang file driven currently
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="desc">Description.</param>
    public void SetStrings(string name, string desc) {
        if (itemNameLabel) {
            itemNameLabel.text = name;
        }

        if (itemDetailsLabel) {
            itemDetailsLabel.text = desc;
        }

        if (itemLockLabel) {
            itemLockLabel.text = string.Empty;
        }
    }

    public void SetButtonText(string text) {
        if (buttonLabel) {
            buttonLabel.text = text;
        }
    }

    public void InfoClick() {
        // A selected template takes priority over a cost. A popup that has neither does nothing
        // when the button is pressed.
        if (this.selectedTemplate != null) {
            if (this.selectedTemplate is TroopTemplate) {
                TroopInfoPanel.CreateWithoutUpgradeOrVariationSwitch(selectedTemplate as TroopTemplate, null);
            } else {
                BuildingInfoPanel.Create(this.selectedTemplate as BuildingTemplate, null);
            }
        } else if (cost != null) {
            if (ResourceTypesUtil.HasExplanationText(cost.resource)) {
                BasicDialog.Show(ResourceTypesUtil.GetExplanationText(cost.resource));
            }
        }
    }

    public void Close() {
        if (closeCallback != null) {
            closeCallback();
        }
        Destroy(gameObject);
    }

    public static EntityUnlockedPopup ShowCurrency(com.torvinex.panda.proto.ContestRewardTemplate template, Action callback, bool justUnlocked) {
        GameObject panel = RootUI.AddPanelToTopOfRoot(resname).gameObject;
        EntityUnlockedPopup popup = panel.GetComponent<EntityUnlockedPopup>();
        if (popup != null) {
            popup.SetCurrencyReward(template, callback, justUnlocked);
        }

        return popup;
    }

    private void SetCurrencyReward(com.torvinex.panda.proto.ContestRewardTemplate reward, Action callback, bool justUnlocked) {
        // The resource type is parsed from the reward's object string, and that type drives the
        // amount text, the image and whether the info button is shown.
        ResourceTypes type = ResourceTypesUtil.ResourceFromString(reward.rewardObject);
        this.cost = new Cost(reward.rewardQuantity, type);

        if (callback != null) {
            closeCallback += callback;
        }
        var subs = new Dictionary<string, string>{{"resource",(string.Empty+cost.GetLocalString())}};

        if (headerLabel != null) {
            headerLabel.text = Lang.GetString("UnlockPopupResource", subs);
        }

        if (itemNameLabel != null) {
            itemNameLabel.text = cost.GetLocalString();
        }

        if (justUnlocked) {
            itemDetailsLabel.text = Lang.GetString("UnlockPopupResourceDetailsUnlocked", subs);
        } else {
            itemDetailsLabel.text = Lang.GetString("UnlockPopupResourceDetailsLocked", subs);
        }

        ContestHelper.PopulateImageForReward(preview, reward);

        if (itemLockLabel) {
            itemLockLabel.text = Lang.GetString((justUnlocked ? "ResourceUnlockedHeader" : "DiamondLockedHeader"), subs);
        }

        // The info button is shown only when InfoClick will have an explanation text to display
        // for this resource.
        UIUtils.SetActiveIfExists(InfoButton, ResourceTypesUtil.HasExplanationText(type));
    }
}
