/*
 * Runs a timed conga for a group of canvas units, either along a computed tile route or with no
 * route at all. StartConga shuffles the units, can build a loop from a start tile through two
 * random corner areas and back, and gives each joining unit a sequence offset. Update, called
 * repeatedly with the elapsed time, then counts down the duration, inserts a 1.2-second pause
 * after each stretch of more than 4 seconds of movement, and passes each unit an elapsed-time
 * value, the pause flag and the route. When the time runs out, or a new conga starts over an
 * active one, every unit is told to leave. Routes are walked one orthogonal tile at a time toward
 * each waypoint, preferring open tiles over walls and giving up after 80 steps per leg.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// handles the conga ai process
public class CongaManager
{
    // handle conga stuff
    private float congaTime;
    /// <summary>
    /// Remaining pause in seconds; while it is positive, congaTime does not count down, so both the
    /// remaining duration and the elapsed value sent to units freeze.
    /// </summary>
    private float congaPause;
    /// <summary>
    /// Seconds of movement since the last pause; going past MAX_TIME_BEFORE_PAUSE starts a
    /// 1.2-second pause.
    /// </summary>
    private float timeSincePause;
    private List<CanvasUnitEntityComponent> units;
    private List<TilePosition> route;
    /// <summary>
    /// The full duration given to StartConga, used to turn the countdown into elapsed time.
    /// </summary>
    private float congaStartTime = 0;

    const float MAX_TIME_BEFORE_PAUSE = 4;

    public CongaManager() { }

    public void Update(float timeDelta)
    {
        // isPaused is true only on frames that begin inside a pause; the frame that triggers a
        // pause still moves.
        bool isPaused = false;

        if (congaPause <= 0)
        {
            congaTime -= timeDelta;
            timeSincePause += timeDelta;
            if (timeSincePause > MAX_TIME_BEFORE_PAUSE)
            {
                congaPause = 1.2f;
                timeSincePause = 0;
            }
        }
        else
        {
            isPaused = true;
            congaPause -= timeDelta;
        }

        if (congaTime > 0)
        {
            if (units != null)
            {
                for (int i = 0; i < units.Count; i++)
                {
                    CanvasUnitEntityComponent unit = units[i];
                    // Units get the elapsed time scaled by 1.5; a 10-second conga with 6 seconds
                    // left sends (10 - 6) × 1.5 = 6.
                    unit.UpdateConga((congaStartTime - congaTime) * 1.5f, isPaused, route);
                }
            }
        }
        else
        {
            if (units != null)
            {
                // Runs once: it clears units, so later updates do nothing until the next
                // StartConga.
                EndActiveConga();
            }
        }
    }

    /// <summary>
    /// Consumes unitsToConga, so a started conga leaves the caller's list empty. If a start point
    /// is given and no route can be built, it returns without starting unless fallbackToOutside is
    /// set, in which case the units conga with no route; any earlier conga has already been ended
    /// by then.
    /// </summary>
    public void StartConga(List<CanvasUnitEntityComponent> unitsToConga, float time, TileEntity startPoint = null, bool fallbackToOutside = false)
    {
        if (congaTime > 0 && units != null)
        {
            EndActiveConga();
        }

        if (startPoint != null)
        {
            CalculateRoute(startPoint);
            if (route == null && !fallbackToOutside)
                return;
        }
        else
        {
            route = null;
        }
        congaTime = congaStartTime = time;
        timeSincePause = 0;
        congaPause = 0;
        units = new List<CanvasUnitEntityComponent>();

        // Shuffles by repeatedly moving a randomly chosen unit from the caller's list into units.
        while (unitsToConga.Count > 0)
        {
            int index = NonBattleRandomGenerator.GetInstance().Range(0, unitsToConga.Count);
            CanvasUnitEntityComponent unit = unitsToConga[index];
            units.Add(unit);
            unitsToConga.Remove(unit);

        }

        int offset = 0;
        // Without a route the offsets start at a random value from Range(0, 200); with a route
        // they start at minus the unit count, so five joining units get -5 through -1.
        int lofOffset = NonBattleRandomGenerator.GetInstance().Range(0, 200);
        if (route != null)
        {
            lofOffset = -units.Count;
        }
        for (int i = 0; i < units.Count; i++)
        {
            CanvasUnitEntityComponent unit = units[i];
            // offset advances only for units that JoinConga accepts, so refused units leave no gap
            // in the sequence.
            if (unit.JoinConga(offset + lofOffset))
            {
                offset++;
            }
        }
    }

    /// <summary>
    /// The route starts and ends on the start tile and visits two adjacent corner areas in between;
    /// any failed step sets route to null.
    /// </summary>
    private void CalculateRoute(TileEntity startPoint)
    {
        if (startPoint != null)
        {
            TileMap map = startPoint.parentTileMap;
            if (map != null)
            {
                route = new List<TilePosition>();
                TilePosition outsideUnitPos = startPoint.GetTilePos();
                route.Add(outsideUnitPos);
                int startingCorner = NonBattleRandomGenerator.GetInstance().Range(0, 4);
                bool success;

                for (int i = 0; i < 2; ++i)
                {
                    // Corners wrap modulo 4; startingCorner 3 visits corner 3 and then corner 0.
                    int corner = ( i + startingCorner ) % 4;
                    success = false;
                    TilePosition nextWayPoint = FindEmptySquare(map, corner, out success);

                    if(success)
                    {
                        success = RouteToWayPoint(route, nextWayPoint, map);
                    }

                    if(!success)
                    {
                        route = null;
                        return;
                    }
                }

                if(!RouteToWayPoint(route, outsideUnitPos, map))
                {
                    route = null;
                }
            }
        }
    }

    private bool RouteToWayPoint(List<TilePosition> tilePositions, TilePosition nextWayPoint, TileMap map)
    {
        // An off-map sentinel, so no neighbour is excluded as the previous tile on the first step
        // from the start.
        TilePosition prev = new TilePosition(-100, -100);
        if (tilePositions.Count > 1)
        {
            prev = tilePositions[tilePositions.Count - 2];
        }
        TilePosition current = tilePositions[tilePositions.Count - 1];
        // check maximum number: 80 is the biggest path possible.
        for (int i = 0; current != nextWayPoint && i < 80; ++i)
        {
            TilePosition next = GetNext(prev, current, nextWayPoint, map);
            prev = current;
            current = next;
            tilePositions.Add(current);
        }

        // Success means the waypoint was reached exactly; if GetNext has no candidate it returns
        // the current tile, which repeats until the 80-step cap ends the walk in failure.
        bool success = current == nextWayPoint;
        return success;
    }

    // find the next position - either a wall or gap in wall
    private TilePosition GetNext(TilePosition prev, TilePosition current, TilePosition targetPos, TileMap map)
    {

        // Chooses the orthogonal neighbour closest to the target by Manhattan distance, leaving
        // out the tile just left so the walk does not step straight back.
        TilePosition next = current;
        List<TilePosition> emptySpaces = FindValidPositions(
            current, 
            map 
        );

        if(emptySpaces.Contains(prev))
        {
            emptySpaces.Remove(prev);
        }

        List<TilePosition> wallsToBreak = FindValidPositions(
            current,
            map,
            walls: true
        );

        if(wallsToBreak.Contains(prev))
        {
            wallsToBreak.Remove(prev);
        }

        float minDist = float.MaxValue;
        int count = emptySpaces.Count;
        // A random starting index breaks ties, since only a strictly smaller distance replaces the
        // current choice.
        int offset = NonBattleRandomGenerator.GetInstance().Range(0, count);
        for (int i = 0; i < count; ++i)
        {
            int index = i + offset;
            while (index >= count) { index -= count; }
            TilePosition a = emptySpaces[index];

            TilePosition dist = targetPos - a;
            dist.x = Mathf.Abs(dist.x);
            dist.y = Mathf.Abs(dist.y);
            int distLength = dist.x + dist.y;
            if (distLength < minDist)
            {
                minDist = distLength;
                next = a;
            }
        }

        count = wallsToBreak.Count;
        offset = NonBattleRandomGenerator.GetInstance().Range(0, count);
        for (int i = 0; i < count; ++i)
        {
            int index = i + offset;
            while (index >= count) { index -= count; }
            TilePosition a = wallsToBreak[index];

            TilePosition dist = targetPos - a;
            dist.x = Mathf.Abs(dist.x);
            dist.y = Mathf.Abs(dist.y);
            // Walls cost an extra 0.5, so an open tile wins at equal distance: an open tile at 3
            // beats a wall at 3 (3.5), while a wall at 3 (3.5) beats an open tile at 4.
            float distLength = dist.x + dist.y + 0.5f;
            if (distLength < minDist)
            {
                minDist = distLength;
                next = a;
            }
        }

        return next;
    }


    /// <summary>
    /// Returns the four orthogonal neighbours of current: unblocked ones by default, or in-bounds
    /// ones holding a wall entity when walls is true.
    /// </summary>
    private static List<TilePosition> FindValidPositions(TilePosition current, TileMap map, bool walls = false)
    {
        List<TilePosition> emptyList = new List<TilePosition>();

        // get valid next step
        for (int i = -1; i <= 1; ++i)
        {
            for (int j = -1; j <= 1; ++j)
            {
                if (j != 0 || i != 0)
                {
                    if (i == 0 || j == 0)
                    {
                        TilePosition testTile = new TilePosition(i, j);
                        testTile += current;

                        bool goodTile = !map.IsPositionBlocked(testTile);

                        if (goodTile && !walls)
                        {
                            emptyList.Add(testTile);
                        }
                        else if (walls && map.IsTileWithinBounds(testTile.x, testTile.y))
                        {
                            TileEntity test = map.GetNodeAtPosition(testTile).containedEntity;

                            if (test != null && test.entityType == EntityType.EntityType_Wall)
                            {
                                emptyList.Add(testTile);
                            }
                        }
                    }
                }
            }
        }
        return emptyList;
    }

    private TilePosition FindEmptySquare(TileMap map, int corner, out bool success)
    {
        // Picks a random tile in a 10-by-10 area at a map corner (0 is low x and y, 1 is high x
        // and low y, 2 is both high, 3 is low x and high y) and retries up to 30 times while it is
        // blocked. map.size.x bounds both axes, so size 40 with corner 2 draws from the range
        // starting at 30.
        int count = 0;
        int defaultRange = 10;
        int mapSize = map.size.x;
        int x = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);
        int y = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);

        if (corner == 1)
        {
            x = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
            y = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);
        }
        else if (corner == 2)
        {
            x = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
            y = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
        }
        else if (corner == 3)
        {
            x = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);
            y = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
        }

        while (map.IsPositionBlocked(new TilePosition(x, y)) && count < 30)
        {
            x = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);
            y = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);

            if (corner == 1)
            {
                x = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
                y = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);
            }
            else if (corner == 2)
            {
                x = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
                y = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
            }
            else if (corner == 3)
            {
                x = NonBattleRandomGenerator.GetInstance().Range(0, defaultRange);
                y = NonBattleRandomGenerator.GetInstance().Range(mapSize - defaultRange, mapSize);
            }

            count++;
        }

        var pos = new TilePosition(x, y);
        // success is false if every attempt landed on a blocked tile; the last position is still
        // returned.
        success = !map.IsPositionBlocked(pos);
        return pos;
    }

    private void EndActiveConga()
    {
        // Requires units to be non-null; resetting the countdown makes Update treat the conga as
        // over.
        congaTime = 0;

        for (int i = 0; i < units.Count; i++)
        {
            CanvasUnitEntityComponent unit = units[i];
            unit.LeaveConga();
        }

        units = null;
    }
}
