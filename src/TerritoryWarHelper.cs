/*
 * Static helpers for territory wars. They find rivals and weapon templates in the game config and
 * filter a node's weapons by visibility. They read and deduct war chest resources on the current
 * war's rival records, settle flag colour clashes between rivals, and gate war chest features by
 * config flags. They also build analytics parameter dictionaries. Most methods read the global
 * GameManager.instance profile and config, so results follow the current state. ProcessClanFlags
 * changes the rivals' flag settings in place before it returns copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.torvinex.panda.proto;
using UnityEngine;

public class TerritoryWarHelper
{
    /// <summary>
    /// Groups of colours that count as too alike. A colour is rejected if any group containing it
    /// already has a used member. Colours can sit in several groups: salmon is tied to both red and
    /// orange, and indigo to both violet and black.
    /// </summary>
    private static List<List<string>> similarColours = new List<List<string>>()
    {
        new List<string>() { "lightblue", "darkblue", "turquoise" },
        new List<string>() { "salmon", "red" },
        new List<string>() { "orange", "salmon" },
        new List<string>() { "indigo", "violet" },
        new List<string>() { "indigo", "black" },
        new List<string>() { "lightbrown", "darkbrown" }
    };

    /// <summary>
    /// When a rival's colour clashes, these are tried in this order, and the first valid one is
    /// used.
    /// </summary>
    private static List<string> alternativeColours = new List<string>() { "green", "red", "darkblue", "gold" };
    /// <summary>
    /// Used for the icon when a new flag colour would equal the icon colour.
    /// </summary>
    private static string fallbackIconColor = "white";

    /// <summary>
    /// Scans every rival, so if two share an id the last one is returned. Returns null when the
    /// war, its rival list or a match is missing.
    /// </summary>
    public static ClanWarRivalTO GetClanFromWarAndClanId(ClanWar war, string clanId)
    {
        ClanWarRivalTO retval = null;
        if (war != null && war.Rivals != null)
        {
            foreach (ClanWarRivalTO clan in war.Rivals)
            {
                if (clan.clanId == clanId)
                {
                    retval = clan;
                }
            }
        }
        return retval;
    }

    /// <summary>
    /// Finds the next weapon of this type the clan can place: the usage value from its placed
    /// weapons picks the template with that usageNumber.
    /// </summary>
    public static WarWeaponTemplate GetWeaponAvailableToAlliance(ClanWarRivalTO clan, string weaponType)
    {
        WarWeaponTemplate retval = null;
        if (clan != null)
        {
            int usage = GetNumTimesWeaponTypeUsedByClan(clan, weaponType);
            retval = FindWarWeaponWithTypeAndUsage(weaponType, usage);
        }

        return retval;
    }

    /// <summary>
    /// The first template of the type is kept as a fallback, and a later exact usage match replaces
    /// it. Example: templates with usage 0, 1 and 2 and a usage of 5 give the usage-0 template.
    /// Returns null only if no template has the type.
    /// </summary>
    public static WarWeaponTemplate FindWarWeaponWithTypeAndUsage(string weaponType, int usage)
    {
        WarWeaponTemplate retval = null;
        List<WarWeaponTemplate> warWeapons = GameManager.instance.gameConfig.warWeapons;
        foreach (WarWeaponTemplate weapon in warWeapons)
        {
            if (weapon.weaponType == weaponType)
            {
                if (weapon.usageNumber == usage || retval == null)
                {
                    retval = weapon;
                }
            }
        }

        return retval;
    }

    public static WarWeaponTemplate FindWarWeaponById(string weaponId)
    {
        List<WarWeaponTemplate> warWeapons = GameManager.instance.gameConfig.warWeapons;
        foreach (WarWeaponTemplate weapon in warWeapons)
        {
            if (weapon.id == weaponId)
            {
                return weapon;
            }
        }

        return null;
    }

    /// <summary>
    /// Not a plain count. It returns usageNumber + 1 of the last matching weapon in placedWeapons
    /// order, or 0 if there is none. Example: placed usages 0 then 1 give 2. Placed weapons with
    /// unknown ids are ignored.
    /// </summary>
    public static int GetNumTimesWeaponTypeUsedByClan(ClanWarRivalTO clan, string weaponType)
    {
        int retval = 0;
        if (clan != null && clan.placedWeapons != null)
        {
            foreach (ActiveWarWeaponTO weaponTo in clan.placedWeapons)
            {
                WarWeaponTemplate wt = FindWarWeaponById(weaponTo.weaponId);
                if (wt != null)
                {
                    if (wt.weaponType == weaponType)
                    {
                        retval = wt.usageNumber + 1;
                    }
                }
            }
        }

        return retval;
    }

    public static string GetLocalisedWeaponName(WarWeaponTemplate template)
    {
        if (template != null)
        {
            return Lang.GetString(template.nameKey);
        }
        return string.Empty;
    }

    public static string GetUiSpriteForWeapon(WarWeaponTemplate template)
    {
        if (template != null)
        {
            return template.uiSprite;
        }
        return null;
    }

    /// <summary>
    /// Weapons whose template is hiddenToOthers are kept only when the owner clan matches. A null
    /// clan is compared as an empty id. Weapons with no template are dropped.
    /// </summary>
    public static List<ActiveWarWeaponTO> GetWeaponsOnNodeVisibleToClan(ClanWar war, TerritoryNode node, Clan clan)
    {
        List<ActiveWarWeaponTO> retval = new List<ActiveWarWeaponTO>();
        string clanId = string.Empty;
        if (clan != null)
        {
            clanId = clan.clanId;
        }

        if (node != null && node.Template != null)
        {
            List<ActiveWarWeaponTO> weapons = GetAllWeaponsOnNode(node, war);
            foreach (ActiveWarWeaponTO weaponTo in weapons)
            {
                WarWeaponTemplate wt = FindWarWeaponById(weaponTo.weaponId);
                if (wt != null)
                {
                    if (!wt.hiddenToOthers || weaponTo.ownerClanId == clanId)
                    {
                        retval.Add(weaponTo);
                    }
                }
            }
        }

        return retval;
    }

    /// <summary>
    /// Matches the war's weapons by the node template's id. The list is empty if the node, its
    /// template or the war is missing.
    /// </summary>
    public static List<ActiveWarWeaponTO> GetAllWeaponsOnNode(TerritoryNode node, ClanWar war)
    {
        List<ActiveWarWeaponTO> retval = new List<ActiveWarWeaponTO>();

        if (node != null && node.Template != null)
        {
            if (war != null)
            {
                List<ActiveWarWeaponTO> weapons = war.GetAllWeapons();
                foreach (ActiveWarWeaponTO weaponTo in weapons)
                {
                    if (weaponTo.nodeId == node.Template.id)
                    {
                        retval.Add(weaponTo);
                    }
                }
            }
        }

        return retval;
    }

    /// <summary>
    /// Reads the war-scoped chest on the clan's rival record, not the clan's own chest. The first
    /// resource entry of the type wins. Returns 0 when there is no war, the clan is not a rival,
    /// the record has no chest or the resource is absent.
    /// </summary>
    public static long GetWarchestAmountForClan(Clan clan, ResourceTypes resource)
    {
        ClanWar war = GameManager.instance.profile.GetClanWar();
        if (war != null)
        {
            foreach (ClanWarRivalTO to in war.Rivals)
            {
                if (to.clanId == clan.clanId)
                {
                    WarChestTO warChest = to.chestInWar;
                    if (warChest != null)
                    {
                        foreach (ResourceChestTO chest in warChest.resources)
                        {
                            if (chest.resourceType == ResourceTypesUtil.ToTransferObject(resource))
                            {
                                return chest.amount;
                            }
                        }
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Subtracts the cost in place on the local rival record, so later GetWarchestAmountForClan
    /// reads see the lower amount. Nothing happens for a null clan or null cost.
    /// </summary>
    public static void SpendWarchestAmountForClan(Clan clan, Cost cost)
    {
        ClanWar war = GameManager.instance.profile.GetClanWar();
        if (war != null && clan != null)
        {
            foreach (ClanWarRivalTO to in war.Rivals)
            {
                if (to.clanId == clan.clanId)
                {
                    WarChestTO warChest = to.chestInWar;
                    if (warChest != null)
                    {
                        foreach (ResourceChestTO chest in warChest.resources)
                        {
                            if (cost != null && chest.resourceType == ResourceTypesUtil.ToTransferObject(cost.resource))
                            {
                                chest.amount -= cost.amount;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Order matters. The player's colour is reserved first, so the player's flag never changes.
    /// Other rivals are handled in list order, so later rivals must avoid earlier ones. Example:
    /// player red and rival salmon (grouped with red) moves the rival to green. A next rival with
    /// orange stays orange, because salmon is no longer used.
    /// </summary>
    public static Dictionary<string, ClanFlagSettingTO> ProcessClanFlags(List<ClanWarRivalTO> rivals, string playerClanId)
    {
        Dictionary<string, ClanFlagSettingTO> retval = new Dictionary<string, ClanFlagSettingTO>();

        HashSet<string> used = new HashSet<string>();

        // add player's colour to used
        foreach (ClanWarRivalTO to in rivals)
        {
            // If the player's clan is not among the rivals, no colour is reserved here.
            if (to.clanId == playerClanId)
            {
                used.Add(to.clanFlagSetting.flagColor);
            }
        }
        // add and clear colours
        foreach (ClanWarRivalTO to in rivals)
        {
            if (to.clanId != playerClanId)
            {
                if (!IsColorValid(to.clanFlagSetting.flagColor, used))
                {
                    string alternative = FindAlternativeColor(used);
                    if (!string.IsNullOrEmpty(alternative))
                    {
                        ReplaceColor(to, alternative);
                    }
                }
                // The final colour is marked used even when no alternative was found and the clash
                // stays.
                used.Add(to.clanFlagSetting.flagColor);
            }
        }

        // propogate to alliances
        PropogateSettingsToAlliances(rivals);

        foreach (ClanWarRivalTO to in rivals)
        {
            // Copies are returned, so editing the dictionary leaves the rival records unchanged. A
            // repeated clan id keeps the last rival's settings.
            retval[to.clanId] = CloneSettings(to);
        }

        return retval;
    }

    /// <summary>
    /// Each rival that ClanHandler knows and that has ClanSettings gets a new FlagSettings built
    /// from its flag setting. Unknown clans are skipped.
    /// </summary>
    private static void PropogateSettingsToAlliances(List<ClanWarRivalTO> rivals)
    {
        foreach (ClanWarRivalTO to in rivals)
        {
            Clan clan = ClanHandler.GetInstance().FindClan(to.clanId);
            if (clan != null)
            {
                AllianceSettings settings = clan.ClanSettings;
                if (settings != null)
                {
                    settings.flagSetting = new FlagSettings(to.clanFlagSetting);
                }
            }
        }
    }

    /// <summary>
    /// Returns null when every alternative clashes with a used colour.
    /// </summary>
    private static string FindAlternativeColor(HashSet<string> used)
    {
        foreach (string alternative in alternativeColours)
        {
            if (IsColorValid(alternative, used))
            {
                return alternative;
            }
        }

        return null;
    }

    private static ClanFlagSettingTO CloneSettings(ClanWarRivalTO to)
    {
        return new ClanFlagSettingTO()
        {
            flagColor = to.clanFlagSetting.flagColor,
            flag = to.clanFlagSetting.flag,
            flagIcon = to.clanFlagSetting.flagIcon,
            flagIconColor = to.clanFlagSetting.flagIconColor
        };
    }

    /// <summary>
    /// The icon colour falls back to white if it would equal the new flag colour, so icon and flag
    /// never share a colour.
    /// </summary>
    private static ClanFlagSettingTO ReplaceColor(ClanWarRivalTO to, string color)
    {
        to.clanFlagSetting.flagColor = color;
        if (to.clanFlagSetting.flagIconColor == color)
        {
            to.clanFlagSetting.flagIconColor = fallbackIconColor;
        }

        return to.clanFlagSetting;
    }

    /// <summary>
    /// The colour itself being used is checked first. Colours in no group, such as green or gold,
    /// only need to be unused.
    /// </summary>
    private static bool IsColorValid(string color, HashSet<string> used)
    {
        if (used.Contains(color))
        {
            return false;
        }

        foreach (List<string> scheme in similarColours)
        {
            if (scheme.Contains(color))
            {
                foreach (string c in scheme)
                {
                    if (used.Contains(c))
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Keeps the config energy scales whose scaleType matches the war template. The list is empty
    /// for a null template.
    /// </summary>
    public static List<EnergyScaleTemplate> GetEnergyScalesForTemplate(TerritoryWarTemplate warTemplate)
    {
        List<EnergyScaleTemplate> retval = new List<EnergyScaleTemplate>();
        if (warTemplate != null)
        {
            foreach (EnergyScaleTemplate template in GameManager.instance.gameConfig.energyScales)
            {
                if (template.scaleType == warTemplate.energyScaleType)
                {
                    retval.Add(template);
                }
            }
        }

        return retval;
    }

    /// <summary>
    /// Needs the WarchestViewing flag. If WarchestRequiresWhitelist is on, the player's clan must
    /// also be whitelisted.
    /// </summary>
    public static bool IsWarChestViewingEnabled()
    {
        bool retval = true;

        bool requiresWhitelist = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.WarchestRequiresWhitelist);
        if (requiresWhitelist)
        {
            retval = GameManager.instance.gameConfig.IsMyClanWhitelistedForTw();
        }

        return retval && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.WarchestViewing);
    }

    /// <summary>
    /// Same whitelist gate as viewing, but it checks the WarchestDonating flag.
    /// </summary>
    public static bool IsWarChestDonatingEnabled()
    {
        bool retval = true;

        bool requiresWhitelist = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.WarchestRequiresWhitelist);
        if (requiresWhitelist)
        {
            retval = GameManager.instance.gameConfig.IsMyClanWhitelistedForTw();
        }

        return retval && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.WarchestDonating);
    }

    /// <summary>
    /// Rounds the scaled value down, e.g. 333 × 1.5 = 499.5 gives 499.
    /// </summary>
    public static int GetPointsRequired(TerritoryNodeTemplate template, TerritoryState state)
    {
        return Mathf.FloorToInt(template.pointsRequired * state.GetPointMultiplier());
    }

    /// <summary>
    /// All three widgets are cleared and hidden first, so a node with no visible weapon, or no war,
    /// shows nothing. Only the first visible weapon is shown. The container appears only if the
    /// owner's clan name resolves, and the localisation key is built from the weapon type.
    /// </summary>
    public static void FillInWeaponInfoForNode(GameObject weaponContainer, UILabel weaponLabel, UILabel clanLabel, TerritoryNode node)
    {
        if (weaponLabel)
        {
            weaponLabel.text = string.Empty;
        }

        if (clanLabel)
        {
            clanLabel.text = string.Empty;
        }

        if (weaponContainer)
        {
            weaponContainer.SetActive(false);
        }

        ClanWar war = GameManager.instance.profile.GetClanWar();
        if (war == null) return;
        Clan clan = GameManager.instance.profile.GetClan();

        List<ActiveWarWeaponTO> weapons = GetWeaponsOnNodeVisibleToClan(war, node, clan);
        if (weapons != null && weapons.Count > 0)
        {
            ActiveWarWeaponTO weapon = weapons[0];

            WarWeaponTemplate warWeapon = FindWarWeaponById(weapon.weaponId);
            if (warWeapon != null)
            {
                string weaponType = warWeapon.weaponType;
                string key = "weapon_" + weaponType + "_placed";
                string clanName = war.GetClanNameForId(weapon.ownerClanId);
                if (!string.IsNullOrEmpty(clanName))
                {
                    if (weaponContainer)
                    {
                        weaponContainer.SetActive(true);
                    }

                    if (clanLabel)
                    {
                        clanLabel.text = clanName;
                    }

                    if (weaponLabel)
                    {
                        weaponLabel.text = Lang.GetString(key, new Dictionary<string, string>() { { "clan", clanName } });
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds to existingParams when it is given (that same dictionary is changed and returned);
    /// otherwise a new one is made. Player and alliance values are added when they exist. Each flag
    /// argument opts in one more field.
    /// </summary>
    public static Dictionary<string, object> GetAnalyticParams(bool energy = false, string nodeId = null, bool nodeContested = false, bool warStartTime = false, bool clanNames = false, bool clanScores = false, bool endTime = false, Dictionary<string, object> existingParams = null)
    {
        Dictionary<string, object> retval = existingParams;
        if (retval == null)
        {
            retval = new Dictionary<string, object>();
        }

        UserProfile profile = GameManager.instance.profile;

        if (profile != null)
        {
            retval["player_honor"] = profile.honour;
        }

        Clan playerClan = profile != null ? profile.GetClan() : null;

        if (playerClan != null)
        {
            retval[Analytics.ALLIANCE_LEVEL_PARAM] = playerClan.Level;
        }

        if (playerClan != null)
        {
            retval["alliance_honor"] = playerClan.GetClanHonourPoints();
        }

        if (energy && profile != null)
        {
            retval[Analytics.ENERGY_PARAM] = profile.GetEnergyCountForCurrentWar();
        }

        if (profile != null)
        {
            retval["ige_gas_balance"] = profile.GetResource(ResourceTypes.Gas);
            retval["ige_gold_balance"] = profile.GetResource(ResourceTypes.Gold);
        }
        // War chest balances are added whatever the flags are.
        retval[Analytics.WARCHEST_SOLID_PARAM] = WarchestHelper.GetMyWarchest(ResourceTypes.Solid);
        retval[Analytics.WARCHEST_LIQUID_PARAM] = WarchestHelper.GetMyWarchest(ResourceTypes.Liquid);
        if (!string.IsNullOrEmpty(nodeId))
        {
            retval[Analytics.CONQUEST_NODE_PARAM] = nodeId;

            if (nodeContested)
            {
                TerritoryNode node = FindNode(nodeId);
                if (node != null)
                {
                    int highestClanPoints = node.GetHighestClanPoints();
                    int pointsRequired = node.GetPointsRequired();
                    // Uses the highest clan's share, with strict thresholds: 600 of 1000 (0.6)
                    // gives heavilySieging, and exactly 0.5 gives sieging. These cut points differ
                    // from the 0.5/0.8 ones the node symbol uses.
                    float progress = (float)highestClanPoints / (float)pointsRequired;
                    string progressString = "none";
                    if (progress > 0.75f)
                    {
                        progressString = "finalPush";
                    }
                    else if (progress > 0.5f)
                    {
                        progressString = "heavilySieging";
                    }
                    else if (progress > 0.25f)
                    {
                        progressString = "sieging";
                    }
                    retval[Analytics.CONQUEST_NODE_CONTESTED_PARAM] = progressString;
                }
            }
        }

        ClanWar war = profile != null ? profile.GetClanWar() : null;
        TerritoryState terrState = profile != null ? profile.TerritoryState : null;

        if (warStartTime && war != null)
        {
            retval[Analytics.CONQUEST_START_TIME] = war.StartTime;
        }

        if (endTime && war != null)
        {
            retval[Analytics.END_TIME] = war.EndTime;
        }

        if (clanNames || clanScores)
        {
            if (war != null)
            {
                // Both lists follow rival order and are comma separated: rivals A and B with 10
                // and 20 points give "A,B" and "10,20". Without a territory state the score list
                // stays empty.
                string codedList = string.Empty;
                string clanList = string.Empty;
                foreach (ClanWarRivalTO rival in war.Rivals)
                {
                    if (clanList.Length > 0)
                    {
                        clanList += ",";
                    }
                    if (codedList.Length > 0)
                    {
                        codedList += ",";
                    }
                    clanList += rival.clanId;
                    if (terrState != null)
                    {
                        codedList += terrState.CalculateTerritoryPointsForClanId(rival.clanId);
                    }
                }
                if (clanNames)
                {
                    retval[Analytics.CONQUEST_CLAN_IDS] = clanList;
                }
                if (clanScores)
                {
                    retval[Analytics.CONQUEST_CLAN_SCORES] = codedList;
                }
            }
        }

        return retval;
    }

    /// <summary>
    /// Returns null when the profile or its territory state is missing.
    /// </summary>
    private static TerritoryNode FindNode(string nodeId)
    {
        UserProfile profile = GameManager.instance.profile;
        if (profile != null)
        {
            TerritoryState state = profile.TerritoryState;
            if (state != null)
            {
                return state.GetNode(nodeId, true);
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first node, in rival then placed-weapon order, where the player's clan placed a
    /// weapon of this type and the node has no owner. Returns null otherwise.
    /// </summary>
    public static string GetNodeWherePlayerClanHasPlacedWeaponOfType(string weaponType)
    {
        UserProfile profile = GameManager.instance.profile;
        if (profile != null)
        {
            ClanWar war = profile.GetClanWar();
            string playerClanId = profile.GetClanId();
            if (war != null)
            {
                foreach (ClanWarRivalTO rival in war.Rivals)
                {
                    if (rival.clanId == playerClanId)
                    {
                        foreach (ActiveWarWeaponTO weapon in rival.placedWeapons)
                        {
                            WarWeaponTemplate weaponTemplate = FindWarWeaponById(weapon.weaponId);
                            if (weaponTemplate != null)
                            {
                                if (weaponTemplate.weaponType == weaponType)
                                {
                                    TerritoryNode node = FindNode(weapon.nodeId);
                                    if (node != null && string.IsNullOrEmpty(node.OwnerClanId))
                                    {
                                        // node has not been conquered
                                        return weapon.nodeId;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Looks up the flag colour name in config and parses its hex value. Falls back to white when
    /// there are no settings or no config colour.
    /// </summary>
    public static Color GetColorForClanId(string clanId, TerritoryState territoryState)
    {
        ClanFlagSettingTO settings = territoryState.GetFlagSettingsForClanId(clanId);
        if (settings != null)
        {
            ClanFlagColor fcolor = GameManager.instance.gameConfig.GetClanFlagColor(settings.flagColor);
            Color retval = fcolor != null ? StringUtils.GetColorFromHexString(fcolor.color) : Color.white;
            return retval;
        }
        return Color.white;
    }

    public static ClanFlagSettingTO GetFlagSettingsForClanId(string clanId)
    {
        UserProfile profile = GameManager.instance.profile;
        if (profile != null)
        {
            TerritoryState state = profile.TerritoryState;
            if (state != null)
            {
                return state.GetFlagSettingsForClanId(clanId);
            }
        }

        return null;
    }
    /// <summary>
    /// Fills the outs and returns true only if the war has a template id, its status is cooldown or
    /// war, and a global active template id is set. Otherwise the outs stay at MinValue or null.
    /// The cooldown comes from the globally active template, not the war's own id: 60 minutes plus
    /// an extra 30 gives war start plus 90 minutes.
    /// </summary>
    public static bool GetTerritoryWarStartAndNextDeclareTime(out DateTime warStart, out DateTime nextDeclareTime, out TerritoryWarTemplate territoryWarTemplate, float extraCooldownTime = 0)
    {
        bool retval = false;
        warStart = DateTime.MinValue;
        nextDeclareTime = DateTime.MinValue;
        territoryWarTemplate = null;

        ClanWar war = GameManager.instance.profile.GetClanWar();
        if (war != null)
        {
            if (!string.IsNullOrEmpty(war.TerritoryWarTemplateId))
            {
                if (war.Status == ClanWarStatusTO.ClanWarStatusCooldown || war.Status == ClanWarStatusTO.ClanWarStatusWarStatusWar)
                {
                    if (!string.IsNullOrEmpty(GameManager.instance.gameConfig.globalSettings.activeTerritoryWarTemplateId))
                    {
                        warStart = war.StartTime;
                        territoryWarTemplate = GameManager.instance.gameConfig.GetTerritoryWarTemplate(GameManager.instance.gameConfig.globalSettings.activeTerritoryWarTemplateId);
                        nextDeclareTime = warStart.AddMinutes(territoryWarTemplate.cooldownMinutes + extraCooldownTime);
                        retval = true;
                    }
                }
            }
        }

        return retval;
    }
}
