/*
 * Chooses which IWarInfoProvider supplies texts, rewards, prefab paths and currency icons for a
 * clan's war. An in-progress territory war gets the territory provider. Otherwise, config's
 * not-in-war declare type can select the territory, choice or Legends of War provider, and the
 * clan war provider is the fallback.
 */
using com.torvinex.panda.proto;
using UnityEngine;

// Token: 0x0200056B RID: 1387
public class WarInfoProvider
{
    public static IWarInfoProvider CreateWarInfoProvider(ClanWar war)
    {
        // A null war counts as not in progress and goes to the config branch. An in-progress war
        // that is not territory falls through to ClanWarInfoProvider.
        if (war != null &&
            war.Status == ClanWarStatusTO.CLAN_WAR_IN_PROGRESS)
        {
            if (war.IsTerritoryWar())
            {
                return new TerritoryWarInfoProvider(war);
            }
        }
        else
        {
            if (GameManager.instance.gameConfig.CheckActiveWarTypeWhenNotInWar() ==
                DeclareTypeTO.DECLARE_TERRITORY_WAR)
            {
                return new TerritoryWarInfoProvider(war);
            }

            // When both types are allowed, an active Legends of War tournament selects its
            // provider; otherwise the choice provider is used.
            if (GameManager.instance.gameConfig.CheckActiveWarTypeWhenNotInWar() == DeclareTypeTO.DECLARE_BOTH)
            {
                if (!ClanTournamentHelper.HasActiveLegendsOfWarTournament())
                {
                    return new ChooseWarInfoProvider(); // Special case on side bar to allow option of both or either
                }
                else
                {
                    return new LegendsOfWarInfoProvider();
                }
            }
        }

        return new ClanWarInfoProvider(war);
    }
}
