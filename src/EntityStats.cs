/*
 * Holds per-entity counters keyed by EntityStat. Five of them start at zero, and ToString prints
 * one per line.
 */
using System.Collections.Generic;
using UnityEngine;

public class EntityStats
{
    public Dictionary<EntityStat, float> stats;

    public static string DONATED_TROOPS = "DonatedTroops";
    public static string BONUS_TROOPS = "BonusTroops";

    public EntityStats()
    {
        Clear();
    }
    
    public override string ToString()
    {
        string st = string.Empty;
        foreach ( KeyValuePair<EntityStat, float> entry in this.stats )
        {
            // For example, a damageDone value of 12.5 prints as "damageDone: 12.5000" followed by
            // a newline.
            st += string.Concat( entry.Key, ": ", entry.Value.ToString( "0.0000" ), "\n" );
        }
        return st;
    }


    public void Clear()
    {
        // This swaps in a new dictionary rather than emptying the old one, so a reference to the
        // old one keeps its old values.
        stats = new Dictionary<EntityStat, float>();

        // Set initial value for all currently supported fields as 0
        stats[EntityStat.buildingsDestroyed] = 0;
        stats[EntityStat.damageDone] = 0;
        stats[EntityStat.troopsKilled] = 0;
        stats[EntityStat.deployed] = 0;
        stats[EntityStat.dead] = 0;
    }
}
