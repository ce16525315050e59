/*
 * Chooses a collectable before a battle and hands it back after the battle only when the castle
 * was destroyed. The pre-battle pick draws uniformly from collectables the attacker lacks, taken
 * from a forced collection group or else from the defender's collection. If none remain, it falls
 * back to a probability-weighted draw over every configured collectable, which may yield nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.torvinex.panda.proto;


public class CollectableRewardPicker
{
    public CollectableRewardPicker() {}
    
    public static RewardedCollectable PickCollectablePreBattle(UserProfile attackerProfile, UserProfile defenderProfile, string forcedCollectionId)
    {
        Collectable     instance      = null;
        bool            firstReward   = false;
        
        List<string> probableIds;
        if (forcedCollectionId != null)
        {
            CollectableGroup group = GameManager.instance.gameConfig.GetCollectableGroupById(forcedCollectionId);
            probableIds = attackerProfile.Collectables.FilterNotOwnedCollectableIdsUsing(group.collectables);
        }
        else
        {
            probableIds = attackerProfile.Collectables.FilterNotOwnedCollectableIdsUsing(defenderProfile.Collectables);
        }
        
        // take a random entry from the remaining collectables
        if (probableIds.Count > 0)
        {
            int index   = UnityEngine.Random.Range(0, probableIds.Count);
            string id   = probableIds[index];

            instance    = GameManager.instance.gameConfig.FindCollectableById(id);

            // A missing config entry is logged but still wrapped, so the result can hold a null
            // collectable.
            if (instance == null)
            {
                Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Couldn't find collectable with id " + id);
            }
            
            if (forcedCollectionId == null)
            {
                // give reward only for this collectable if this is not a forced collection
                firstReward = true;
            }
        }
        else
        {
            // or just get a random collectable
            instance = GetRandom(GameManager.instance.gameConfig.GetAllCollectables());
        }
        
        return new RewardedCollectable(instance, firstReward);
    }

    private static Collectable GetRandom(List<Collectable> probables)
    {
        float     sum = 0;

        foreach (Collectable probable in probables)
        {
            sum += probable.probability;
        }

        // Weights are summed cumulatively, and max is at least 1, so a total below 1 leaves room
        // for no pick. Example: weights 0.2 and 0.3 give a sum of 0.5. A rnd of 0.4 passes 0.2,
        // lands under 0.5 and picks the second entry, while a rnd of 0.7 returns null.
        float  max = Mathf.Max(sum, 1);
        float rnd  = UnityEngine.Random.Range(0, max);

        if (rnd < sum)
        {
            float variation = 0;

            foreach (Collectable probable in probables)
            {
                variation += probable.probability;

                if (rnd < variation)
                {
                    return probable;
                }
            }
        }
        return null;
    }

    public static RewardedCollectable AwardCollectablePostBattle(BattleOutcome outcome, RewardedCollectable collectable, string forcedCollectionId)
    {
        RewardedCollectable postReward = null;

        // Otherwise the result stays null and no collectable is awarded.
        if (outcome.castleDestroyed)
        {
            postReward = collectable;
        }

        return postReward;
    }
}
