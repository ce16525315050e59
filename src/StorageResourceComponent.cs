/// <summary>
/// Holds a fixed-capacity stock of one resource type that never gathers and reports itself as
/// storage. Everything it stores is spendable, and free space is the cap minus the amount. The
/// amount is synced through the building transfer object. Before a battle, CalculateStealableAmount
/// scales both cap and amount by the storage ratio and sets battle mode.
/// </summary>
public class StorageResourceComponent : ResourceComponent
{
    private int resourceCap;
    private int resourceAmount;

    public StorageResourceComponent(int cap)
    {
        resourceCap = cap;
    }

    public override int GetResourceAmount()
    {
        return resourceAmount;
    }

    public override int GetResourceCap()
    {
        return resourceCap;
    }

    public override bool CanGather()
    {
        return false;
    }

    public override void PopulateComponentsForGameObject(UnityEngine.GameObject gameObject, TileWorldMode mode)
    {
        base.PopulateComponentsForGameObject(gameObject, mode);
    }

    public override bool IsStorage()
    {
        return true;
    }

    public override int GetResourceAvailableToSpend()
    {
        return resourceAmount;
    }

    public override int GetAvailableStorageSpace()
    {
        // AddResource does not clamp, so an amount above the cap gives a negative value, e.g. cap
        // 100, amount 120 gives -20.
        return resourceCap - resourceAmount;
    }

    public override void AddResource(int amount)
    {
        resourceAmount += amount;
    }

    public override void ClearResource()
    {
        resourceAmount = 0;
    }

    public override void PopulateFromTransferObject(com.torvinex.panda.proto.BuildingResourceTO to, bool snapshot)
    {
        // Only the amount is read. The cap and the snapshot flag leave state unchanged.
        resourceAmount = to.resource.amount;
    }

    public override void PopulateToTransferObject(com.torvinex.panda.proto.BuildingResourceTO to)
    {
        to.resource = new com.torvinex.panda.proto.ResourceTO();
        to.resource.resourceType = ResourceTypesUtil.ToTransferObject(type);
        to.resource.amount = GetResourceAmount();
    }

    public override void CalculateStealableAmount(float resourceRatioMine, float resourceRatioStorage)
    {
        // Int casts truncate: cap 1000 at ratio 0.25 gives battleCap 250, and amount 333 gives
        // stealableAmount 83.
        battleCap = (int)(GetResourceCap() * resourceRatioStorage);
        stealableAmount = (int)(GetResourceAmount() * resourceRatioStorage);
        battleMode = true;
    }
}
