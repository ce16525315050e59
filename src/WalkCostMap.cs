using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one node per tile with walking costs and neighbour links, and spreads distances in bounded
/// steps per frame so a change does not recompute the whole map at once.
/// </summary>
public class WalkCostMap
{
	TileMap parentMap;
	int sizeX, sizeY;

	public bool shouldRegenerate = false;
	bool shouldFullyRegenerate = false;

	// generated once all at the beginning of the match
	// created inside CreateNodes (and remains the same between regenerations)
	WalkCostNode[,] allNodes;
	// generated once at the beginning of the match and after changes (ie a wall is destroyed)
	// created once inside RegenerateFromScratch, but changed between regenerations
	WalkCostNode[,] nodesToUpdate;
	// selects which of the two rows of nodesToUpdate holds the current queue
	// the other row receives the nodes queued for the next iteration
	int currentNodesToUpdate;

	/// <summary>
	/// Rounds of distance spreading per Update; higher values finish sooner at a larger per-frame
	/// cost.
	/// </summary>
	public int regenerationIterations = 2;

	// pSizeX is the x component of the tileMap
	// pSizeY is the y component of the tileMap
	// parent refers to the TileMap object in TileMap.cs that is passed into the WalkCostMap constructor from TileMap.cs
	public WalkCostMap( int pSizeX, int pSizeY, TileMap parent )
	{
		parentMap = parent;
		sizeX = pSizeX;
		sizeY = pSizeY;
	}

	public void Resize(int pSizeX, int pSizeY)
	{
		sizeX = pSizeX;
		sizeY = pSizeY;

		// Old nodes are reused and keep their links; nodes beyond the old size are created and
		// linked to their neighbours, and nodes beyond the new size are dropped.
		int originalSizeX = allNodes.GetLength(0);
		int originalySizeY = allNodes.GetLength(1);
		WalkCostNode[,] newNodes = new WalkCostNode[sizeX,sizeY];

		com.torvinex.panda.proto.GlobalSettings settings = GameManager.instance.gameConfig.globalSettings;
		for( int i = 0; i < sizeX; ++i )
		{
			for( int j = 0; j < sizeY; ++j )
			{
				WalkCostNode node;
				if (i < originalSizeX && j < originalySizeY)
				{
					// on the original parts of the map, we can just use the pre-existing nodes
					node = allNodes[i,j];
				}
				else
				{
					// for the newly added parts of the map, we create fresh empty nodes
					node = new WalkCostNode(new TilePosition(i,j), new Vector2(0,0), 0.4f, settings);
				}

				newNodes[i,j] = node;
			}
		}

		allNodes = newNodes;
		for( int i = 0; i < sizeX; ++i )
		{
			for( int j = 0; j < sizeY; ++j )
			{
				if (i >= originalSizeX || j >= originalySizeY)
				{
					ConnectNodeToAllNeighbours(allNodes[i,j]);
				}
			}
		}
		// Distances are reset and the queue rebuilt because the grid size changed.
		RegenerateFromScratch();
	}
	
	public void CreateNodes()
	{
		allNodes = new WalkCostNode[sizeX,sizeY];


		com.torvinex.panda.proto.GlobalSettings settings = GameManager.instance.gameConfig.globalSettings;
		for( int i = 0; i < sizeX; ++i )
		{
			for( int j = 0; j < sizeY; ++j )
			{
				WalkCostNode node = new WalkCostNode(new TilePosition(i,j), new Vector2(0,0), 0.4f, settings);
				// all nodes: 2D array of size sizeX by sizeY with each element (node) created here in this function
				allNodes[i, j] = node;

				// connects the node to its neighbours that have already been created
				if( i > 0 )
				{
					node.ConnectNode(allNodes[i - 1, j], true);

					if( j > 0 )
					{
						// neighbour at j - 1
						node.ConnectNode(allNodes[i, j - 1], true);
						// diagonal
						node.ConnectNode(allNodes[i - 1, j - 1], true);
					}

					if (j < sizeY - 1)
					{
						// diagonal on the other side
						node.ConnectNode(allNodes[i - 1, j + 1], true);
					}
				}
				else if( j > 0 )
				{
					node.ConnectNode(allNodes[i, j - 1], true);
				}
			}
		}
    }

