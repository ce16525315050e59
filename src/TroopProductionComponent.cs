/*
 * Trains troops and spells through the shared production queue, adding a visual spawn step and a
 * troop and spell space check. Queueing sends a StartTrainingTroopCommand; when an item finishes
 * it completes only if the profile has room, otherwise it is marked as having waited and stays
 * current. A completed item sends FinishTrainingTroopCommand, whose callback adds the troop to the
 * profile, queues a visual troop unless it is a spell, and sets the entity celebrating. Update
 * spawns queued visual troops at a fixed interval, returns a celebrating entity to idle once
 * nothing is left, and then runs the base production tick. Templates are looked up by troop type
 * and the profile's current upgrade level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class TroopProductionComponent : ProductionComponent
{
    /// <summary>
    /// Seconds that must pass between two visual troop spawns.
    /// </summary>
    private const float spawnFrequency = 0.5f;
    /// <summary>
    /// Troop types waiting to be shown; filled only by the completion callback and drained by
    /// Update or RemoveQueuedVisualTroop.
    /// </summary>
    private List<string> visualQueue;
    /// <summary>
    /// Seconds since the last spawn or completion; also times the minimum celebration.
    /// </summary>
    private float timeSinceSpawn;
    /// <summary>
    /// The field initializer reads the config when the component is constructed, so GameManager
    /// must already hold it by then.
    /// </summary>
    GameConfig gameConfig = GameManager.instance.gameConfig;

    public TroopProductionComponent(int maxTroopLevel, int queueLength)
        : base(queueLength)
    {
        visualQueue = new List<string>();
        timeSinceSpawn = 0f;
    }

    public override void Update(float deltaTime)
    {
        if (worldMode == TileWorldMode.Canvas)
        {
            // Keeps counting while nothing waits, so a newly queued troop spawns on the first
            // frame after more than 0.5 seconds have passed.
            timeSinceSpawn += deltaTime;
            // While the entity looks destroyed no troop spawns; the visual queue keeps its entries
            // until spawning resumes.
            if (visualQueue.Count > 0 && !parent.ShouldLookDestroyed())
            {
                if (timeSinceSpawn > spawnFrequency)
                {
                    timeSinceSpawn = 0.0f;
                    SpawnVisualTroopFromQueue();
                }
            }
            else
            {
                // Try to switch from celebration animation to idle if there is no item in the queue
                const float minCelebrationTime = 0.8f;
                // Completion resets timeSinceSpawn, so a celebration lasts at least 0.8 seconds
                // before the entity goes idle.
                if (timeSinceSpawn > minCelebrationTime && parent.State == TileEntityStateType.TileEntityState_Celebrate)
                {
                    parent.SetState(TileEntityStateType.TileEntityState_Idle);
                }
            }
        }
        base.Update(deltaTime);
    }

    private void SpawnVisualTroopFromQueue()
    {
        string type = visualQueue[0];
        visualQueue.RemoveAt(0);
        parent.SpawnLowestLevelVisualTroop(type);
    }

    /// <summary>
    /// A refusal sets hadToWait so the next item starts from the last tick, and returning false
    /// stops DoUpdate and keeps this item current to retry on later ticks. On success it returns
    /// true right after executing the command; the profile and visual changes happen in the
    /// callback.
    /// </summary>
    public override bool HandleProductionCompletion(ProductionItem item)
    {
        bool canComplete = CanCompleteItem(item);
        if (!canComplete)
        {
            item.SetHadToWait();
            return false;
        }

        UserProfile profile = GameManager.instance.profile;

        string trooptype = item.GetId();
        FinishTrainingTroopCommand completeCommand = new FinishTrainingTroopCommand(parent.GetId(), 
                                                                                    trooptype, 
                                                                                    new OuterExec(() => 
                                                                                        { 
                                                                                            profile.AddTroop(trooptype); 
                                                                                            TroopTemplate spec = GetTroopTemplateForItem(item); 
                                                                                            if (!TroopTemplate.IsSpellOrFakeSpell(spec)) 
                                                                                            { 
                                                                                                // Add visual queue after successfully removing resource on server
                                                                                                visualQueue.Add(trooptype);
                                                                                            } 
                                                                                            timeSinceSpawn = 0f; 
                                                                                            parent.SetState(TileEntityStateType.TileEntityState_Celebrate); 
                                                                                        }));
        completeCommand.execute();
        return true;
    }

    private TroopTemplate GetTroopTemplateForItem(ProductionItem item)
    {
        string trooptype = item.GetId();
        UserProfile profile = GameManager.instance.profile;
        // Uses the profile's current upgrade level, so results follow upgrades made after the item
        // was queued.
        int level = profile.GetTroopTypeUpgradeLevel(trooptype);
        return gameConfig.FindTroopByTypeAndLevel(trooptype, level);
    }

    /// <summary>
    /// All three conditions must hold: free troop space, free spell space, and the entity not under
    /// construction; e.g. a cap of 20 with 18 used leaves 2, so a troop needing 3 fails.
    /// </summary>
    public bool CanCompleteItem(ProductionItem item)
    {
        TroopTemplate troopSpec = GetTroopTemplateForItem(item);
        UserProfile profile = GameManager.instance.profile;
        
        int troopSpace = profile.GetTroopCap() - profile.GetTroopCount();
        int spaceNeeded = troopSpec.spaceUsed;
        if (troopSpace < spaceNeeded)
        {
            return false;
        }
        int spellSpace = profile.GetSpellCap() - profile.GetSpellSpaceUsed();
        int spellSpaceNeeded = troopSpec.spellSpacedUsed;
        if (spellSpace < spellSpaceNeeded)
        {
            return false;
        }

        if (parent.State == TileEntityStateType.TileEntityState_Underconstruction)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Always accepts; the start command gets the template at the current upgrade level along with
    /// the queued entry.
    /// </summary>
    public override bool HandleItemQueued(ProductionItemTO item)
    {
        UserProfile profile = GameManager.instance.profile;
        int level = profile.GetTroopTypeUpgradeLevel(item.id);
        TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(item.id, level);
        new StartTrainingTroopCommand(parent.GetId(), troopSpec, item).execute();
        return true;
    }

    public override string GetLangTextForQueuedItem(string item)
    {
        UserProfile userProfile = GameManager.instance.profile;
        int level = userProfile.GetTroopTypeUpgradeLevel(item);
        TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(item, level);
        return troopSpec.GetLocalName();
    }

    public override ProductionItem CreateProductionItem(string id)
    {
        return new TroopProductionItem(id);
    }

    /// <summary>
    /// False when nothing is in progress; otherwise the same check used at completion.
    /// </summary>
    public override bool CanFinishCurrentItem()
    {
        ProductionItem currentProduction = GetCurrentProduction();
        if (currentProduction == null)
        {
            return false;
        }
        return CanCompleteItem(currentProduction);
    }

    /// <summary>
    /// Sums the full training time of every waiting entry at current levels, whether or not there
    /// is space for it.
    /// </summary>
    public override int GetSecondsRemainingForQueuedItems()
    {
        UserProfile userProfile = GameManager.instance.profile;
        int seconds = 0;

        for (int j = 0; j < prodQueue.Count; j++)
        {
            string troopType = prodQueue[j].id;
            int troopLevel = userProfile.GetTroopTypeUpgradeLevel(troopType);
            TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(troopType, troopLevel);
            seconds += troopSpec.trainingTimeSec;
        }

        return seconds;
    }

    /// <summary>
    /// Adds used space cumulatively from the current item onward and stops at the first queued
    /// entry that would not fit, so only time that can actually be trained is priced; e.g. 10 free
    /// slots with current 4 and queued 5 then 3 counts 4 and 9 but stops at 12. The current item's
    /// seconds count only if it fits on its own.
    /// </summary>
    protected override int GetTotalSkippabeQueueTimeSeconds()
    {
        int seconds = 0;
        // Queue is blocked, only skip the units that can be trained
        UserProfile userProfile = GameManager.instance.profile;
        int troopSpace = userProfile.GetTroopCap() - userProfile.GetTroopCount();
        int spaceNeeded = 0;
        int spellSpace = userProfile.GetSpellCap() - userProfile.GetSpellSpaceUsed();
        int spellSpaceNeeded = 0;

        ProductionItem currentProduction = GetCurrentProduction();
        if (currentProduction != null)
        {
            string troopType = currentProduction.GetId();
            int troopLevel = userProfile.GetTroopTypeUpgradeLevel(troopType);
            TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(troopType, troopLevel);
            spaceNeeded += troopSpec.spaceUsed;
            spellSpaceNeeded += troopSpec.spellSpacedUsed;
            if (spaceNeeded <= troopSpace && spellSpaceNeeded <= spellSpace)
            {
                seconds += currentProduction.GetSecondsRemaining();
            }
        }

        for (int j = 0; j < prodQueue.Count; j++)
        {
            string troopType = prodQueue[j].id;
            int troopLevel = userProfile.GetTroopTypeUpgradeLevel(troopType);
            TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(troopType, troopLevel);
            spaceNeeded += troopSpec.spaceUsed;
            spellSpaceNeeded += troopSpec.spellSpacedUsed;
            if (spaceNeeded <= troopSpace && spellSpaceNeeded <= spellSpace)
            {
                seconds += troopSpec.trainingTimeSec;
            }
            else
            {
                break;
            }
        }

        return seconds;
    }

    /// <summary>
    /// Removes the first queued entry of the type; only if none is waiting does it clear a matching
    /// current item. After a removal it sends RemoveItemFromProductionQueueCommand with the
    /// template's purchaseCost; listeners are notified in every case.
    /// </summary>
    public void RemoveItemFromQueue(string troopType)
    {
        bool removed = false;
        int indexInQueue = -1;
        if (prodQueue != null)
        {
            for (int i = 0; i < prodQueue.Count; i++)
            {
                if (prodQueue[i].id == troopType)
                {
                    indexInQueue = i;
                    break;
                }
            }
        }
        if (indexInQueue != -1)
        {
            prodQueue.RemoveAt(indexInQueue);
            removed = true;
        }

        // Checked after the queue, so waiting entries are cancelled before the one in progress.
        if (!removed && currentProduction != null && troopType == currentProduction.GetId())
        {
            currentProduction = null;
            removed = true;
        }

        if (removed)
        {
            // Get template
            UserProfile profile = GameManager.instance.profile;
            if (profile != null)
            {
                int level = profile.GetTroopTypeUpgradeLevel(troopType);
                TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(troopType, level);
                if (troopSpec != null)
                {
                    RemoveItemFromProductionQueueCommand removeCommand = new RemoveItemFromProductionQueueCommand(parent.GetId(), 
                                                                                                                  troopType, 
                                                                                                                  profile, 
                                                                                                                  troopSpec.purchaseCost);
                    removeCommand.execute();
                }
            }
        }
        else
        {
            Logger.WarnCh("world", ErrorCode.GAMELOGIC_ERROR, "Couldn't find troop type " + troopType + " in queue to remove");
        }
        NotifyOfProductionChanges(null);
    }

    /// <summary>
    /// Uses the level 1 template: spells use spell space and other troops use troop space; an
    /// unknown id is logged together with the queue contents and counts as 1.
    /// </summary>
    protected override int QueueSizeOfItem(string idToQueue)
    {
        TroopTemplate troopSpec = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(idToQueue, 1);

        if (troopSpec != null)
        {
            if (TroopTemplate.IsSpellOrFakeSpell(troopSpec))
            {
                return troopSpec.spellSpacedUsed;
            }
            else
            {
                return troopSpec.spaceUsed;
            }
        }
        else
        {
            string fallbackString = "Couldn't find template id " + idToQueue + " when trying to get queue size, total Queue: ";
            foreach (ProductionItemTO prodItem in prodQueue)
            {
                fallbackString += prodItem + ", ";
            }
            Logger.ErrorCh("world", ErrorCode.TROOP_PRODUCTION_ERROR, fallbackString);

            return 1;
        }
    }

    public TroopTemplate GetTemplateForCurrentProduction()
    {
        if (currentProduction != null)
        {
            string troopType = currentProduction.GetId();
            UserProfile userProfile = GameManager.instance.profile;
            int level = userProfile.GetTroopTypeUpgradeLevel(troopType);
            TroopTemplate troopSpec = gameConfig.FindTroopByTypeAndLevel(troopType, level);
            return troopSpec;
        }

        return null;
    }

    /// <summary>
    /// An entry count, not space: waiting entries plus one for an item in progress.
    /// </summary>
    public int GetQueueQuantity()
    {
        int quantity = prodQueue.Count;
        if (currentProduction != null)
        {
            quantity += 1;
        }
        return quantity;
    }

    /// <summary>
    /// Uses the current upgrade level and spaceUsed for every entry, spells included, unlike
    /// QueueSizeOfItem.
    /// </summary>
    public int GetTotalSpaceQueued()
    {
        int spaceAllocated = 0;
        if (currentProduction != null)
        {
            spaceAllocated += GetSpaceForTroopType(currentProduction.GetId());
        }
        foreach (ProductionItemTO item in prodQueue)
        {
            spaceAllocated += GetSpaceForTroopType(item.id);
        }
        return spaceAllocated;
    }

    private int GetSpaceForTroopType(string troopType)
    {
        UserProfile userProfile = GameManager.instance.profile;
        int level = userProfile.GetTroopTypeUpgradeLevel(troopType);
        TroopTemplate troopSpecs = gameConfig.FindTroopByTypeAndLevel(troopType, level);
        return troopSpecs.spaceUsed;
    }

    /// <summary>
    /// Walks from the end so RemoveAt never shifts entries still to be visited; the most recently
    /// added matches go first, up to count, and the number removed is returned.
    /// </summary>
    public int RemoveQueuedVisualTroop(string type, int count)
    {
        int removed = 0;
        for (int i = visualQueue.Count - 1; i >= 0; i--)
        {
            if (removed < count)
            {
                string troop = visualQueue[i];
                if (troop == type)
                {
                    removed++;
                    visualQueue.RemoveAt(i);
                }
            }
        }
        return removed;
    }
}

/// <summary>
/// Training time comes from the troop template at the profile's current level, read when the item
/// starts.
/// </summary>
public class TroopProductionItem : ProductionItem
{
    public TroopProductionItem(string pId)
        : base(pId)
    {
    }

    protected override int CalculateProductionSeconds()
    {
        string trooptype = GetId();
        UserProfile userProfile = GameManager.instance.profile;
        int level = userProfile.GetTroopTypeUpgradeLevel(trooptype);
        TroopTemplate troopSpec = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(trooptype, level);
        return troopSpec.trainingTimeSec;
    }
}
