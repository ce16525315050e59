/*
 * Computes territory-war values from the game config's territory node list and the player's
 * profile. The helpers are static and keep no state, so each call reads the current config again.
 * Node lookups search the whole node list each time, and the map total combines the lookup by map
 * id with the lookup by node id.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class TerritoryConfigUtils {

    /// <summary>
    /// Sums territoryPoints over every node whose map id matches. Each node's points are taken from
    /// the first config entry with the same id. A map with no nodes gives an empty list, so the
    /// result is 0.
    /// </summary>
    public static int CalculateMaxTerritoryPointsForTerritoryId(string territoryWarTemplateId){

        int totalSum = 0;
        List<TerritoryNodeTemplate> nodes = FindAllNodesForMapId(territoryWarTemplateId);
        if(nodes != null){
            foreach(TerritoryNodeTemplate nodeTemplate in nodes){
                TerritoryNodeTemplate correctNode = FindNodeById(nodeTemplate.id);
                if(correctNode != null){
                    totalSum += correctNode.territoryPoints;
                }
            }
        }
        return totalSum;
    }

    /// <summary>
    /// Returns an empty string unless the profile is in an active war whose template and energy
    /// template can both be found; otherwise it returns the localized name of the war's energy.
    /// </summary>
    public static string GetEnergyNameForCurrentTerritoryWar(){
        string energyName = string.Empty;
        UserProfile profile = GameManager.instance.profile;
        if (profile != null && profile.TerritoryState != null && profile.IsInActiveTerritoryWar())
        {
            com.torvinex.panda.proto.TerritoryWarTemplate warTemplate = profile.TerritoryState.FindTerritoryWarTemplate();
            if(warTemplate != null){
                com.torvinex.panda.proto.EnergyTemplate energyTemplate = GameManager.instance.gameConfig.FindEnergyTemplate(warTemplate.energy);
                if(energyTemplate != null){
                    energyName = Lang.GetString(energyTemplate.nameKey);
                }
            }
        }
        return energyName;
    }

    public static List<TerritoryNodeTemplate> FindAllNodesForMapId(string mapId)
    {
        return GameManager.instance.gameConfig.territoryNodes.FindAll(t => t.territoryMapId == mapId);
    }

    public static TerritoryNodeTemplate FindNodeById(string nodeId)
    {
        return GameManager.instance.gameConfig.territoryNodes.Find(t => t.id == nodeId);
    }

    /// <summary>
    /// Missing components stay 0, so a position list [1.5, 2] gives (1.5, 2, 0) and an empty list
    /// gives the zero vector.
    /// </summary>
    public static Vector3 GetPosition(com.torvinex.panda.proto.TerritoryNodeTemplate template)
    {
        List<float> floats = template.position;
        
        int floatCount = floats.Count;
        var newVector = new Vector3();
        if (floatCount > 0)
        {
            newVector.x = floats[0];
            if (floatCount > 1)
            {
                newVector.y = floats[1];
                if (floatCount > 2)
                {
                    newVector.z = floats[2];
                }
            }
        }
        
        return newVector;
    }

    /// <summary>
    /// Points of 5 or more give TerritoryBase3 and 3 or 4 give TerritoryBase2. Anything lower, or a
    /// null template, gives TerritoryBase1; for example, 4 points gives TerritoryBase2.
    /// </summary>
    public static string GetTerritoryGainPointSprite(com.torvinex.panda.proto.TerritoryNodeTemplate nodeTemplate)
    {
        string sprite = "TerritoryBase1";
        if (nodeTemplate != null)
        {
            int territoryPoints = nodeTemplate.territoryPoints;
            if(territoryPoints >= 5){
                sprite = "TerritoryBase3";
            } 
            else if (territoryPoints >= 3){
                sprite = "TerritoryBase2";
            }
        }
        
        return sprite;
    }
}
