/*
 * Holds one clan's points and clide list on a node; PopulateFromTo keeps the transfer object's
 * clides list itself.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class TerritoryNodeClan
{
    public string ClanId;
    public int Points;
    public List<string> Clides = new List<string>();
    
    public void PopulateFromTo(TerritoryNodeClanTO to)
    {
        this.ClanId = to.clanId;
        this.Clides = to.clides;  
        this.Points = to.points; 
    }
}
