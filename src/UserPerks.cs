/*
 * Works out clan perk values from the config's clan levels for a given clan level.
 * SetupForClanLevel must run before lookups, since it rebuilds the perk table.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class UserPerks : Perks
{
    private Dictionary<ClanPerkType, float> perks = new Dictionary<ClanPerkType, float>(ClanPerkTypeComparer.Instance);
    private int clanLevel;

    public UserPerks()
    {
    }

    public void SetupForClanLevel(int level)
    {
        clanLevel = level;
        UpdatePerksForClan();
    }

    private void UpdatePerksForClan()
    {
        perks.Clear();
        List<ClanLevel> clanLevels = GameManager.instance.gameConfig.clanLevels;
        // This sorts the config's shared list in place by ascending level, so higher levels
        // overwrite earlier values of the same perk type; for example, at clan level 2 a perk
        // defined at levels 1 and 2 takes the level 2 value.
        clanLevels.Sort((x, y) => x.level - y.level);

        for (int i = 0; i < clanLevels.Count; ++i)
        {
            ClanLevel cl = clanLevels[i];
            if (cl.level <= clanLevel)
            {
                ApplyClanPerk(GameConfigHelper.GetPerkType(cl), cl.perkValue);
            }
        }
    }

    private void ApplyClanPerk(ClanPerkType type, float value)
    {
        perks[type] = value;
    }

    /// <summary>
    /// A perk type that no level up to the clan level supplies returns the caller's default.
    /// </summary>
    public override float GetPerkValue(ClanPerkType type, float defaultValue)
    {
        if (perks.ContainsKey(type))
        {
            return perks[type];
        }

        return defaultValue;
    }
}
