/*
 * Works out how much resource a producing building holds by measuring the time elapsed since
 * lastGatherTime through GatherAlgorithm, with any building boost scaling the rate and storage.
 * Gather runs a ResourceCollectCommand and announces the collected amount to the parent entity as
 * a negative change. Syncing from a transfer object either takes the server gather time directly
 * or, for a snapshot, freezes the reported amount and rebuilds lastGatherTime from it through
 * AddResource. In battle mode a share of the cap and of the current amount is marked as stealable.
 */
using com.torvinex.panda.proto;
using System;
using System.Linq;

public class GatherResourceComponent : ResourceComponent
{
    private int resourceCap; // not really the cap, the resources will go above, but wont be gathered.
    private float resourcePerSecond;
    /// <summary>
    /// Start of the accumulation window; every amount is derived from the time elapsed since this
    /// moment, so moving it changes the amount reported.
    /// </summary>
    public DateTime lastGatherTime;
    private int snapshottedAmount;
    /// <summary>
    /// Once a snapshot sync sets this, GetResourceAmount returns snapshottedAmount instead of
    /// recomputing from time.
    /// </summary>
    private bool useSnapshot;

    public GatherableComponent gatherableComponent { get; private set; }

    public GatherResourceComponent(DateTime gatherTime, float rate, int cap)
    {
        lastGatherTime = gatherTime;
        resourcePerSecond = rate;
        resourceCap = cap;
    }

    public override int GetResourceAmount()
    {
        if (useSnapshot)
        {
            return snapshottedAmount;
        }
        else
        {
            return GetResourceAmountForTime(ServerTime.GetInstance().GetCurrentTime());
        }
    }

    /// <summary>
    /// Starts from the unboosted rate and cap; a boost template multiplies the rate by
    /// resourceProductionPerSec and the cap by resourceStorage, flooring the cap, e.g. cap 1000
    /// with storage 1.5 gives 1500. Both the plain and the scaled values go to GatherAlgorithm with
    /// the boost end time, leaving it to combine them.
    /// </summary>
    public int GetResourceAmountForTime(DateTime time)
    {
        float resourcePerSecondToUse = resourcePerSecond;
        int resourceCapToUse = GetResourceCap();
        
        DateTime boostEndTime = parentEntity.GetBoostEndTime();
        BuildingTemplate building = parentEntity.template as BuildingTemplate;
        if (building != null)
        {
            BuildingBoostTemplate boost = building.BoostTemplate;
            if (boost != null)
            {
                resourcePerSecondToUse *= boost.resourceProductionPerSec;
                resourceCapToUse = (int)Math.Floor(resourceCapToUse * boost.resourceStorage);
            }
        }

        return GatherAlgorithm.GetAmountCanBeGathered(lastGatherTime, time, 
                                                        resourcePerSecond, GetResourceCap(), 
                                                        parentEntity.GetOwnerPerks(), 
                                                        type,
                                                        boostEndTime, resourcePerSecondToUse, resourceCapToUse);
    }

    public override int GetResourceCap()
    {
        return resourceCap;
    }

    public override int Gather()
    {
        ResourceCollectCommand cmd = new ResourceCollectCommand(this);
        cmd.execute();

        // Compensate for the gathered resources.
        parentEntity.AnnounceResourceAmounceChanged(type, -cmd.amountCollected);

        return cmd.amountCollected;
    }

    public override bool CanGather()
    {
        // Gathering is allowed in every state except under construction.
        return parentEntity.State != TileEntityStateType.TileEntityState_Underconstruction;
    }

    /// <summary>
    /// Compares what is spendable against the whole map's storage cap for this resource type, not
    /// against this building's own cap.
    /// </summary>
    public bool IsResourceFull()
    {
        TileMap map = parentEntity.parentTileMap;
        int totalResourceCap = map.GetTotalResourceStorageCap(type);
        int resourceAvailable = map.GetAmountAvailableToSpend(type);
        return resourceAvailable >= totalResourceCap;
    }

