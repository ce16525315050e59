using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;


/// <summary>
/// Class holding the config file for siege.
/// 
/// the trooplists are split into automatic troops (that appear automatically) and manual troops (that need to be deployed by the player)
/// The expected string format is, example: 
///(trooplist1+trooplist2=weight;trooplist3+trooplist4=weight)
///The weight values gives a weighted probability for which troop set will appear.
///Each trooplist is a comma separated list of type:count entries.
///In each set the first trooplist holds the automatic troops and the second one the player controlled troops.
///if only 1 trooplist is given, those are the automatic troops.
/// </summary>
class SiegeTroopSet
{
    /// <summary>
    /// Sets that fail to parse keep weight 0 and are never picked, because a zero weight never
    /// raises the running total past the roll.
    /// </summary>
    int weight; //higher weight = higher chance of this set to be chosen if multiple sets exist
    Dictionary<TroopTemplate, int> deployTroops;
    Dictionary<TroopTemplate, int> playerTroops; //helper dictionary



    /// <summary>
    /// public constructor. Takes one part of the string in the format: trooplist+trooplist=weight (see above)
    /// </summary>
    /// <param name="troopString"></param>
    public SiegeTroopSet(string troopString, UserProfile profile)
    {
        deployTroops = new Dictionary<TroopTemplate, int>();
        playerTroops = new Dictionary<TroopTemplate, int>();
        // Input must already be free of spaces, newlines and parentheses (see ParseSiegeString).
        // More than one '=' is treated as malformed.
        string[] splitWeigth = troopString.Split('=');
        if (splitWeigth.Count() == 2)
        {
            // int.Parse throws on a non-numeric weight, and nothing in this class catches it.
            weight = int.Parse(splitWeigth[1]);
            if (splitWeigth[0].Contains("+"))
            {
                //we found 2 robot lists for this preset, first is the one deployed by the AI, the second one is the one the user controls (defense)
                string[] split = splitWeigth[0].Split('+');
                // Three or more lists joined by '+' are rejected as a whole. The set then keeps
                // its weight but has no troops.
                if (split.Count() == 2)
                {
                    // DEPLOY TROOP SETTINGS FOR NEMESIS FOR ATTACK
                    ParseTroops(split[0], deployTroops, profile);

                    // PLAYER TROOP SETTINGS FOR NEMESIS FOR DEFENSE
                    ParseTroops(split[1], playerTroops, profile);
                }
                else
                {
                    Logger.ErrorCh("world", ErrorCode.CMS_ERROR, $"Error parsing troop list {troopString} for siege mode ");
                }
            }
            else
            {
                ParseTroops(splitWeigth[0], deployTroops, profile);
            }
        }
        else
        {
            Logger.ErrorCh("world", ErrorCode.CMS_ERROR, $"Error parsing troop list {troopString} for siege mode ");
        }
    }

