/*
 * Builds a grid of tiles where units may be deployed. From a WalkCostMap it measures each tile's
 * distance to the nearest wall and building, and it rules out tiles within the given boundaries. A
 * separate trigger grid can be narrowed to rectangles, and CanDeployAtPoint requires both grids to
 * be true. GenerateDeployabilityMap resets the trigger grid to true, so SetDeployableAreas must be
 * called after it for the restriction to hold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeployabilityMap
{
    /// <summary>
    /// Shared scratch vector reused by every instance in SetDeployableAreas, so the loop allocates
    /// nothing.
    /// </summary>
    private static Vector2 cachedVector = new Vector2(0f,0f);

    private int sizeX;
    private int sizeY;

    private bool[,] map;
    /// <summary>
    /// Kept after generation for DistanceFromBuildingAtPoint. A value of -1 marks a tile with no
    /// walk node or no route found.
    /// </summary>
    private int[,] buildingDistanceMap;
    private bool[,] triggerMap;

    public bool canDeployInOuterArea = true;
    
    
    public DeployabilityMap(int pSizeX, int pSizeY)
	{
        sizeX = pSizeX;
		sizeY = pSizeY;

        map = new bool[sizeX, sizeY];
        triggerMap = new bool[sizeX,sizeY];
        buildingDistanceMap = new int[sizeX, sizeY];
	}

    /// <summary>
    /// Allocates fresh grids, discarding all previous contents until the map is generated again.
    /// </summary>
    public void Resize(int pSizeX, int pSizeY)
    {
        sizeX = pSizeX;
        sizeY = pSizeY;

        map = new bool[sizeX, sizeY];
        triggerMap = new bool[sizeX, sizeY];

        buildingDistanceMap = new int[sizeX, sizeY];
    }

    public void GenerateDeployabilityMap(WalkCostMap walkmap, int wallBoundary, int buildingBoundary)
    {
        int[,] wallDistanceMap = new int[sizeX, sizeY];
        for(int x=0;x<sizeX;x++)
        {
            for(int y=0;y<sizeY;y++)
            {
                buildingDistanceMap[x,y] = 0;
            }
        }

        for (int x = 0; x < sizeX; x++)
        {
            for (int y = 0; y < sizeY; y++)
            {
                WalkCostNode current = walkmap.GetNodeAtPos(new TilePosition(x, y));
                if (current != null)
                {
                    // Any tile holding a visible, non-trap entity gets distance 0, which is within
                    // every non-negative boundary, so it becomes undeployable.
                    if (current.containedEntity != null && current.containedEntity.entityType != EntityType.EntityType_Trap && !current.containedEntity.IsInvisibleInBattle)
                    {
                        wallDistanceMap[x, y] = 0;
                        buildingDistanceMap[x, y] = 0;
                    }
                    else
                    {
                        // Tiles farther away than 1.5 times the boundary skip the route search and
                        // use the rounded-up straight distance. For example, with wallBoundary 2
                        // the cutoff is 3, and a direct distance of 4.2 stores 5, which stays
                        // deployable.
                        if(current.GetDirectDistanceToTarget(EntityType.EntityType_Wall) > (wallBoundary*1.5f))
                        {
                            wallDistanceMap[x, y] = Mathf.CeilToInt(current.GetDirectDistanceToTarget(EntityType.EntityType_Wall));
                        }
                        else
                        {
                            var wallRoute = current.GetNodeRoute(EntityType.EntityType_Wall, EntityType.EntityType_Wall, EntityType.EntityType_Wall);
                            wallDistanceMap[x, y] = wallRoute.Count;
                            // An empty route is stored as -1, which the filling loop treats as no
                            // restriction.
                            if(wallRoute.Count == 0)
                            {
                                wallDistanceMap[x,y] = -1;
                            }
                        }

                        if (current.GetDirectDistanceToTarget(EntityType.EntityType_AnyBuilding) > (buildingBoundary*1.5f))
                        {
                            buildingDistanceMap[x, y] = Mathf.CeilToInt(current.GetDirectDistanceToTarget(EntityType.EntityType_AnyBuilding));
                        }
                        else
                        {
                            var buildingRoute = current.GetNodeRoute(EntityType.EntityType_AnyBuilding, EntityType.EntityType_AnyBuilding, EntityType.EntityType_AnyBuilding);
                            buildingDistanceMap[x, y] = buildingRoute.Count;
                            if (buildingRoute.Count == 0)
                            {
                                buildingDistanceMap[x, y] = -1;
                            }
                        }
                    }
                }
                else
                {
                    wallDistanceMap[x, y] = -1;
                    buildingDistanceMap[x, y] = -1;
                }
            }
        }
        // The same index walks all four edges, so this covers the full border only when sizeX
        // equals sizeY. Border tiles are always deployable and triggered.
        for (int x = 0; x < sizeX; ++x)
        {
            map[x, 0] = true;
            map[x, sizeY - 1] = true;
            map[0, x] = true;
            map[sizeX - 1, x] = true;

            triggerMap[x,0] = true;
            triggerMap[x,sizeY-1] = true;
            triggerMap[0,x] = true;
            triggerMap[sizeX-1,x] = true;
        }

        //Now filling up the rest of the map.
        for (int x = 1; x < sizeX - 1; ++x)
        {
            for (int y = 1; y < sizeY - 1; ++y)
            {
                bool deployable = true;
                int wallDistance = wallDistanceMap[x, y];
                int buildingDistance = buildingDistanceMap[x, y];
                // For example, with wallBoundary 2, a distance of 2 blocks the tile, while 3 or -1
                // does not.
                if (wallDistance != -1 && wallDistance <= wallBoundary)
                {
                    deployable = false;
                }
                if (buildingDistance != -1 && buildingDistance <= buildingBoundary)
                {
                    deployable = false;
                }
                map[x, y] = deployable;
                triggerMap[x, y] = true;
            }
        }
    }

	/// <summary>
	/// Out-of-grid positions return false instead of throwing.
	/// </summary>
	public bool CanDeployAtPoint(TilePosition pos)
	{
		if (pos.x < 0 || pos.y < 0 || pos.x >= sizeX || pos.y >= sizeY) return false;
        return (map[pos.x,pos.y] && triggerMap[pos.x,pos.y]);
	}

    public bool CanDeployAtPoint(int x, int y)
    {
        if (x < 0 || y < 0 || x >= sizeX || y >= sizeY) return false;
        return (map[x, y] && triggerMap[x,y]);
    }

    /// <summary>
    /// There is no bounds check here, unlike CanDeployAtPoint.
    /// </summary>
    public int DistanceFromBuildingAtPoint(TilePosition pos)
    {
        return buildingDistanceMap[pos.x,pos.y];
    }

    /// <summary>
    /// Returns the live array, so changes made by callers alter this map.
    /// </summary>
    public bool[,] GetFullMap()
	{
		return map;
	}

    /// <summary>
    /// Replaces the whole trigger grid, borders included. A tile counts when its integer coordinate
    /// point lies inside any rect. An empty list leaves every tile untriggered and therefore
    /// undeployable.
    /// </summary>
    public void SetDeployableAreas(List<Rect> rects)
    {
        canDeployInOuterArea = false;
        for(int i=0;i<sizeX;i++)
        {
            for(int j=0;j<sizeY;j++)
            {
                cachedVector.x = i;
                cachedVector.y = j;

                bool mapIsInTriggerRect = false;
                for (int k = 0; k < rects.Count; k++)
                {

                    if (rects[k].Contains(cachedVector))
                    {
                        mapIsInTriggerRect = true;
                    }
                }

                triggerMap[i, j] = mapIsInTriggerRect;
            }
        }
    }
}
