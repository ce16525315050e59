/// <summary>
/// Handler receiving a tile entity from the tile map.
/// </summary>
public delegate void TileMapEntityHandler(TileEntity entity);