    // called when the map was changed (ie resizing the map)
	// gathers all nodes with containedEntity meaning all nodes with a structure on it (ie walls) and resets the distances of every node
	public void RegenerateFromScratch()
	{
		if (allNodes == null)
		{
			CreateNodes();
		}

        // create the array nodesToUpdate once, and again when the map grows beyond its capacity
        if (nodesToUpdate == null || nodesToUpdate.GetLength(1) < sizeX * sizeY * 6)
        {
            // Six entries per tile bounds the queue, on the assumption that no round queues more
            // than that; the array is recreated when a Resize needs a larger capacity.
            int maxSize = sizeX * sizeY * 6;
            nodesToUpdate = new WalkCostNode[2, maxSize];
        }

        int count = 0;
        for (int i = 0; i < sizeX; ++i)
        {
            for (int j = 0; j < sizeY; ++j)
            {
				// all nodes has all nodes created at the beginning of the battle
                WalkCostNode node = allNodes[i, j];
				// find nodes that has a structure on it ie a wall (not a NOT empty node)
				if (node.containedEntity != null)
				{
                    // count starts at 0 to overwrite nodesToUpdate
                    nodesToUpdate[currentNodesToUpdate, count] = node;
					++count;
				}
                // regenerate the node to have distance = -1
				node.ResetDistances();
			}
        }

        // null terminate
        nodesToUpdate[currentNodesToUpdate, count] = null;
    }

    // processes at most numIterations rounds of the queued nodes
    // returns true when there are no more nodes left to update
    public bool RegenerateWalkMap(int numIterations, bool fromScratch)
{
    if (fromScratch)
    {
        RegenerateFromScratch();
    }

    // currentNodesToUpdate holds 0 or 1 only at all times but ALTERNATES like on/off...
    // 0 -> 1, 1 -> 0, 0 -> 1, 1 -> 0 ...
    for (int iteration = 0;
        nodesToUpdate[currentNodesToUpdate, 0] != null && iteration < numIterations;
        ++iteration)
    {
        int count = 0;
        int count2 = 0;

        if (currentNodesToUpdate == 0)
        {
            // the next iteration reads from row 1
            count2 = 1;
        }

        // go through the current queue; neighbours that need updating are added to row count2

        int count3 = 0;
		WalkCostNode t = nodesToUpdate[currentNodesToUpdate, count3];

        while (t != null)
        {
	        // returns the number of neighbours that were queued for the next iteration
	        int processedNeighbours = t.CalculateNeighbours(count, count2, nodesToUpdate);

	        count += processedNeighbours;

            ++count3;
            t = nodesToUpdate[currentNodesToUpdate, count3];
        }

        // swap for next iteration
        currentNodesToUpdate = count2;
        // The new row is terminated at its filled length, hiding entries left from an earlier
        // round.
        nodesToUpdate[currentNodesToUpdate, count] = null;
    }

    var bFinished = nodesToUpdate[currentNodesToUpdate, 0] == null;
    if(bFinished)
    {
        // Once finished, nothing more is queued until a tile changes.
        shouldRegenerate = false;
    }


    return bFinished;
}

	public WalkCostNode GetNodeAtPos( TilePosition pos )
	{
		if( pos.x >= 0 && pos.x < sizeX && pos.y >= 0 && pos.y < sizeY )
		{
			return allNodes[pos.x, pos.y];
		}

		return null;
	}

	public int GetValueAtPos( TilePosition pos, EntityType type )
	{
		WalkCostNode node = GetNodeAtPos( pos );
		if( node != null )
		{
			return node.distances[(int)type];
		}

		// -1 marks a position outside the map, the same value as a reset distance.
		return -1;
	}
	
	// creates the nodes and calculates every tile of the map
	public void Generate()
	{
		CreateNodes();
		for( int i = 0; i < sizeX; ++i )
		{
			for( int j = 0; j < sizeY; ++j )
			{
                // calculate node at position tilePosition (ie 1, 1)
				CalculateMapForAllEntitiesAtPosition( new TilePosition(i, j) );
			}
		}
	}
	