    /// <summary>
    /// Entries must be type:count. An entry without exactly one ':' is logged and skipped, and the
    /// rest of the list is still parsed.
    /// </summary>
    private void ParseTroops(string troopString, Dictionary<TroopTemplate, int> troopDict, UserProfile profile)
    {
        if (string.IsNullOrEmpty(troopString))
        {
            return;
        }
        string[] troops = troopString.Split(',');
        foreach (string troopTypeString in troops)
        {
            string[] troopTypeSplit = troopTypeString.Split(':');
            if (troopTypeSplit.Length == 2)
            {
                // we don't want to insert unlocked troops, otherwise they will show up
                // in siege and get deployed
                TroopTemplate troop = GameManager.instance.gameConfig.getTroopTemplate(troopTypeSplit[0], false);
                // The fallback resolves the type at level 1, then swaps in the level the profile
                // has upgraded to. If it cannot, the troop is left out.
                if (troop == null)
                {
                    try
                    {
                        // get the level 1 version and see what the user has unlocked (donation/promotion).
                        troop = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopTypeSplit[0], 1);
                        if (troop != null)
                        {
                            int higherLevel = profile.GetTroopTypeUpgradeLevel(troopTypeSplit[0]);
                            // A level of 0 or less means the player has no level of this type, so
                            // it is dropped.
                            if (higherLevel > 0)
                            {
                                troop = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopTypeSplit[0], higherLevel);
                                if (troop != null)
                                {
                                    RequirementResult requirementResult = RequirementChecker.HasUnlockedTroop(profile, troop);
                                    if (requirementResult.reason != null)
                                    {
                                        // Only these two reasons drop the troop. Any other failed
                                        // requirement still keeps it in the set.
                                        if (requirementResult.reason is NoUnlockTokenReason || requirementResult.reason is TooLowBlacksmithLevelReason)
                                        {
                                            // just excluding troops if the player has not unlocked them otherwise they show up as defense but are not deployable
                                            troop = null;
                                        }
                                    }
                                }
                                else
                                {
                                    Logger.ErrorCh("world", ErrorCode.CMS_ERROR, "Couldn't find troop template for " + troopTypeSplit[0] + " for siege mode ");
                                }
                            }
                            else
                            {
                                //The player doesn't have the troopType unlocked
                                troop = null;
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Only the lookup is guarded. A bad count further down still throws out of
                        // the constructor.
                        Logger.ErrorCh("world", ErrorCode.CMS_ERROR, $"Couldn't find troop template for {troopTypeSplit[0]} for siege mode: {e}");
                    }
                }
                if (troop != null)
                {
                    // A type listed twice overwrites the earlier count, so the last entry wins.
                    troopDict[troop] = int.Parse(troopTypeSplit[1]);
                }
            }
            else
            {
                Logger.ErrorCh("world", ErrorCode.CMS_ERROR, "Error parsing troop list " + troopString + " for siege mode ");
            }
        }
    }

    /// <summary>
    /// Return all defense troops that the player can select to defend with.
    /// </summary>
    /// <returns></returns>
    public Dictionary<TroopTemplate, int> GetUserTroops()
    {
        // This is the live dictionary, not a copy, so changes by callers alter this set.
        return playerTroops;
    }

    /// <summary>
    /// Return all attack troops that will show up automatically
    /// </summary>
    /// <returns></returns>
    public Dictionary<TroopTemplate, int> GetAutoTroops()
    {
        return deployTroops;
    }



    /// <summary>
    /// Parse the full class (See the comment above this)
    /// </summary>
    /// <param name="troopString"></param>
    /// <returns></returns>
    private static List<SiegeTroopSet> ParseSiegeString(string troopString, UserProfile profile)
    {
        List<SiegeTroopSet> list = new List<SiegeTroopSet>();
        // Null input gives an empty list, so the caller gets a null set.
        if (troopString != null)
        {
            // Every character is stripped before splitting, so "(a:1 + b:2=3)" becomes
            // "a:1+b:2=3". A trailing ';' yields an empty set that logs an error and gets weight
            // 0.
            string noSpaces = troopString.Replace(" ", string.Empty);
            noSpaces = noSpaces.Replace("\n", string.Empty);
            noSpaces = noSpaces.Replace("(", string.Empty);
            noSpaces = noSpaces.Replace(")", string.Empty);

            string[] splitTroopSets = noSpaces.Split(';');
            foreach (string troopSet in splitTroopSets)
            {
                SiegeTroopSet t = new SiegeTroopSet(troopSet, profile);
                list.Add(t);
            }
        }

        return list;
    }


    /// <summary>
    /// Picks a random siege wave out of the provided list and returns it, taking the weight into account
    /// </summary>
    /// <param name="troopString"></param>
    /// <returns></returns>
    public static SiegeTroopSet GetWeightedSiegeTroopSet(string troopString, UserProfile profile)
    {
        SiegeTroopSet geo = null;
        List<SiegeTroopSet> list = ParseSiegeString(troopString, profile);
        if (list.Count > 0)
        {
            int totalWeight = 0;
            foreach (SiegeTroopSet geoSet in list)
            {
                totalWeight += geoSet.weight;
            }
            // With weights 3 and 1 the total is 4. A roll below 3 picks the first set, and a roll
            // from 3 to below 4 picks the second.
            int randomRange = BattleRandomGenerator.GetInstance().Range(0, totalWeight);
            totalWeight = 0;
            foreach (SiegeTroopSet geoSet in list)
            {
                totalWeight += geoSet.weight;
                if (randomRange < totalWeight)
                {
                    geo = geoSet;
                    break;
                }
            }
        }
        // Null when the list is empty or no running total exceeds the roll, for example when all
        // weights are 0.
        return geo;
    }




}
