/// <summary>
/// Handler given an entity and the id of the buff removed from it.
/// </summary>
public delegate void TileEntityOnBuffRemoved(TileEntity entity, string removedBuffId);