	public void CalculateMapForAllEntitiesAtPosition( TilePosition pos )
	{
		TileContainer tile = parentMap.GetTileContainerAtPosition(OwnerType.Owner_Defence, pos );
		if( RecalculateTile( tile, pos ) )
		{
			// Any tile whose entity changed forces the next regeneration to rebuild the queue from
			// scratch.
			shouldRegenerate = shouldFullyRegenerate = true;
		}
	}

    // tile is the TileContainer at a specific pos
	private bool RecalculateTile(TileContainer tile, TilePosition pos)
	{
		TileEntity entity = null;
		if (tile != null)
		{
			entity = tile.GetBuildingEntity();
		}

		return RecalculateTile(pos, entity);
	}

	// changes a WalkCostNode.containedEntity when it differs from the chosen entity
	private bool RecalculateTile(TilePosition pos, TileEntity chosenEntity)
	{
		bool bNewEntityOverrides = false;
		WalkCostNode node = GetNodeAtPos(pos);

		TileEntity oldEntity = null;
		if(node != null)
		{
			oldEntity = node.containedEntity;
		}


		 // Recomputing happens only when the entity changes; the same entity on the same tile
		 // leaves costs and links untouched.
		 if (oldEntity != chosenEntity)
         {
			CalculateNodeWithEntity(node, chosenEntity, pos);

            bNewEntityOverrides = true;
         }

		return bNewEntityOverrides;
	}

