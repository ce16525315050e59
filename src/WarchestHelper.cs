/*
 * Gives the player's war chest view. During an active territory war, reads and spends go to the
 * war-scoped chest on the rival record. Otherwise reads come from the clan's own chest. Caps come
 * from global settings.
 */
using UnityEngine;

public static class WarchestHelper
{
    public static long GetMyWarchest(ResourceTypes resource)
    {
        UserProfile profile = GameManager.instance.profile;
        if(profile.IsInActiveTerritoryWar())
        {
            return TerritoryWarHelper.GetWarchestAmountForClan(profile.GetClan(), resource);
        }
        Clan clan = profile.GetClan();
        if (clan != null)
        {
            return clan.GetWarChestResourceAmount(resource);
        }
        return 0;
    }

    /// <summary>
    /// Outside an active territory war this does nothing.
    /// </summary>
    public static void SpendFromMyWarchest(Cost cost)
    {
        UserProfile profile = GameManager.instance.profile;
        if (profile != null)
        {
            if (profile.IsInActiveTerritoryWar())
            {
                TerritoryWarHelper.SpendWarchestAmountForClan(profile.GetClan(), cost);
            }
        }
    }

    /// <summary>
    /// Only Solid and Liquid have caps. Any other type logs a warning and returns 0.
    /// </summary>
    public static long GetMyWarchestCap(ResourceTypes resource)
    {
        long cap = 0;
        switch(resource)
        {
            case ResourceTypes.Solid:
                cap = GameManager.instance.gameConfig.globalSettings.warChestCapSolid;
                break;
            case ResourceTypes.Liquid:
                cap = GameManager.instance.gameConfig.globalSettings.warChestCapLiquid;
                break;
            default:
                Logger.Warn("Resource type '" + resource + "' not supported by warchest.");
                break;
        }
        return cap;
    }
}
