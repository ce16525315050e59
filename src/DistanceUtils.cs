/*
 * Range checks between points and tile entities that compare squared distances, so no square root
 * is taken. Entity checks return false for a null argument or a non-positive range.
 */
using UnityEngine;

public static class DistanceUtils
{
    /// <summary>
    /// Inclusive bound: an offset of (3,4) with range 5 gives 25 ≤ 25, so it is in range.
    /// </summary>
    public static bool IsInRange(Vector2 centre, float range, Vector2 target)
    {
        Vector2 offset = (target - centre);
        float magnitude = offset.sqrMagnitude;
        float rangeSq = range*range;
        return magnitude <= rangeSq;
    }

    public static bool IsInRange(TileEntity centre, float range, ITileEntityTarget target)
    {
        bool inRange = false;
        if (centre != null && target != null && range > 0)
        {
            inRange = IsInRange(centre.GetPositionForTargetting(), range, target.GetPositionForTargetting());
        }
        return inRange;
    }

    /// <summary>
    /// The cast makes the call resolve to the interface overload; without it, the call would select
    /// this overload again and recurse.
    /// </summary>
    public static bool IsAnyPartInRange(TileEntity centre, float range, TileEntity target)
    {
        return IsAnyPartInRange(centre, range, (ITileEntityTarget) target);
    }

    /// <summary>
    /// Measures from the centre's tile origin, not its targeting position, to each tile of the
    /// target's footprint.
    /// </summary>
    public static bool IsAnyPartInRange(TileEntity centre, float range, ITileEntityTarget target)
    {
        bool inRange = false;
        if (centre != null && target != null && range > 0)
        {
            Vector2 fromPosition = centre.GetTilePos().ToVector2();
            Vector2 tileSize = target.GetTileSize().ToVector2();
            Vector2 targetOrigin = target.GetTilePos().ToVector2();
            for (int tileX = 0; tileX < tileSize.x; tileX++)
            {
                for (int tileY = 0; tileY < tileSize.y; tileY++)
                {
                    Vector2 targetTile = targetOrigin + new Vector2(tileX, tileY);
                    if (IsInRange(fromPosition, range, targetTile))
                    {
                        inRange = true;
                        // This break leaves only the inner loop. The outer loop keeps running, but
                        // inRange stays true.
                        break;
                    }
                }
            }
        }

        return inRange;
    }
}