    // node refers to the node at a position on the map
    // chosenEntity refers to the structure (wall presumably)
    // pos refers to the position of the tile
	// calls in DisconnectNeighbours or ConnectNodeToAllNeighbours if chosenEntity is valid
	void CalculateNodeWithEntity(WalkCostNode node, TileEntity chosenEntity, TilePosition pos)
	{
		if (node == null)
		{
			// if node is NULL, probably wasn't created in the beginning
			return;
		}

		if (chosenEntity == null || chosenEntity.template == null)
		{
            // get rid of the pre-existing entity and thereby the cost of the walk AND revert the cost of the walk back to empty cost walk
			node.SetEntity(null);
            ConnectNodeToAllNeighbours(node);
			// Links are restored before the cost reset, undoing any edge disconnection from a
			// previous building on this tile.
			node.traversalCost = GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
		}
		else
		{
			BuildingTemplate template = chosenEntity.template as BuildingTemplate;

			// chosen entity may not be a building
			if (template == null)
			{
                // get rid of the preexisting entity and thereby the cost of the walk AND revert the cost of the walk back to empty cost walk
				node.SetEntity(null);
                ConnectNodeToAllNeighbours(node);
				node.traversalCost = GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
				return;
			}
            
            // both node and chosenEntity are valid (ie they exist).
            node.SetEntity(chosenEntity);

            // the position of the tileEntity
            TilePosition entityPos = chosenEntity.GetTilePos();
			TilePosition entitySize = chosenEntity.GetTileSize();

			// A 1x1 building is crossed at a cost scaled by its health, so units may break through
			// instead of walking around it.
			if( entitySize.x == 1 && entitySize.y == 1 )
			{
				// only buildings with a size of 1x1 will hit this code
				int cost = CalculateWalkCost(chosenEntity);
				node.traversalCost = cost;
                ConnectNodeToAllNeighbours(node); // all empty nodes will still be connected to this node with the walk cost
			}
			else
			{
				// building is actually large, so we need to make some nodes traversable on the outside, so that units can walk along the wall...

				// this is true for all campie buildings. We need to make these blocking so that units could not go behind these buildings
				// tiles inside the camp's area, but not on its outer two rings, are handled like any other building tile below
				if( template.type == "troopcamp" && ( pos.x <= entityPos.x + 1 || pos.y <= entityPos.y + 1 || pos.x >= entityPos.x + entitySize.x - 2 || pos.y >= entityPos.y + entitySize.y - 2 ) )
				{
                    // check whether the tile is on one of the inner corners of the troop camp
					TilePosition neighbour1 = new TilePosition(0, 0);
					TilePosition neighbour2 = new TilePosition(0, 0);
	                bool hasCampieCorner = false;

					// going counter-clockwise from the corner at the camp's origin
	                if (pos.x == entityPos.x + 1 && pos.y == entityPos.y + 1)
	                {
		                neighbour1 = new TilePosition(pos.x + 1, pos.y);
		                neighbour2 = new TilePosition(pos.x, pos.y + 1);
		                hasCampieCorner = true;
	                }
	                else if (pos.x == entityPos.x + 1 && pos.y == entityPos.y + entitySize.y - 2)
	                {
		                neighbour1 = new TilePosition(pos.x + 1, pos.y);
		                neighbour2 = new TilePosition(pos.x, pos.y - 1);
		                hasCampieCorner = true;
	                }
	                else if (pos.x == entityPos.x + entitySize.x - 2 && pos.y == entityPos.y + entitySize.y - 2)
	                {
		                neighbour1 = new TilePosition(pos.x - 1, pos.y);
		                neighbour2 = new TilePosition(pos.x, pos.y - 1);
		                hasCampieCorner = true;
	                }
	                else if (pos.x == entityPos.x + entitySize.x - 2 && pos.y == entityPos.y + 1)
	                {
		                neighbour1 = new TilePosition(pos.x - 1, pos.y);
		                neighbour2 = new TilePosition(pos.x, pos.y + 1);
		                hasCampieCorner = true;
	                }

	                if (hasCampieCorner)
	                {
                        // if a tile is at one of the campie buildings corners, disconnect both of the tile's neighbours
		                DisconnectNeighbours(neighbour1, neighbour2);
	                }
				}
                // tiles on the edge of the building
				else if (pos.x == entityPos.x || pos.y == entityPos.y || pos.x == entityPos.x + entitySize.x - 1 || pos.y == entityPos.y + entitySize.y - 1)
				{
					// by default, we disallow any diagonal walking on the outside of the wall
                    node.traversalCost = GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
                    
					if (entitySize.x == 2 && entitySize.y == 2)
					{
						// Picks the 2x2 block that starts at the building's origin on each axis;
						// for example the tile at the far x edge uses a block starting one column
						// back, which covers the whole building along that axis.
						int xOffset = (pos.x == entityPos.x ? 0 : -1);
						int yOffset = (pos.y == entityPos.y ? 0 : -1);
						DisconnectNeighbours(node, pos.x + xOffset, pos.y + yOffset);
						
					}
					else // larger buildings...
					{ 
                        // the neighbours to disconnect at a corner of the building
						TilePosition edgePoint1 = new TilePosition(0, 0);
						TilePosition edgePoint2 = new TilePosition(0, 0);
						bool bOnEdge = false;
					    
                        // corners are checked going COUNTERCLOCKWISE starting from the building's origin
						if( pos.x == entityPos.x && pos.y == entityPos.y )
						{
							edgePoint1 = new TilePosition( pos.x + 1, pos.y );
							edgePoint2 = new TilePosition( pos.x, pos.y + 1 );
							bOnEdge = true;
						}
						else if( pos.x == entityPos.x && pos.y == entityPos.y + entitySize.y - 1 )
						{
							edgePoint1 = new TilePosition( pos.x + 1, pos.y );
							edgePoint2 = new TilePosition( pos.x, pos.y - 1 );
							bOnEdge = true;
						}
						else if( pos.x == entityPos.x + entitySize.x - 1 && pos.y == entityPos.y + entitySize.y - 1 )
						{
							edgePoint1 = new TilePosition( pos.x - 1, pos.y );
							edgePoint2 = new TilePosition( pos.x, pos.y - 1 );
							bOnEdge = true;
						}
						else if( pos.x == entityPos.x + entitySize.x - 1 && pos.y == entityPos.y )
						{
							edgePoint1 = new TilePosition( pos.x - 1, pos.y );
							edgePoint2 = new TilePosition( pos.x, pos.y + 1 );
							bOnEdge = true;
						}


						if ( bOnEdge )
						{
							// At a corner the two edge tiles next to it are unlinked, so units
							// cannot cut diagonally around the corner.
							DisconnectNeighbours(edgePoint1, edgePoint2);
						}

					}
                        

                    // override radii of nodes on the edge of the polygon
					float oeRatio = template.walkableEdgeSize;
					// walkableEdgeSize scales a tile half-width of 0.45; with 1.0 the radius is
					// 0.45 and no offset is added, with 0.5 the radius is 0.225 and the point
					// moves 0.225 outward.
					float radius =  oeRatio  * 0.45f;

					// set offset correctly, this moves the targeting point away from the wall, so troops don't spread along walls so much
					node.radius = radius;
					Vector2 tileOffset = new Vector2(0, 0);
					float newSize = 0.45f - radius;
					if (pos.x == entityPos.x)
					{
						tileOffset.x -= newSize;
					}
					else if (pos.x == entityPos.x + entitySize.x - 1)
					{
						tileOffset.x += newSize;
					}

					if (pos.y == entityPos.y)
					{
						tileOffset.y -= newSize;
					}
					else if (pos.y == entityPos.y + entitySize.y - 1)
					{
						tileOffset.y += newSize;
					}

	                node.tileOffset = tileOffset;
				}
                // position is inside the building, so walking here costs as much as crossing the building
                else
                {
                    // Interior tiles cost as much as breaking the building, so routes cross it
                    // only when walking around is dearer.
                    node.traversalCost = CalculateWalkCost(chosenEntity);
                    ConnectNodeToAllNeighbours(node);
                }
			}
		}
	}

