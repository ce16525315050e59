/*
 * Picks a unit axis direction that points from an object toward the farther edge of the map on the
 * axis with the most room, so a spawn rolls away from the closest side.
 */
using System;
using UnityEngine;

public class DirectionalSpawnUtils
{
    /// <summary>
    /// The private constructor stops instances, leaving only the static method.
    /// </summary>
    private DirectionalSpawnUtils()
    {
    }

    public static Vector2 ChooseRollDirectionAwayFromClosestMapSide(Vector2 position, Vector2 size, TileMap map)
    {
        int minX = 0;
        int maxX = map.size.x;
        int minY = 0;
        int maxY = map.size.y;

        var distanceFromMinX = Math.Abs((int) position.x - minX);
        // The size is subtracted along with the position, so this measures the far edge of the map to
        // the object's far side.
        var distanceFromMaxX = Math.Abs(maxX - ((int) position.x + (int) size.x));
        var distanceFromMinY = Math.Abs((int) position.y - minY);
        var distanceFromMaxY = Math.Abs(maxY - ((int) position.y + (int)size.y));

        var direction = new Vector2();

        // Ties favour the x axis, and equal distances to both sides give the positive direction.
        // For example, on a 40x40 map with position (5,10) and size (2,2): x distances 5 and 33, y
        // distances 10 and 28. Since 33 ≥ 28 and 5 ≤ 33, the result is (1,0).
        if (Math.Max(distanceFromMinX, distanceFromMaxX) >=
            Math.Max(distanceFromMinY, distanceFromMaxY))
        {
            if (distanceFromMinX <= distanceFromMaxX)
            {
                direction.Set(1, 0);
            }
            else
            {
                direction.Set(-1, 0);
            }
        }
        else
        {
            if (distanceFromMinY <= distanceFromMaxY)
            {
                direction.Set(0, 1);
            }
            else
            {
                direction.Set(0, -1);
            }
        }

        return direction;
    }
}
