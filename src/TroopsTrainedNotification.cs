/*
 * Computes when enough queued troops will finish training to fill the army's free capacity, and
 * schedules relative to that moment. Completion times are gathered from every troop production
 * building and then consumed in time order until free space runs out.
 */
using System.Collections.Generic;

public class TroopsTrainedNotification : Notification
{
    public TroopsTrainedNotification(com.torvinex.panda.proto.NotificationTemplate template) 
        : base(template)
    { }
    
    /// <summary>
    /// timeSeconds is cumulative from now within one building's queue, not a single item's
    /// duration.
    /// </summary>
    struct TroopCompletionTime
    {
        public int timeSeconds;
        public int troopSpace;

        public TroopCompletionTime(int seconds, int space)
        {
            timeSeconds = seconds;
            troopSpace = space;
        }
    }

    /// <summary>
    /// Queues run one after another within a building. With 30s left on the current troop and two
    /// queued troops of 60s each, the times are 30, 90 and 150. Space and training time come from
    /// the template at the player's upgrade level for each troop type.
    /// </summary>
    private static List<TroopCompletionTime> GetCompletionTimesForComponent(TroopProductionComponent comp)
    {
        List<TroopCompletionTime> completionTimes = new List<TroopCompletionTime>();
        int timeSeconds = 0;
        
        ProductionItem currentProduction = comp.GetCurrentProduction();
        if (currentProduction != null)
        {
            string troopType = currentProduction.GetId();
            int lvl = GameManager.instance.profile.GetTroopTypeUpgradeLevel(troopType);
            TroopTemplate templateLvl = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, lvl);
            timeSeconds += currentProduction.GetSecondsRemaining();
            completionTimes.Add(new TroopCompletionTime(timeSeconds, templateLvl.spaceUsed));
        }

        List<com.torvinex.panda.proto.ProductionItemTO> prodQueue = comp.prodQueue; 

        foreach (com.torvinex.panda.proto.ProductionItemTO prodItem in prodQueue)
        {
            int lvl = GameManager.instance.profile.GetTroopTypeUpgradeLevel(prodItem.id);
            TroopTemplate templateLvl = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(prodItem.id, lvl);
            timeSeconds += templateLvl.trainingTimeSec;
            completionTimes.Add(new TroopCompletionTime(timeSeconds, templateLvl.spaceUsed));
        }

        return completionTimes;
    }

    protected override System.TimeSpan getEventOffset()
    {
        List<TroopCompletionTime> completionTimes = new List<TroopCompletionTime>();
        
        // Get all of the troop production lists
        TileMap tilemap = GameManager.instance.profile.world.tilemap;
        var structures = tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        foreach (TileEntity structure in structures)
        {
            // Each building's times start from zero independently, so separate buildings are
            // treated as training in parallel.
            TroopProductionComponent structureProdComp = structure.GetProductionComponent() as TroopProductionComponent;

            if (structureProdComp != null)
            {
                completionTimes.AddRange(GetCompletionTimesForComponent(structureProdComp));
            }
        }

        // Sorts by time, and by smaller space first when times are equal.
        completionTimes.Sort(delegate(TroopCompletionTime a, TroopCompletionTime b)
        {
            int timeCompare = a.timeSeconds - b.timeSeconds;
            if (timeCompare != 0)
                return timeCompare;
            return a.troopSpace - b.troopSpace;
        });

        // Example: cap 20 and count 14 leave 6 free. Entries (30s, 2), (90s, 2) and (150s, 5) give
        // running totals of 2, 4 and 9; the third goes over 6, so the result is 90s.
        int troopSpaceAvail = GameManager.instance.profile.GetTroopCap() - GameManager.instance.profile.GetTroopCount();
        int timeTillSpaceAvailable = 0;

        int totalSpaceUsed = 0;

        for (int i = 0; i < completionTimes.Count; i++)
        {
            totalSpaceUsed += completionTimes[i].troopSpace;
            if (totalSpaceUsed <= troopSpaceAvail)
                timeTillSpaceAvailable = completionTimes[i].timeSeconds;
            else
                break;
        }

        if (timeTillSpaceAvailable > 0)
            return System.TimeSpan.FromSeconds(timeTillSpaceAvailable);

        // TimeSpan.MinValue is the no-event result, returned when no troop fits the free space or
        // the last fitting time is zero.
        return System.TimeSpan.MinValue;
    }
}