	 static public int CalculateWalkCost(TileEntity entity)
	{
		// Example: base 10 and 0.5 per hp with 300 health gives 10 + 150 = 160; the fractional
		// part is truncated.
		int cost = GameManager.instance.gameConfig.globalSettings.wallCrossBaseCost + (int)(GameManager.instance.gameConfig.globalSettings.wallCrossCostPerHP * entity.GetHealth());

        return cost;
	}

    // called in CalculateNodeWithEntity() for 2x2 buildings
	// disconnects the node from the nodes in the 2x2 block starting at startX, startY
    void DisconnectNeighbours(WalkCostNode node, int startX, int startY)
    {
        for (int i = startX; i <= startX + 1; ++i)
        {
            for (int j = startY; j <= startY + 1; ++j)
            {
                if (i >= 0 && i < sizeX && j >= 0 && j < sizeY)
                {
					TilePosition tmp = new TilePosition(i, j);
					WalkCostNode neighbourNode = GetNodeAtPos(tmp);
                    if (neighbourNode != null && neighbourNode != node)
                    {
                        neighbourNode.DisconnectNeighbour(node);
                    }
                }
            }
        }
    }

    // called in CalculateNodeWithEntity()
	void DisconnectNeighbours(TilePosition pos1, TilePosition pos2)
	{
		WalkCostNode node1 = GetNodeAtPos(pos1);
		WalkCostNode node2 = GetNodeAtPos(pos2);

		if (node1 != null && node2 != null && node1 != node2)
		{
			node1.DisconnectNeighbour(node2);
		}
	}

    // called in CalculateNodeWithEntity()
    void ConnectNodeToAllNeighbours(WalkCostNode node)
    {
        int posX = node.tilePos.x;
        int posY = node.tilePos.y;
        for (int x = -1; x <= 1; ++x)
        {
            for (int y = -1; y <= 1; ++y)
            {
                if (x != 0 || y != 0)
                {
                    int neighX = posX + x;
                    int neighY = posY + y;

                    if (neighX >= 0 && neighX < sizeX && neighY >= 0 && neighY < sizeY)
                    {
                        WalkCostNode neighbourNode = allNodes[neighX, neighY];
                        neighbourNode.ConnectNode(node, true);
                    }
                }
            }
        }
    }

    // called in Update
	// regenerates walk costs around the region where tiles have changed
	// shouldFullyRegenerate determines if the queue is rebuilt from scratch first
	public void ConsiderRegenerating()
	{
		if( shouldRegenerate )
		{
			var bFinished = RegenerateWalkMap( regenerationIterations, shouldFullyRegenerate );

			shouldRegenerate = !bFinished;
			shouldFullyRegenerate = false;
		}
	}