    #region TEComponent Overrides

    public override void PopulateComponentsForGameObject(UnityEngine.GameObject gameObject, TileWorldMode mode)
    {
        base.PopulateComponentsForGameObject(gameObject, mode);
        // Only the Canvas world mode gets the GatherableComponent; it keeps a back-reference to
        // this component as owner.
        if (mode == TileWorldMode.Canvas)
        {
            gatherableComponent = gameObject.AddComponent<GatherableComponent>() as GatherableComponent;
            gatherableComponent.owner = this;
        }
    }

    /// <summary>
    /// Production still sitting in this building counts as nothing spendable.
    /// </summary>
    public override int GetResourceAvailableToSpend()
    {
        return 0;
    }

    public override void PopulateFromTransferObject(BuildingResourceTO to, bool snapshot)
    {
        // The time given in the last sync is more recent than the snapshot, and needs to be used.
        // Recalculate last gather time using the snapshot amount.
        if (snapshot)
        {
            CalculateLastGatherTimeFromSnapshot(to.snapshotAmount);
            useSnapshot = true;
        }
        else
        {
            lastGatherTime = DateUtils.UnixTimeStampToDateTime(to.gatherTime);
        }

        // Stored on both paths, so PopulateToTransferObject writes back whatever amount the last
        // sync sent.
        snapshottedAmount = to.snapshotAmount;
    }

    /// <summary>
    /// Sets the window start to server now and then shifts it with AddResource, so the time-based
    /// amount follows the snapshot amount rather than the synced gather time.
    /// </summary>
    private void CalculateLastGatherTimeFromSnapshot(int snapshotAmount)
    {
        // Set gathertime to current time and adjust the gather time
        // based on amount taken from snapshot.
        lastGatherTime = ServerTime.GetInstance().GetCurrentTime();
        AddResource(snapshotAmount);
    }

    public override void PopulateToTransferObject(BuildingResourceTO to)
    {
        to.resource = new ResourceTO();
        to.resource.resourceType = ResourceTypesUtil.ToTransferObject(type);
        // Written as a Unix millisecond timestamp.
        to.gatherTime = DateUtils.DateTimeToUnixMSTimestamp(lastGatherTime);
        to.snapshotAmount = snapshottedAmount;
    }

    public override bool IsMine()
    {
        return true;
    }

    public override void AddResource(int amount)
    {
        // We are collecting for ourselves. This is a bit of a hack - we just
        // set the last gather time back in time in proportion to how much we are
        // removing. It's only really correct if it was a full amount.
        TimeSpan changeToGather = GatherAlgorithm.GetChangeToLastGatherTimeForResourceChange(amount, resourcePerSecond, type,
                                                                                              parentEntity.GetOwnerPerks());
        // Shifting the window start instead of storing an amount keeps GetResourceAmountForTime as
        // the one place the current total is computed.
        lastGatherTime += changeToGather;
    }

    #endregion

    #region Battle Methods

    /// <summary>
    /// Both values scale by resourceRatioMine and the casts truncate, e.g. a cap of 1000 at 0.2
    /// gives battleCap 200 and an amount of 457 gives 91 stealable.
    /// </summary>
    public override void CalculateStealableAmount(float resourceRatioMine, float resourceRatioStorage)
    {
        battleCap = (int)(GetResourceCap() * resourceRatioMine);

        stealableAmount = (int)(GetResourceAmount() * resourceRatioMine);
        battleMode = true;
    }

    #endregion
}

/// <summary>
/// Holds the three values of a gather outcome; the setters are private, so they are fixed at
/// construction.
/// </summary>
class GatherResult
{
    public int amountDistristributed { get; private set; }
    public int amountGathered { get; private set; }
    public int gatherTime { get; private set; }

    public GatherResult(int amountDistristributed, int amountGathered, int gatherTime)
    {
        this.amountDistristributed = amountDistristributed;
        this.amountGathered = amountGathered;
        this.gatherTime = gatherTime;
    }
}
