/// <summary>
/// Outcome of a tile move: success, stuck flag and resulting tile.
/// </summary>
public struct TileEntityMoveResult
{
    public bool success;
    public bool stuck;
    public TilePosition newTile;

    public override string ToString()
    {
        return "Move Result: " + success + " @ " + newTile;
    }
}