	public void Update( float timeDelta)
	{
		ConsiderRegenerating();
	}


	// create a 2D array of size sizeX by sizeY with each element storing the distance of a node...
	public int[,] GenerateWalkDistanceMap(EntityType type)
	{
		int[,] distanceArray = new int[sizeX, sizeY];

		for( int i = 0; i < sizeX; ++i)
		{
			for( int j = 0; j < sizeY; ++j)
			{
				distanceArray[i, j] = GetValueAtPos(new TilePosition(i, j), type);
			}
		}

		return distanceArray;
	}

	public float[,] GenerateDirectDistanceMap(EntityType type)
	{
		float[,] distanceArray = new float[sizeX, sizeY];

		for( int i = 0; i < sizeX; ++i)
		{
			for( int j = 0; j < sizeY; ++j)
			{
				float directDistance = -1;
				var node = GetNodeAtPos(new TilePosition(i,j));
				if (node != null)
				{
					directDistance = (float)node.directDistances[(int)type];
				}
				distanceArray[i, j] = directDistance;
			}
		}

		return distanceArray;
    }

	public int[,] GenerateWalkShortRangeAnyBuildingCostMap()
	{
		int[,] costMap = new int[sizeX, sizeY];

		for( int i = 0; i < sizeX; ++i)
		{
			for( int j = 0; j < sizeY; ++j)
			{
				int cost = -1;
				WalkCostNode node = GetNodeAtPos(new TilePosition(i, j));
				if (node != null)
				{
					cost = node.shortRangeDistanceNonWall;
				}
				costMap[i, j] = cost;
			}
		}

		return costMap;
	}

	public int[,] GenerateWalkLongRangeAnyBuildingCostMap()
	{
		int[,] costMap = new int[sizeX, sizeY];

		for( int i = 0; i < sizeX; ++i)
		{
			for( int j = 0; j < sizeY; ++j)
			{
				int cost = -1;
				WalkCostNode node = GetNodeAtPos(new TilePosition(i, j));
				if (node != null)
				{
					cost = node.longRangeDistanceNonWall;
				}
				costMap[i, j] = cost;
			}
		}

		return costMap;
	}

	public int[,] GenerateWalkCostMap()
	{
		int[,] costMap = new int[sizeX, sizeY];

		for( int i = 0; i < sizeX; ++i)
		{
			for( int j = 0; j < sizeY; ++j)
			{
				costMap[i,j] = GetTraversalCost(new TilePosition(i,j));
			}
		}

		return costMap;
	}

	//debug, to draw the connections in the map...
	public List<WalkCostNode> GetAllNodesDebug()
	{
		List<WalkCostNode> ret = new List<WalkCostNode>();

		foreach( var node in allNodes )
		{
			ret.Add( node );
		}

		return ret;
	}

	public int GetTraversalCost(TilePosition pos)
	{
		if( IsPosValid(pos) )
		{
			WalkCostNode goal = GetNodeAtPos( pos );
			return goal.traversalCost;
		}
		
		// Off-map positions return int.MaxValue so any route that adds them up compares as the
		// worst; adding to it can overflow.
		return int.MaxValue;
	}
	
	bool IsPosValid(TilePosition pos)
	{
		return (pos.x >= 0 && pos.x < sizeX && pos.y >= 0 && pos.y < sizeY);
	}

    // recalculates the tile at pos as empty
    public void CalculateForRemoveEntity(TileEntity entity, TilePosition pos)
    {
		// The entity argument is not used; the tile is treated as empty whatever was there before.
		if (RecalculateTile(pos, null))
		{
		    shouldFullyRegenerate = shouldRegenerate = true;
		}
    }

    // recalculates the tile at pos with the given entity on it
    public void CalculateForAddEntity( TileEntity entity, TilePosition pos )
	{
		if( RecalculateTile(pos, entity) )
		{
			shouldFullyRegenerate = shouldRegenerate = true;
		}
	}
}
