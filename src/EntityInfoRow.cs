/*
 * Builds one row of the entity info grid. Create instantiates the row prefab under a parent, and
 * SetItem fills the name, the value compared with the base item and an optional icon. When the
 * perk feature is on and the owner's perk changes the value, the row also shows the perk's numeric
 * effect and the owner's clan flag; otherwise both are hidden. The owner is the profile of the
 * world being viewed if there is one, otherwise the local profile.
 */
using UnityEngine;
using System;
using com.torvinex.panda.proto;

public class EntityInfoRow : MonoBehaviour
{
    public UILabel NameLabel;
    public UILabel ValueLabel;
    public UIImageWithPathSymbol Image;
    public ClanFlagSymbol ClanFlag;
    public UILabel PerkInfo;


    void SetItem(EntityParameters parameters, EntityInfoItem finalItem, EntityInfoItem baseItem)
    {
        Image.SetPath(finalItem.ValueIcon);
        // With an icon present, the value label is moved right from its current position by the
        // image width plus 5 so it does not overlap.
        if(!string.IsNullOrEmpty(finalItem.ValueIcon))
        {
            // Move the label over to the right
            Transform labelTransform = ValueLabel.transform;
            Vector3 position = labelTransform.localPosition;
            position.x += Image.Width + 5;
            labelTransform.localPosition = position;
        }

        NameLabel.text = finalItem.GetLocalName(parameters) + ":";

        ValueLabel.text = finalItem.GetLocalisedValueDiffString(baseItem);

        if (ClanFlag != null || PerkInfo != null)
        {
            // Starts with the local player's profile and switches to the viewed world's owner only
            // when every link in the chain is non-null, so the perks belong to whoever owns the
            // base on screen.
            UserProfile ownerProfile = GameManager.instance.profile;
            if (WorldView.current != null && WorldView.current.world != null && WorldView.current.world.ownersProfile != null)
            {
                ownerProfile = WorldView.current.world.ownersProfile;
            }
            bool displayClanFlag = true;
            // Perk effects are worked out only when the feature flag is on and a base item exists.
            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ShowPerkInfo) && baseItem != null)
            {
                var perkType = finalItem.GetPerk();
                if(perkType != null)
                {
                    float itemValue = finalItem.Value;
                    float perkValue =  ownerProfile.Perks.GetPerkValue((ClanPerkType)perkType, 1);
                    // Multipliers within 0.01 of 1 count as no perk, and the row keeps both extras
                    // hidden.
                    if(Math.Abs(perkValue - 1) > 0.01)
                    {
                        // For these two cooldowns the multiplier is inverted. For example, a perk
                        // of 1.25 on a cooldown of 20 gives 1/1.25 = 0.8, an adjusted value of 16
                        // and a diff of -4.
                        if(perkType == ClanPerkType.ClanPerkType_RocketCooldown || perkType == ClanPerkType.ClanPerkType_AssistCooldown)
                        {
                            // Adjust this perk
                            perkValue = 1.0f / perkValue;
                        }

                        float adjustedValue = itemValue * perkValue;

                        float diff = adjustedValue - itemValue;

                        
                        // Positive diffs get a "+" prefix. One decimal digit is requested when the
                        // size of the diff is under 10, and none otherwise, so a diff of 4 asks
                        // for one digit and a diff of 40 for none. A diff of exactly 0 falls into
                        // the negative branch.
                        if (diff > 0)
                        {
                            if(PerkInfo)
                            {
                                int digits = 0;
                                if (diff < 10)
                                {
                                    digits = 1;
                                }
                                PerkInfo.text = "+" + StringUtils.AddCommasToNumber(diff, digits);
                            }
                        }
                        else
                        {
                            if(PerkInfo)
                            {
                                int digits = 0;
                                if (diff > -10)
                                {
                                    digits = 1;
                                }
                                PerkInfo.text = StringUtils.AddCommasToNumber(diff, digits);
                            }
                        }
                        
                        displayClanFlag = false;
                    }
                }
            }

            // When this stays true, the flag and perk text are hidden. When a perk applied, the
            // else branch shows both and sets the flag to the owner's clan.
            if(displayClanFlag)
            {
                if(ClanFlag != null)
                {
                    ClanFlag.gameObject.SetActive(false);
                }

                if(PerkInfo != null)
                {
                    PerkInfo.gameObject.SetActive(false);
                }
            }
            else
            {
                if(ClanFlag != null)
                {
                    ClanFlag.gameObject.SetActive(true);
                    ClanFlag.SetClan(ownerProfile.GetClan());
                }

                if(PerkInfo != null)
                {
                    PerkInfo.gameObject.SetActive(true);
                }
            }
        }
    }

    public static EntityInfoRow Create(GameObject parent, EntityParameters parameters, EntityInfoItem finalItem, EntityInfoItem baseItem)
    {
        // Loads the prefab from Resources on each call, parents a copy under the given object and
        // fills it at once.
        var gameObject = NGUITools.AddChild(parent, Resources.Load("UI/"+"EntityInfoRow") as GameObject);
        var row = gameObject.GetComponent<EntityInfoRow>();
        row.SetItem(parameters, finalItem, baseItem);
        return row;
    }
}
