/*
 * Builds lists of labelled stat items (level, health, damage, storage, buffs and more) for an
 * entity, and compares two such lists to find which stats change between levels, variations or a
 * building boost. GenerateInfo always starts with the shared base stats and then appends
 * building-only or troop-only stats according to the template's runtime type. Transported and
 * resurrected troops are resolved to their own parameters and summarised inside the parent's list.
 * GetDiffs pairs items by name; the variation-upgrade and boost helpers generate two lists, diff
 * them strictly, sort the pairs by priority and expose the top pair as a current/next/max range.
 * The game configuration and player profile on GameManager.instance are read throughout, so they
 * need to be available before any method here runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// Stateless static helper: every method works only on its arguments and the global game
/// configuration, so calls can be made in any order and repeated freely.
/// </summary>
public class InfoDisplayUtil
{
    /// <summary>
    /// Template type strings compared against template.type to switch which damage rows a spell
    /// shows; they must match the configured type ids exactly, since comparison is case-sensitive.
    /// </summary>
    private const string EARTHQUAKE_TYPE = "earthquake";
    private const string FIREDEMON_TYPE = "firedemon";

    /// <summary>
    /// Convenience overload that shows a template's bare stats: defence owner, no variation and no
    /// boost.
    /// </summary>
    public static List<EntityInfoItem> GenerateInfo(EntityTemplate template)
    {
        return GenerateInfo( EntityParameters.Create( template, OwnerType.Owner_Defence, null ), false );
    }

    /// <summary>
    /// Base rows come first and type-specific rows are appended after them, so list order is base,
    /// then building or troop. The troop branch casts with `as`, so it expects the caller to pass
    /// TroopEntityParameters whenever the template is a TroopTemplate. The boost flag only affects
    /// building storage and production values.
    /// </summary>
    public static List<EntityInfoItem> GenerateInfo( EntityParameters parameters, bool boost = false )
    {
        List<EntityInfoItem> result = GenerateBaseInfo( parameters );
        if (parameters.template is BuildingTemplate)
        {
            result.AddRange( GenerateBuildingInfo( parameters, boost ) );
        }
        else if (parameters.template is TroopTemplate)
        {
            result.AddRange( GenerateTroopInfo( parameters as TroopEntityParameters ) );
        }
        return result;
    }

    /// <summary>
    /// Returns defence-side parameters for the troop this entity carries, or null when there are no
    /// parent parameters or the troop id is not found in the configuration.
    /// </summary>
    private static EntityParameters GetTransportedTroopProperties(EntityParameters parentParameters)
    {
        EntityParameters result = null;
        if (parentParameters != null)
        {
            var templateUnit = GameManager.instance.gameConfig.getTroopTemplate( parentParameters.TransportedTroopId , true );

            if (templateUnit != null)
            {
                EntityVariationTemplateWrapper variation = null;

                // Without an explicit variation id, the player's currently active variation for
                // that troop type is used.
                if (string.IsNullOrEmpty( parentParameters.TransportedTroopVariationId ))
                {
                    variation = GameManager.instance.profile.GetActiveTemplateForTroopByType( templateUnit.type );
                }
                else
                {
                    var parentVariationTemplate =
                        GameManager.instance.gameConfig.GetTroopVariationById( parentParameters.TransportedTroopVariationId );
                    if (parentVariationTemplate != null)
                    {
                        // An explicit variation is applied only if it lists the troop's type among
                        // its owners; otherwise variation stays null and the troop is shown with
                        // its base stats.
                        if (parentVariationTemplate.ownerTypes.Contains( templateUnit.type ))
                        {
                            variation = parentVariationTemplate;
                        }
                    }
                }

                result = EntityParameters.Create( templateUnit, OwnerType.Owner_Defence, variation );
            }
        }

        return result;
    }

    /// <summary>
    /// Same resolution as for transported troops, but driven by the resurrect troop id and
    /// resurrect variation id of a troop's parameters.
    /// </summary>
    private static EntityParameters GetResurrectedTroopProperties(TroopEntityParameters parentParameters)
    {
        EntityParameters result = null;
        if (parentParameters != null)
        {
            var templateUnit = GameManager.instance.gameConfig.getTroopTemplate( parentParameters.resurrectTroopId, true );

            if (templateUnit != null)
            {
                EntityVariationTemplateWrapper variation = null;

                // An empty resurrect variation id falls back to the profile's active variation for
                // the resurrected troop's type.
                if (string.IsNullOrEmpty(parentParameters.resurrectTroopVariationId))
                {
                    variation = GameManager.instance.profile.GetActiveTemplateForTroopByType(templateUnit.type);
                }
                else
                {
                    var parentVariationTemplate =
                        GameManager.instance.gameConfig.GetTroopVariationById( parentParameters.resurrectTroopVariationId );
                    if (parentVariationTemplate != null)
                    {
                        // A mismatched variation is ignored rather than applied, leaving the
                        // resurrected troop on base stats.
                        if (parentVariationTemplate.ownerTypes.Contains( templateUnit.type ))
                        {
                            variation = parentVariationTemplate;
                        }
                    }
                }

                result = EntityParameters.Create( templateUnit, OwnerType.Owner_Defence, variation );
            }
        }

        return result;
    }

    /// <summary>
    /// Produces the rows shared by buildings and troops. Null parameters give an empty list; a null
    /// template inside valid parameters is guarded for the early rows, and each later block adds a
    /// row only when its value is nonzero or its tag is present.
    /// </summary>
    private static List<EntityInfoItem> GenerateBaseInfo(EntityParameters parameters)
    {
        List<EntityInfoItem> result = new List<EntityInfoItem>();

        if (parameters == null)
        {
            return result;
        }
        EntityTemplate template = parameters.template;
        TroopTemplate troopTemplate = template as TroopTemplate;

        if( template != null )
        {
            // Level is excluded from diffing, so comparing two levels never reports the level
            // number itself as a changed stat.
            result.Add( EntityInfoItem.Create( "Info_Level", template.level ).DisableDiff() );
        }

        // Entities tagged to show the carried troop's name get a quantity row, keyed by the
        // troop's type, instead of a health row; the two branches are exclusive.
        if (template != null && template.HasTag( EntityTemplateTags.showTransportedTroopName ))
        {
            int transportTroopQty = parameters.TransportedTroopQuantity;
            string transportTroopId = parameters.TransportedTroopId;
            if (!string.IsNullOrEmpty( transportTroopId ))
            {
                var troop = GameManager.instance.gameConfig.getTroopTemplate( transportTroopId , true );
                if (troop != null)
                {
                    // The label key is built from the troop type, e.g. a carried troop of type
                    // "archer" yields "TransportedTroop_Qty_archer", so each carried type needs
                    // its own localisation entry.
                    result.Add( EntityInfoItem.Create( "TransportedTroop_Qty_" + troop.type , transportTroopQty ) );
                }
            }
        }
        else if (troopTemplate == null || troopTemplate.isSpell == 0) // if not a spell
        {
            // Spells skip health entirely, and a zero HP also produces no row.
            if (parameters.HP != 0f)
            {
                ClanPerkType activeClanPerk = ClanPerkType.CLAN_PERK_BUILDING_HEALTH_BOOST;
                // Troops use the general health perk while anything that is not a troop
                // (buildings) uses the self-only variant, so the perk bonus shown matches who
                // receives it.
                if (troopTemplate == null)
                {
                    activeClanPerk = ClanPerkType.CLAN_PERK_BUILDING_HEALTH_BOOST_SELFONLY;
                }

                result.Add(
                        EntityInfoItem.Create( "Info_Health", parameters.HP )
                                .ForcedDiff()
                                .SetPriority( -10 )
                                .SetIcon( "Panda Atlas V00.Icon_UpgradeHealth" )
                                .SetClanPerk( activeClanPerk ) );
            }
        }

        // Earthquake and firedemon types never show DPS; they show wall damage and per-attack
        // damage rows from GenerateTroopInfo instead.
        if (ShouldShowDPS(template))
        {
            float dps = parameters.GetDPS();

            if (dps > 0f)
            {
                ClanPerkType activeClanPerk = ClanPerkType.CLAN_PERK_BUILDING_DAMAGE_BOOST;
                if (troopTemplate == null)
                {
                    activeClanPerk = ClanPerkType.CLAN_PERK_BUILDING_DAMAGE_BOOST_SELFONLY;
                }

                // The label switches to area damage when the parameters have any splash; the
                // radius row below is gated on the template's splash but shows the parameters'
                // value.
                string dmgText = parameters.splashDamageTiles > 0f ? "areaDamage" : "Info_DPS";
                result.Add( EntityInfoItem.Create( dmgText, dps )
                                .SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" )
                                .SetClanPerk( activeClanPerk )
                                .SetPriority( 1 ) );

                if (template.splashDamageTiles != 0f)
                {
                    result.Add( EntityInfoItem.Create( "Info_SplashRadius", parameters.splashDamageTiles )
                        .SetIcon( "Panda Atlas V00._IconSplash" ) );
                }
            }
        }
        // Only ranges of at least 1.5 tiles are shown, so melee-range entities get no range row;
        // the value shown comes from the parameters, not the template.
        if (template != null && template.attackRangeTiles >= 1.5f)
        {
            result.Add( EntityInfoItem.Create( "Info_Range", parameters.attackRangeTiles )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" ) );
        }

        // Transported-troop and transported-spell summaries are mutually exclusive: the first
        // accepts only non-spell troops and the second only spells or fake spells.
        if (template != null && ShouldShowTransportedTroopInfo( template , parameters ))
        {
            EntityParameters troopInfoParameters = GetTransportedTroopProperties( parameters );
            if (troopInfoParameters != null)
            {
                EntityInfoItem i = EntityInfoItem.Create( "Info_Troops_DPS",
                        troopInfoParameters.GetDPS() )
                    .SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" );
                result.Add( i );
                i = EntityInfoItem.Create( "Info_Troops_Health", troopInfoParameters.HP )
                    .SetIcon( "Panda Atlas V00.Icon_UpgradeHealth" );
                result.Add( i );

                if (template.HasTag( EntityTemplateTags.showTransportedTroopExtraElementalInfo ))
                {
                    // The carried troop's elemental bonuses are added here only when the parent is
                    // tagged for it; the parent's own elemental bonuses are added separately
                    // further down.
                    AddExtraElementalDamageInfo( troopInfoParameters , result );
                }
                
                // Passive-buff and explosive-death rows need troop-specific fields, so they are
                // skipped when the resolved parameters are not TroopEntityParameters.
                TroopEntityParameters troopParameters = troopInfoParameters as TroopEntityParameters;
                if (troopParameters != null)
                {
                    if (template.HasTag( EntityTemplateTags.showTransportedTroopPassiveBuffInfo ) && !string.IsNullOrEmpty( troopParameters.passiveBuffId ))
                    {
                        // Cooldown and duration keys are suffixed with the parent's type, not the
                        // carried troop's type, so the localisation entry belongs to the carrier.
                        result.Add( EntityInfoItem.Create( "Info_PassiveBuff_Cooldown_" + template.type , troopParameters.passiveBuffCooldown ).SetAsTimeValue() );
                        result.Add( EntityInfoItem.Create( "Info_PassiveBuff_Duration_" + template.type , troopParameters.passiveBuffTime ).SetAsTimeValue() );
                    }
                    
                    if (template.HasTag( EntityTemplateTags.showTransportedTroopExplosiveDeathInfo ))
                    {
                        ExplosiveDyingEntityComponent.ExplosiveDeathSettings settings = null;
                        // An empty properties string leaves settings null and no explosive-death
                        // row is added.
                        if (!string.IsNullOrEmpty(troopParameters.explosiveDeathProperties))
                        {
                            settings = ExplosiveDyingEntityComponent
                                .ExplosiveDeathSettings.CreateFromCommaColonSeperatedString( troopParameters.explosiveDeathProperties );
                        }

                        if (settings != null)
                        {
                            result.Add( EntityInfoItem.Create( "Info_Explosive_Death_Damage_" + template.type , settings.damage ) );
                            // The buff duration row appears only when the explosion also applies a
                            // named buff.
                            if (!string.IsNullOrEmpty( settings.buff ))
                            {
                                result.Add( EntityInfoItem.Create( "Info_Explosive_Death_buffTime_" + template.type , settings.buffTime ).SetAsTimeValue() );
                            }
                        }
                    }
                }
            }
        }
        else if (template != null && ShouldShowTransportedSpellInfo( template , parameters ))
        {
            EntityParameters troopInfoParameters = GetTransportedTroopProperties( parameters );
            if (troopInfoParameters != null)
            {
               // For carried spells only the spell's localised name is shown, no numeric stats.
               result.Add( EntityInfoItem.CreateString( "Info_Enchantment_Contained", Lang.GetString( troopInfoParameters.template.nameKey , null , true ) ) );
            }
        }

        if (parameters.variation != null)
        {
            result.Add( EntityInfoItem.CreateString( "Info_Variation", Lang.GetString( parameters.variation.name, null, true ) ) );
        }

        // Adds the entity's own elemental bonus rows, independent of any transported troop.
        AddExtraElementalDamageInfo( parameters , result );

        // Resistances are stored as fractions and shown as percentages, e.g. 0.3 becomes a 30 row
        // formatted with the percent pattern.
        if (template.HasTag( EntityTemplateTags.showDamageResistanceInfo )
            && parameters.GetDamageResistances() != null
            && parameters.GetDamageResistances().Count > 0)
        {
            foreach (var stringAndFloat in parameters.GetDamageResistances())
            {
                result.Add(EntityInfoItem
                    .Create( "Info_DamageResistance_" + stringAndFloat.type, stringAndFloat.value*100f )
                    .SetValueLocal( "Info_Value_Percent" ));
            }
        }

        if (parameters.secondaryDamage != 0f)
        {
            // The label depends on the template's secondary splash while the radius row depends on
            // the parameters' value.
            string secondaryDamageText = template.secondarySplashTiles > 0f ? "Info_ExtraAreaDamage" : "Info_ExtraDamage";

            result.Add( EntityInfoItem.Create( secondaryDamageText, parameters.secondaryDamage )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" ) );
            if (parameters.secondarySplashTiles > 0f)
            {
                result.Add( EntityInfoItem.Create( "Info_ExtraSplashRadius", parameters.secondarySplashTiles )
                    .SetIcon( "Panda Atlas V00._IconSplash" ) );
            }
            // A chance of 1 or more means the extra damage always applies, so no chance row; e.g.
            // 0.25 is shown as 25 percent.
            if (parameters.secondaryChance < 1f)
            {
                result.Add( EntityInfoItem.Create( "Info_ExtraDamageChance", parameters.secondaryChance * 100f )
                    .SetValueLocal( "Info_Value_Percent" ) );
            }
        }

        // A buff row needs both a named buff and a positive chance; chances at or below
        // float.Epsilon are treated as never applying.
        if ( parameters.buffAppliedOnAttack != null &&
            parameters.buffAppliedOnAttack != string.Empty &&
            (parameters.buffApplyChance > float.Epsilon))
        {
            // A certain buff (chance exactly 1) omits the chance row; only partial chances are
            // shown, e.g. 0.4 as 40.
            if (parameters.buffApplyChance != 1f)
            {
                result.Add( EntityInfoItem.Create( "Info_BuffChance", parameters.buffApplyChance * 100f )
                    .SetPriority( 12 )
                    .SetValueLocal( "Info_Value_Percent" ) );
            }

            if (parameters.buffApplyTime != 0f)
            {
                result.Add( EntityInfoItem.Create( "Info_BuffTime", parameters.buffApplyTime )
                    .SetPriority( 10 )
                    .SetAsTimeValue() );
            }
        }

        // Buff frequency compares this variation's effective buff gap with the level-1 variation
        // of the same type, and level-1 variations always show 100. Example: level-1 cooldown 10
        // and duration 2 give a gap of 8; current cooldown 8 and duration 2 give 6; (8-6)/8 =
        // 0.25, plus 1, times 100, floored, gives 125.
        if (parameters.variation != null 
            && !string.IsNullOrEmpty( parameters.variation.allyBuffType ))
        {
            float freq = 100;
            if (parameters.variation.level > 1)
            {
                // A throwaway troop parameters object is built only to carry the level-1 variation
                // into CalculateImaginaryBuffCooldown, which reads nothing but the variation.
                var templateVar = new TroopEntityParameters( parameters.template as TroopTemplate );
                templateVar.variation = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel( parameters.variation.type , 1 );
                float maxBuffCd = CalculateImaginaryBuffCooldown( templateVar );
                
                float currBuffCd = CalculateImaginaryBuffCooldown( parameters );
                freq = (float)(System.Math.Floor( ( (( maxBuffCd - currBuffCd) / maxBuffCd) + 1f) * 100f));
                
            }
            result.Add( EntityInfoItem.Create( "Info_BuffFrequency", freq )
                .SetPriority( 14 )
                .SetValueLocal( "Info_Value_Percent" ) );
        }

        // Seconds per attack is flagged as lower-is-better so a drop between levels reads as an
        // improvement; earthquake and firedemon types omit it.
        if (ShouldShowSecondsPerAttack( template ) && parameters.secondsPerAttack != 0f)
        {
            result.Add(
                EntityInfoItem.Create( "Info_SecondsPerAttack", parameters.secondsPerAttack ).SetLowerIsBetter() );
        }

        // Exactly one ricochet row is always added: 2 when the variation carries the ricochet tag,
        // 1 otherwise, so the row is present in every list and diffs between variations can show
        // the change.
        if (parameters.variation != null && parameters.variation.tags.Contains( EntityTemplateTags.showRicochetInfo.ToString() ))
        {
            result.Add( EntityInfoItem.Create( "Info_FakeRicochetInfo", 2f ) );
        }
        else
        {
            result.Add( EntityInfoItem.Create( "Info_FakeRicochetInfo", 1f ) );
        }

        return result;
    }

    /// <summary>
    /// Adds up to two rows per damage type in the dictionary, one for flat extra damage and one for
    /// splash; the absolute value test means negative bonuses are shown too. Null or empty
    /// dictionaries add nothing.
    /// </summary>
    private static void AddExtraElementalDamageInfo(EntityParameters parameters , List<EntityInfoItem> result)
    {
        if (parameters != null && parameters.ExtraElementalDamage != null && parameters.ExtraElementalDamage.Count > 0)
        {
            Dictionary<string, ExtraElementalDamageInfo>.ValueCollection values = parameters.ExtraElementalDamage.Values;
            foreach (ExtraElementalDamageInfo info in values)
            {

                if (Mathf.Abs(info.extraDamage) > 0f)
                {
                    result.Add(EntityInfoItem.Create("Info_ExtraElementalDamage_" + info.damageType, info.extraDamage)
                        .SetIcon("Panda Atlas V00.Icon_UpgradeDamage"));
                }
                if (Mathf.Abs( info.extraDamageSplash ) > 0f)
                {
                    result.Add(EntityInfoItem.Create("Info_ExtraElementalSplash_" + info.damageType , info.extraDamageSplash)
                        .SetIcon("Panda Atlas V00._IconSplash"));
                }
            }
        }
    }

    /// <summary>
    /// Returns cooldown minus duration, the gap during which the ally buff is not active; e.g.
    /// cooldown 10 and duration 2 give 8. Requires a non-null variation on the parameters.
    /// </summary>
    private static float CalculateImaginaryBuffCooldown(EntityParameters parameters)
    {
        float result = 0;
        float cooldown = parameters.variation.allyBuffCooldown;
        float duration = parameters.variation.allyBuffTime;
        result = cooldown - duration;
        return result;
    }

    /// <summary>
    /// Produces building-only rows from the BuildingTemplate; the boost flag changes storage and
    /// production, and each row is added only when its value is set or above its threshold.
    /// </summary>
    private static List<EntityInfoItem> GenerateBuildingInfo(EntityParameters parameters, bool boost)
    {
        List<EntityInfoItem> result = new List<EntityInfoItem>();
        BuildingTemplate template = parameters.template as BuildingTemplate;

        // A conversion row appears only when the conversion id resolves to a template and its
        // per-charge output is nonzero.
        if (template != null && !string.IsNullOrEmpty( template.conversionId ))
        {
            ConversionTemplate conversionTemplate = GameManager.instance.gameConfig.FindConversionTemplate( template.conversionId );
            if (conversionTemplate != null)
            {
                float valuePerCharge = CalculateConversionPerCharge( conversionTemplate );
                if (valuePerCharge != 0f)
                {
                    result.Add( EntityInfoItem.Create( "Info_Conversion", valuePerCharge ).SetIcon( "Panda Atlas V00.Icon_upgradeProduction" ) );
                }    
            }
            
        }

        // The bonus troop count row is added whenever an id is set, but the level row only when
        // the id resolves to a troop template.
        if (!string.IsNullOrEmpty( template.bonusTroopId ))
        {
            EntityInfoItem item = EntityInfoItem.Create( "Info_Bonus_Troop_Count", template.bonusTroopCount );
            result.Add( item );

            var troop = GameManager.instance.gameConfig.getTroopTemplate( template.bonusTroopId , true );
            if (troop != null)
            {
                item = EntityInfoItem.Create( "Info_Bonus_Troop_Level", troop.level );
                result.Add( item );
            }
        }

        // Storage is marked ForcedDiff, so a non-strict level comparison lists it even when the
        // value is unchanged.
        float storage = template.GetResourceStorageDisplay( boost );
        if (storage != 0f)
        {
            result.Add( EntityInfoItem.Create( "Info_Storage", storage )
                .ForcedDiff()
                .SetIcon( "Panda Atlas V00.Icon_upgradeStorage" ) );
        }

        float production = template.GetProductionPerHour( boost );
        if (production != 0f)
        {
            // Liquid production uses the gold perk and Solid the metal perk; any other resource
            // leaves the perk null, so no clan bonus is attached.
            ClanPerkType? activeClanPerk = null;
            ResourceTypes productionResource = ResourceTypesUtil.ResourceFromString( template.productionResource );
            if (productionResource == ResourceTypes.Liquid)
            {
                activeClanPerk = ClanPerkType.CLAN_PERK_BUILDING_GOLD_PRODUCTION_BOOST;
            }
            else if (productionResource == ResourceTypes.Solid)
            {
                activeClanPerk = ClanPerkType.CLAN_PERK_BUILDING_METAL_PRODUCTION_BOOST;
            }

            result.Add( EntityInfoItem.Create( "Info_Production", production )
                .SetIcon( "Panda Atlas V00.Icon_upgradeProduction" )
                .SetClanPerk( activeClanPerk ) );
        }

        if (template.donatedTroopCapacity != 0)
        {
            result.Add( EntityInfoItem.Create( "Info_DonationCapacity", template.donatedTroopCapacity )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeTroopDonated" ) );
        }

        if (template.campSpaceGiven != 0)
        {
            result.Add( EntityInfoItem.Create( "Info_TroopSpace", template.campSpaceGiven )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeTroopSpacel" ) );
        }

        if (template.spellSpaceGiven != 0)
        {
            result.Add( EntityInfoItem.Create( "Info_SpellSpace", template.spellSpaceGiven )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeScrollSpacel" ) );
        }

        // A queue of length 1 is the default and is not shown; only longer queues get a row.
        if (template.queueLength > 1)
        {
            result.Add( EntityInfoItem.Create( "Info_QueueLength", template.queueLength )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeQueuel" ) );
        }

        if (template.carpenterSlots > 0)
        {
            result.Add( EntityInfoItem.Create( "Info_CarpenterCount", template.carpenterSlots )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeCarpenters" ) );
        }

        // The row counts troops or spells this building can upgrade at its level; "temple" and
        // "smith" pick different icons and any other smith type gets no icon.
        if (!string.IsNullOrEmpty( template.smithType ))
        {
            EntityInfoItem item = EntityInfoItem.Create( "Info_UpgradeTroopOrSpell", GetTotalTroopUpgradeCounts( template ) );
            if (template.smithType == "temple")
            {
                item.SetIcon( "Panda Atlas V00.Icon_UpgradeScrollSpacel" );
            }
            else if (template.smithType == "smith")
            {
                item.SetIcon( "Panda Atlas V00.Icon_UpgradeTroopSpacel" );
            }
            result.Add( item );
        }

        // The count row is the number of ids in the spawned-troop list, duplicates included, and
        // the damage row sums each spawned troop's damage per hit.
        string[] buffedTroopSpawns = GetBuffApplyiedTroopSpawns( template );
        if (buffedTroopSpawns.Length > 0)
        {
            result.Add( EntityInfoItem.Create("Info_TroopSpawnCount" , buffedTroopSpawns.Length ).SetIcon( "Panda Atlas V00.Icon_UpgradeTroopSpacel" ) );
            float dph = GetTotalDpHOfTroops( buffedTroopSpawns );
            result.Add(EntityInfoItem.Create("Info_TroopSpawnDpH" , dph ).SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" ));
        }
        Cost refillCost = template.refillTrapCost;
        // A refill row appears only for a cost with a positive amount, using that cost's resource
        // icon.
        if (refillCost != null && refillCost.amount > 0)
        {
            result.Add( EntityInfoItem.Create( "Info_refillCost", refillCost.amount )
                .SetResourceIcon( refillCost.resource ) );
        }

        if (template.HasTag( EntityTemplateTags.kamiTree ))
        {
            result.Add( EntityInfoItem.Create( "Info_SkillPoints", template.maxSkillPoints )
                .SetIcon( "Panda Atlas V00.Icon_SkillPoint" ) );
        }

        if (template.bonusWarPoints > 0)
        {
            result.Add( EntityInfoItem.Create( "Info_BonusWarPoints", template.bonusWarPoints )
                .SetIcon( "Panda Atlas V00.Icon_WarPoint" ) );
        }

        // Multipliers above 1 are shown as a bonus percentage, e.g. 1.25 becomes 25 and the text
        // "+25%". The numeric Value is set as well so diffs compare the number rather than the
        // formatted text.
        if (template.skillXpMultiplier > 1f)
        {
            float multiplierAmount = (template.skillXpMultiplier - 1f) * 100;
            string multiplierPrefix = "+" + multiplierAmount + "%"; // The percentage sign is not culture-neutral
            EntityInfoItem item = EntityInfoItem.CreateString( "Info_SkillXpMultiplier" , multiplierPrefix );
            item.Value = multiplierAmount;
            result.Add( item );
        }
        return result;
    }

    /// <summary>
    /// Per-charge value is taken directly from the conversion's output amount.
    /// </summary>
    private static float CalculateConversionPerCharge (ConversionTemplate conversionTemplate)
    {
        return conversionTemplate.outputResourceAmount;
    }

    /// <summary>
    /// Produces troop and spell rows from TroopEntityParameters and their TroopTemplate; parameters
    /// and their template are dereferenced without null checks.
    /// </summary>
    private static List<EntityInfoItem> GenerateTroopInfo( TroopEntityParameters parameters )
    {
        List<EntityInfoItem> result = new List<EntityInfoItem>();

        TroopTemplate troopTemplate = parameters.template as TroopTemplate;
        if (ShouldShowWallDamageInfo( troopTemplate ))
        {
            // Wall damage scales the per-hit damage by the preferred-target multiplier and counts
            // every effect repetition on top of the first hit. Example: 100 damage with multiplier
            // 2 gives 200, and 3 repetitions give 200 + 600 = 800.
            float damage = parameters.damagePerHit * parameters.template.prefTargetDmgMult;
            float damageEffectsIncluded = damage + (damage * troopTemplate.spellEffectRepetitions);
            result.Add( EntityInfoItem.Create( "Info_WallDamage", damageEffectsIncluded )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" ) );
        }

        // Only the firedemon type shows damage per attack, carrying the building damage perk.
        if (ShouldShowDamagePerAttack( troopTemplate ))
        {
            result.Add( EntityInfoItem.Create( "Info_DamagePerAttack", parameters.damagePerHit )
                .SetIcon( "Panda Atlas V00.Icon_UpgradeDamage" )
                .SetClanPerk( ClanPerkType.CLAN_PERK_BUILDING_DAMAGE_BOOST ) );
        }

        // Cost, train time and space rows are flagged not valid for heroes.
        if (troopTemplate.purchaseCost != null) // only troops have purchase cost
        {
            result.Add( EntityInfoItem.Create( "Info_Cost", troopTemplate.purchaseCost.amount )
                .SetResourceIcon( troopTemplate.purchaseCost.resource )
                .SetValidForHero( false ) );
        }

        // "Any" means no preference and is hidden; other values are localised through a key
        // prefixed with "Info_Target_Pref_".
        if (!string.IsNullOrEmpty( troopTemplate.targetPref ) && troopTemplate.targetPref != "Any")
        {
            result.Add( EntityInfoItem.CreateString( "Info_FavouriteTarget", Lang.GetString( "Info_Target_Pref_" + troopTemplate.targetPref, null, true ) ) );
        }

        if (!string.IsNullOrEmpty( troopTemplate.damageType ))
        {
            result.Add( EntityInfoItem.CreateString( "Info_DamageType", Lang.GetString( "Info_DamageType_" + troopTemplate.damageType, null, true ) ) );
        }

        if (Math.Abs( troopTemplate.trainingTimeSec ) > 0)
        {
            result.Add( EntityInfoItem.Create( "Info_TrainTime", troopTemplate.trainingTimeSec )
                .SetAsTimeValue()
                .SetValidForHero( false ) );
        }

        if (Math.Abs( parameters.moveTilePerSec ) > 0f)
        {
            result.Add( EntityInfoItem.Create( "Info_Speed", parameters.moveTilePerSec ) );
        }

        if (Math.Abs( troopTemplate.spaceUsed ) > 0)
        {
            result.Add( EntityInfoItem.Create( "Info_SpaceUsed", troopTemplate.spaceUsed ).SetValidForHero( false ) );
        }

        TroopEntityParameters troopParameters = parameters;

        // Healing rows come from the ally buff: HealthOnApply turns the buff's health value into a
        // per-second figure, and the range row is shown only alongside a positive heal.
        if (!string.IsNullOrEmpty( troopParameters.allyBuffType ))
        {
            BuffTemplate buff = GameManager.instance.gameConfig.GetBuffTemplate( troopParameters.allyBuffType );

            if (buff != null)
            {
                float healPerSec = troopParameters.HealthOnApply( buff.healthOnApply );
                if (healPerSec > 0f)
                {
                    result.Add( EntityInfoItem.Create( "Info_Healing", healPerSec )
                        .SetIcon( "Panda Atlas V00.Icon_UpgradeHealth" ) );
                    result.Add( EntityInfoItem.Create( "Info_HealingRange", troopParameters.allyBuffRange ));
                }
                // A troops-commanded row appears only when the buff changes target preference and
                // the parameters allow a positive number of commanded troops.
                if (!string.IsNullOrEmpty( buff.newTargetPref ) && troopParameters.allyBuffCap > 0)
                {
                result.Add(EntityInfoItem.Create("TroopsCommanded", troopParameters.allyBuffCap));
                }
            }
        }

        if (!string.IsNullOrEmpty( troopTemplate.spellEffect ))
        {
            if (troopParameters.spellEffectDuration != 0f)
            {
                result.Add( EntityInfoItem.Create( "Info_EffectDuration", troopParameters.spellEffectDuration )
                    .SetAsTimeSecondsValue() );
            }

            // Earthquake repetitions are already folded into the wall damage row, so the separate
            // count is hidden for that type.
            if (troopTemplate.spellEffectRepetitions != 0 && ShouldShowSpellEffectRepetitions(troopTemplate))
            {
                result.Add( EntityInfoItem.Create( "Info_EffectCount", troopTemplate.spellEffectRepetitions ) );
            }
        }

        if (troopTemplate.negatedDamage > 0f)
        {
            result.Add( EntityInfoItem.Create( "Info_NegatedDamage", troopTemplate.negatedDamage ) );
        }

        if (parameters.resurrectTroopCap > 0)
        {
            result.Add( EntityInfoItem.Create( "Info_ResurrectTroopCap", parameters.resurrectTroopCap ).SetPriority( 20 ) );
        }

        if (parameters.resurrectTroopTileRange > 0f)
        {
            result.Add( EntityInfoItem.Create( "Info_ResurrectTroopRange", parameters.resurrectTroopTileRange ) );
        }

        // Resurrected troop stats are shown when either the template or the active variation
        // carries the show tag, and only if the resurrected troop resolves.
        if (!string.IsNullOrEmpty( parameters.resurrectTroopId ) && troopTemplate != null)
        {
            if (troopTemplate.HasTag( EntityTemplateTags.showResurrectedTroopInfo ) ||
                (parameters.variation != null && parameters.variation.tags.Contains(EntityTemplateTags.showResurrectedTroopInfo.ToString())))
            {
                EntityParameters resurrectedTroopInfoParameters = GetResurrectedTroopProperties(parameters);

                if (resurrectedTroopInfoParameters != null)
                {
                    EntityInfoItem i = EntityInfoItem.Create("Info_Resurrected_Troops_DPS", resurrectedTroopInfoParameters.GetDPS()).SetIcon("Panda Atlas V00.Icon_UpgradeDamage");
                    result.Add(i);

                    i = EntityInfoItem.Create("Info_Resurrected_Troops_Health", resurrectedTroopInfoParameters.HP).SetIcon("Panda Atlas V00.Icon_UpgradeHealth");
                    result.Add(i);
                }
            }
        }
        if (parameters.numberOfProjectiles > 0)
        {
            result.Add(EntityInfoItem.Create("Info_NumberOfProjectiles", parameters.numberOfProjectiles));
        }

        return result;
    }

    /// <summary>
    /// Returns the ids of troops spawned by the buff applied on attack, split on commas. Never
    /// returns null: with no buff, an unknown buff or no spawned troop it returns an empty array,
    /// so callers can check Length.
    /// </summary>
    public static string[] GetBuffApplyiedTroopSpawns( EntityTemplate template )
    {
        if (!string.IsNullOrEmpty( template.buffAppliedOnAttack ))
        {
            BuffTemplate buffTemplate = GameManager.instance.gameConfig.GetBuffTemplate( template.buffAppliedOnAttack );
            if (buffTemplate != null && !string.IsNullOrEmpty( buffTemplate.spawnedTroop ))
            {
                string[] templateUnitIDs = StringUtils.SplitByComma( buffTemplate.spawnedTroop );
                return templateUnitIDs;
            }
        }
        return new string[0];
    }

    /// <summary>
    /// Sums damage per hit over the given troop ids; an id listed twice is counted twice, and an
    /// empty array gives 0.
    /// </summary>
    public static float GetTotalDpHOfTroops( string[] troopIds )
    {
        float dph = 0.0f;
        for (int i = 0; i < troopIds.Length; ++i)
        {
            string id = troopIds[i];
            var troop = GameManager.instance.gameConfig.getTroopTemplate( id , true );
            dph += troop.damagePerHit;
        }
        return dph;
    }

    /// <summary>
    /// Counts troops visible in the shop that share the building's smith type and unlock at or
    /// below its level. Example: a level 3 smith with matching troops unlocking at 1, 2 and 4
    /// counts 2.
    /// </summary>
    public static int GetTotalTroopUpgradeCounts( BuildingTemplate template )
    {
        int upgradeCounts = 0;
        string smithType = template.smithType;
        int level = template.level;

        foreach (TroopTemplate i in GameManager.instance.gameConfig.troopConfig.Values)
        {
            if (i.hideInShop == 0 && i.smithType == smithType && i.smithLevelToUpgrade <= level)
            {
                upgradeCounts++;
            }
        }
        return upgradeCounts;
    }

    /// <summary>
    /// True only when the template is tagged or has any nonzero attack range, the parameters carry
    /// a troop id with a positive quantity, and that id resolves to a troop that is not a spell or
    /// fake spell.
    /// </summary>
    public static bool ShouldShowTransportedTroopInfo(EntityTemplate template, EntityParameters parameters)
    {
        bool result = false;
        if (template != null)
        {
            if (template.HasTag( EntityTemplateTags.showTransportedTroopInfo ) || !Mathf.Approximately( template.attackRangeTiles, 0f ))
            {
                if (ContainsTransportedTroops( parameters ))
                {
                    TroopTemplate transportedTroopTemplate = GameManager.instance.gameConfig.getTroopTemplate( parameters.TransportedTroopId, true );
                    result = transportedTroopTemplate != null && !TroopTemplate.IsSpellOrFakeSpell( transportedTroopTemplate );
                }
            }
        }
        return result;
    }

    /// <summary>
    /// The counterpart of ShouldShowTransportedTroopInfo: it needs the explicit tag and accepts
    /// only spells or fake spells, so the two never both return true for the same parameters.
    /// </summary>
    public static bool ShouldShowTransportedSpellInfo(EntityTemplate template,EntityParameters parameters)
    {
        bool result = false;
        if (template != null)
        {
            if (template.HasTag( EntityTemplateTags.showTransportedSpellInfo ))
            {
                if (ContainsTransportedTroops( parameters) )
                {
                    TroopTemplate transportedTroopTemplate = GameManager.instance.gameConfig.getTroopTemplate(parameters.TransportedTroopId, true);
                    result = transportedTroopTemplate != null && TroopTemplate.IsSpellOrFakeSpell(transportedTroopTemplate);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Both a non-empty id and a quantity above zero are needed; a quantity of 0 counts as carrying
    /// nothing.
    /// </summary>
    private static bool ContainsTransportedTroops(EntityParameters parameters)
    {
        return parameters != null &&
                !string.IsNullOrEmpty( parameters.TransportedTroopId ) &&
                parameters.TransportedTroopQuantity > 0;
    }

    /// <summary>
    /// Pairs each higher-level row with the lower-level row of the same name. Rows with diff
    /// disabled are skipped, rows present only in the lower list are ignored, and rows new in the
    /// higher list get a pair with a null Lower.
    /// </summary>
    public static List<EntityInfoPair> GetDiffs( List<EntityInfoItem> lowerLvlList, List<EntityInfoItem> higherLvlList, bool strictlyEqual = false )
    {
        List<EntityInfoPair> result = new List<EntityInfoPair>();
        foreach (EntityInfoItem higherLvlItem in higherLvlList)
        {
            if (higherLvlItem.DiffMode != EntityInfoDiffMode.Disabled)
            {
                EntityInfoPair? currentDiff = null;
                string name = higherLvlItem.Name;
                EntityInfoItem lowerLvlItem = lowerLvlList.Find( i => i.Name == name );
                if (lowerLvlItem != null)
                {
                    // Forced rows are reported even when equal unless strictlyEqual is set;
                    // otherwise a pair is made only when the two rows differ by Equals.
                    if ((!strictlyEqual && higherLvlItem.DiffMode == EntityInfoDiffMode.Forced) ||
                        !lowerLvlItem.Equals( higherLvlItem ))
                    {
                        currentDiff = new EntityInfoPair( lowerLvlItem , higherLvlItem );
                    }
                }
                else
                {
                    currentDiff = new EntityInfoPair( lowerLvlItem , higherLvlItem );
                }

                if (currentDiff.HasValue)
                {
                    result.Add( currentDiff.Value );
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the first row with that exact name, or null if none matches.
    /// </summary>
    public static EntityInfoItem Find(List<EntityInfoItem> list , string name)
    {
        return list.Find( i => i.Name == name );
    }

    /// <summary>
    /// Builds a current/next/max range for the highest-priority stat that changes across variation
    /// levels. currentVariation is one level below the target and stays null at level 1.
    /// </summary>
    public static EntityInfoDiffRange GetVarentUpgradeDiff(List<EntityVariationTemplateWrapper> allVariations, EntityTemplate template, EntityVariationTemplateWrapper targetVariation)
    {
        EntityVariationTemplateWrapper currentVariation = targetVariation.level > 1
                                                                 ? GameConfig.FindVariationByTypeAndLevel( allVariations, targetVariation.type, targetVariation.level - 1, false )
                                                                 : null;

        EntityVariationTemplateWrapper maxVariation = GameConfig.FindMaxVariation( allVariations, targetVariation );
        EntityInfoDiffRange result = new EntityInfoDiffRange();

        var priorityList = new List<EntityInfoPair>();
        // When the target is already the maximum, the stat is taken from the step
        // previous-to-target, and Lower is overwritten with Higher so Next and Max both show the
        // target's value. EntityInfoPair is a value type, so the copy is modified and written back
        // into the list.
        if (targetVariation == maxVariation && currentVariation != null)
        {
            priorityList = FindPrioritizedVariationDiffs( template, currentVariation, targetVariation );
            if (priorityList.Count > 0)
            {
                var priorityItem = priorityList[0];
                priorityItem.Lower = priorityItem.Higher;
                priorityList[0] = priorityItem;
            }
        }
        else if (targetVariation != maxVariation)
        {

            // Below the maximum, the diff is taken between the target and the maximum variation; a
            // level-1 maximum target matches neither branch and leaves the result empty.
            priorityList = FindPrioritizedVariationDiffs(template, targetVariation, maxVariation);
        }

        if (priorityList.Count > 0)
        {
            var priorityItem = priorityList[0];

            if (currentVariation != null)
            {
                // Current is looked up by name in a fresh list generated for the previous-level
                // variation, so it stays null when that list has no row of that name.
                List<EntityInfoItem> tainingVariationInfo = GenerateInfo( EntityParameters.Create( template, OwnerType.Owner_Defence, currentVariation ), false );
                result.Current = Find(tainingVariationInfo, priorityItem.Higher.Name);
            }

            result.Next = priorityItem.Lower;
            result.Max = priorityItem.Higher;
        }
        return result;
    }

    private static List<EntityInfoPair> FindPrioritizedVariationDiffs(EntityTemplate template,EntityVariationTemplateWrapper lower, EntityVariationTemplateWrapper higher)
    {
        // One parameters object is reused: the lower list must be generated before its variation
        // is swapped to the higher one. The strict diff means ForcedDiff rows appear only when
        // their values actually change.
        EntityParameters trainingVariationparameters = EntityParameters.Create(template, OwnerType.Owner_Defence, null);
        trainingVariationparameters.variation = lower;
        List<EntityInfoItem> tainingVariationInfo = GenerateInfo( trainingVariationparameters, false);

        trainingVariationparameters.variation = higher;
        List<EntityInfoItem> maxVariationInfo = GenerateInfo(trainingVariationparameters, false);

        List<EntityInfoPair> diffs = GetDiffs(tainingVariationInfo, maxVariationInfo, true);

        // Sorts pairs by the higher row's priority, highest first, so element 0 is the most
        // prominent change.
        diffs.Sort((a, b) => a.Higher != null && b.Higher != null ? b.Higher.Priority - a.Higher.Priority : -1 );
        return diffs;
    }

    private static bool ShouldShowDamagePerAttack(EntityTemplate template)
    {
        bool result = false;
        if( template != null )
        {
            result = template.type == FIREDEMON_TYPE;
        }
        return result;
    }

    /// <summary>
    /// Earthquake and firedemon are excluded here, matching the wall-damage and damage-per-attack
    /// rows that replace DPS for them.
    /// </summary>
    private static bool ShouldShowDPS(EntityTemplate template)
    {
        return template != null && template.type != EARTHQUAKE_TYPE && template.type != FIREDEMON_TYPE;
    }

    private static bool ShouldShowSecondsPerAttack(EntityTemplate template)
    {
        return template != null && template.type != EARTHQUAKE_TYPE && template.type != FIREDEMON_TYPE;
    }

    /// <summary>
    /// Unlike the other checks this dereferences the template, so it requires a non-null template.
    /// </summary>
    private static bool ShouldShowWallDamageInfo(EntityTemplate template)
    {
        return template.type == EARTHQUAKE_TYPE;
    }

    private static bool ShouldShowSpellEffectRepetitions(EntityTemplate template)
    {
        return template.type != EARTHQUAKE_TYPE;
    }

    /// <summary>
    /// Diffs a building's normal stats against its boosted stats. The second GenerateInfo call runs
    /// after SetBoost(true) on the same parameters and with boost=true, and the top-priority
    /// changed row becomes Current (normal) and both Next and Max (boosted). The boost argument
    /// itself is not read.
    /// </summary>
    public static EntityInfoDiffRange GetBoostDiff(EntityTemplate template, BuildingBoostTemplate boost)
    {
        EntityInfoDiffRange result = new EntityInfoDiffRange();

        var normalInfoParams = EntityParameters.Create(template, OwnerType.Owner_Defence, null);
        List<EntityInfoItem> normalInfo = GenerateInfo(normalInfoParams);
        normalInfoParams.SetBoost(true);
        List<EntityInfoItem> boostInfo = GenerateInfo(normalInfoParams, true);
        List<EntityInfoPair> diffs = GetDiffs(normalInfo, boostInfo, true);
        diffs.Sort((a, b) => a.Higher != null && b.Higher != null ? b.Higher.Priority - a.Higher.Priority : -1);

        if (diffs.Count > 0)
        {
            var priorityItem = diffs[0];
            result.Current = priorityItem.Lower;
            result.Next = result.Max = priorityItem.Higher;
        }
        return result;
    }
}
