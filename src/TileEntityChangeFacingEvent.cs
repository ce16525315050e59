/// <summary>
/// Handler given a troop view with its new and previous facing.
/// </summary>
public delegate void TileEntityChangeFacingEvent(TroopViewComponent troopView, TileViewUtils.FacingDirections newFacing, TileViewUtils.FacingDirections oldFacing);
