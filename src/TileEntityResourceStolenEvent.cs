/// <summary>
/// Handler given an entity and the Cost that was stolen.
/// </summary>
public delegate void TileEntityResourceStolenEvent(TileEntity entity, Cost cost);
