/// <summary>
/// Static helpers for a troop's special ability text and for finding the first upgrade level that
/// unlocks a secondary attack.
/// </summary>
public class TroopInfoUtils
{
    public static string GetSpecialAbilityStringForTroop(TroopTemplate troop)
    {
        return Lang.GetString(troop.nameKey + "_SpecialSkillName", null, true);
    }
    
    public static TroopTemplate GetSecondaryAttackUnlockTroopLevel(TroopTemplate currentLevel)
    {
        TroopTemplate troopTemplate = currentLevel;

        // Walks upward from the given level, that level included, until one has a secondary attack
        // projectile; null when the chain runs out first.
        while (troopTemplate != null && string.IsNullOrEmpty(troopTemplate.secondaryAttackProjectile))
        {
            troopTemplate = GameManager.instance.gameConfig.GetNextTroopTemplate(troopTemplate);
        }
        
        // a level hidden in the shop doesn't count as unlockable
        if (troopTemplate != null && troopTemplate.hideInShop == 1)
        {
            troopTemplate = null;
        }

        return troopTemplate;
    }
}
