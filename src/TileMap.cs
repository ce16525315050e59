/*
 * Keeps the master record of which entities stand on which tiles of the world, and answers
 * placement, targeting, range, deployment and resource queries from it. Each owner side has its
 * own grid layer and entity list. Entities mostly enter and leave through per-owner add and
 * removal queues that Update and PreBattleUpdate drain. Queueing changes the walk-cost map at
 * once, while tile containers, allEntities and the resource lists change only when the queue is
 * drained. Init must run after construction and before any other call, and several range queries
 * return reused list fields that the next call clears. An edit-mode holding area lets buildings be
 * lifted off the map and later placed again or restored to where they started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Raised from UpdateEntityPosition each time an entity is registered as new on the map, not on
/// moves; this includes drained queued adds and entities placed back from the edit-mode holding
/// area.
/// </summary>
public delegate void TileMapEntityHandler(TileEntity entity);
/// <summary>
/// Raised after RegenerateWalkabilityMap rebuilds the deployability map and after
/// SetTroopDeployableAreas replaces its areas, passing this map and the updated DeployabilityMap.
/// </summary>
public delegate void DeployMapGenerationHandler( TileMap tilemap, DeployabilityMap deployMap);
/// <summary>
/// Receives a specific resource type when storages are filled, spent or cleared, and
/// ResourceTypes_Count when a storage, mine or carrier joins or leaves the map outside edit mode.
/// </summary>
public delegate void ResourceAmountChangedHandler(ResourceTypes resourceType);

/*
 *  Handles collision detection within the world, the only master source for this information.
 *  Maintains a grid of tile containers which can tell which entities exist at which position.
 * 
 */

public class TileMap
{
	/// <summary>
	/// Indexed [owner, x, y]: one full layer of containers per OwnerType cast to int, so an entity
	/// is recorded only in its own owner's layer and opponent lookups read the other layer.
	/// </summary>
	TileContainer[,,] tiles;
	/// <summary>
	/// One list per owner index; an entity joins when its add is processed and leaves when its
	/// removal is processed, not at the moment it is queued.
	/// </summary>
	List<TileEntity> [] allEntities;				// all entities that are alive or dead

	/// <summary>
	/// Drained once per Update or PreBattleUpdate, removals before adds for each owner index.
	/// </summary>
	List<TileEntity> [] removalQueues;				// entities queued for removal / 0 - defence / 1 - attack
	/// <summary>
	/// Queued entities already count toward walk costs, because QueueForAdd updates the walk map
	/// straight away, and toward GetNumTroopsAliveBelongingTo.
	/// </summary>
	List<TileEntity> [] addQueues;					// entities queued for addition / 0 - defence / 1 - attack

	/// <summary>
	/// Entities for which IsResourceStorage is true, added and removed along with map registration
	/// but only while not in edit mode; spending and distribution walk this list in order.
	/// </summary>
	List<TileEntity> resourceStorages;
	/// <summary>
	/// Entities for which IsResourceMine is true, maintained the same way; TakeResourceFromBuilding
	/// searches it after the storages.
	/// </summary>
	List<TileEntity> resourceMines;
	/// <summary>
	/// Entities for which IsResourceCarrier is true, maintained the same way.
	/// </summary>
	List<TileEntity> resourceCarriers;

	/// <summary>
	/// Result buffer of GetAllOpponentsForEntityWithinExactRange; the same instance is cleared and
	/// returned on every call, so a caller must copy it to keep results past the next call.
	/// </summary>
	List<TileEntity> exactRangeEntities;
	/// <summary>
	/// Result buffer of GetAllEntitiesWithinExactRange, shared across calls in the same way.
	/// </summary>
	List<TileEntity> entitiesWithinExactRange;
	/// <summary>
	/// Result buffer of GetPotentialTargetsForEntityWithRange, cleared on each call.
	/// </summary>
	List<TileEntity> potentialTargetsWithRange;
	/// <summary>
	/// Result buffer of GetPotentialUnitTargetsForEntityWithRange, cleared on each call.
	/// </summary>
	List<TileEntity> potentialUnitTargetsForEntityWithRange;
	/// <summary>
	/// Result buffer of GetTileContainersWithinRange, cleared on each call.
	/// </summary>
	List<TileContainer> tileContainersWithinRange;

	/// <summary>
	/// Built in Init with this map as its owner; a cost above globalSettings.emptyTileWalkCost is
	/// what IsPositionBlocked and IsPositionWalkableByEntity treat as blocked.
	/// </summary>
	WalkCostMap walkMap;					// Individual costs for walking to another point on the map
	/// <summary>
	/// Current tile dimensions, set in Init from the world's size and replaced by Resize;
	/// IsTileWithinBounds, IsTileOnEdge and the straight-line searches read it.
	/// </summary>
	public TilePosition size;
    /// <summary>
    /// Decides which tiles the attacking side may deploy on; allocated in Init, filled by
    /// RegenerateWalkabilityMap and resized along with the map.
    /// </summary>
    private DeployabilityMap deployabilityMap;
    /// <summary>
    /// Trap charges by entity id; stays null until PopulateTrapsLeft first runs, and from then on
    /// RemoveEntityFromPosition also records a trap's charges as it leaves the map.
    /// </summary>
    private Dictionary<int,int> trapsLeft;
    /// <summary>
    /// Created lazily by GetCongaManager and updated on every unpaused Update.
    /// </summary>
    private CongaManager congaManager;
    /// <summary>
    /// Non-null only from StartFootballMatch until its StartMatch refuses or its Update returns
    /// false.
    /// </summary>
    private FootballManager footballManager;
    /// <summary>
    /// -1 means not yet computed; GetTroopCap fills it through UpdateTroopCap, and
    /// InvalidateCachedValues does not reset it.
    /// </summary>
    private int cachedTroopCap = -1;
    /// <summary>
    /// Any negative value means stale; reset by InvalidateCachedValues and
    /// InvalidateCachedCarpenter and refilled by GetCarpenterSlots.
    /// </summary>
    private int cachedCarpenterSlots = -1;
    /// <summary>
    /// Same sentinel scheme for GetCarpenterSlotsUsed.
    /// </summary>
    private int cachedCarpenterSlotsUsed = -1;

    /// <summary>
    /// Only stores the owning world; Init must be called before any other member, since every list,
    /// grid and map is created there.
    /// </summary>
    public TileMap ( GameWorld pOwnerWorld )
	{
        ownerWorld = pOwnerWorld;
    }

    public event TileMapEntityHandler onEntityAdded;
    public event DeployMapGenerationHandler onDeployMapGenerated;
    public event ResourceAmountChangedHandler onResourceAmountChanged;
    /// <summary>
    /// Raised when a building-type entity (entityType up to EntityType_DefensiveBuilding) is
    /// registered or moved, on single moves to the holding area, and once after each bulk move to
    /// the holding area.
    /// </summary>
    public event Action OnChangedLayout;

    /// <summary>
    /// The last registered entity whose template type is "castle"; reset to null when that entity
    /// leaves the map.
    /// </summary>
    public TileEntity commandCenter { get; private set; }
	public GameWorld ownerWorld { get; private set; }

    /// <summary>
    /// Builds both owner layers with a fresh TileContainer per tile, plus the per-owner queues and
    /// lists, sized from the world's current dimensions. The walk-cost map is then generated, with
    /// a single regeneration iteration configured in Canvas mode. The deployability map is only
    /// allocated here; it is filled later by RegenerateWalkabilityMap.
    /// </summary>
    public void Init ()
	{
		removalQueues = new List<TileEntity>[2];
		addQueues = new List<TileEntity>[2];
		allEntities = new List<TileEntity>[2];
		resourceStorages = new List<TileEntity>();
		resourceMines = new List<TileEntity>();
		resourceCarriers = new List<TileEntity>();
		exactRangeEntities = new List<TileEntity>();
		entitiesWithinExactRange = new List<TileEntity>();
		potentialTargetsWithRange = new List<TileEntity>();
		potentialUnitTargetsForEntityWithRange = new List<TileEntity>();
		tileContainersWithinRange = new List<TileContainer>();

		int mapWidth = ownerWorld.size.x;
		int mapHeight = ownerWorld.size.y;
		tiles = new TileContainer[2, mapWidth, mapHeight];
		size = new TilePosition(mapWidth, mapHeight);

		// multitask is the owner index, 0 and 1, matching the first grid dimension.
		for (int multitask = 0; multitask < 2; multitask++)
		{
			removalQueues[multitask] = new List<TileEntity>();
			addQueues[multitask] = new List<TileEntity>();
			allEntities[multitask] = new List<TileEntity>();

			for (int x = 0; x < mapWidth; x++)
			{
				for (int y = 0; y < mapHeight; y++)
				{
					tiles[multitask, x, y] = new TileContainer();
				}
			}
		}

		walkMap = new WalkCostMap(mapWidth, mapHeight, this);

		if (ownerWorld.mode == TileWorldMode.Canvas)
		{
			walkMap.regenerationIterations = 1;
		}
		walkMap.Generate();

        deployabilityMap = new DeployabilityMap(mapWidth, mapHeight);
    }

    /// <summary>
    /// Builds new owner layers at newSize, reusing the existing container for every tile inside
    /// both old and new bounds and creating empty ones elsewhere. Example: growing 40x40 to 44x40
    /// keeps columns 0 to 39 and adds empty columns 40 to 43; shrinking discards the containers
    /// past the new edge together with whatever they listed. The world's setup size is updated
    /// before the copy.
    /// </summary>
    public void Resize(TilePosition newSize)
    {
        var newTiles = new TileContainer[2, newSize.x, newSize.y];
        TilePosition oldSize = size;

        ownerWorld.Setup.Size = newSize;
        size = newSize;

        TileContainer tile;
        for (int multitask = 0; multitask < 2; multitask++)
        {
            for (int x = 0; x < newSize.x; x++)
            {
                for (int y = 0; y < newSize.y; y++)
                {
                    if (x < oldSize.x && y < oldSize.y)
                    {
                        tile = tiles[multitask, x, y];
                    }
                    else
                    {
                        tile = new TileContainer();
                    }
                    newTiles[multitask, x, y] = tile;
                }
            }
        }
        tiles = newTiles;
        walkMap.Resize(newSize.x, newSize.y);
        deployabilityMap.Resize(newSize.x, newSize.y);
        // Regeneration runs last so walk costs and deployability are rebuilt over the resized
        // maps.
        RegenerateWalkabilityMap();
    }

    public WalkCostMap GetWalkCostMap()
	{
		return walkMap;
	}

	/// <summary>
	/// Rebuilds walk and deployability data for the current layout, then starts trap-charge
	/// tracking so that traps removed from now on get their charges recorded.
	/// </summary>
	public void StartPreBattle()
	{
		RegenerateWalkabilityMap();

        PopulateTrapsLeft();
    }

    /// <summary>
    /// Regenerates the walk-cost map from scratch with 1000 iterations, then derives deployability
    /// from it using the wall and building boundary percentages from global settings. Listeners of
    /// onDeployMapGenerated are told afterwards, so they see the map built from the regenerated
    /// walk costs.
    /// </summary>
    public void RegenerateWalkabilityMap()
    {
        ReGenerateWalkCostMap(1000, true);
        int wallDeployablePercentage = GameManager.instance.gameConfig.globalSettings.wallDeployabilityBoundary;
        int buildingDeployablePercentage = GameManager.instance.gameConfig.globalSettings.buildingDeployabilityBoundary;

        // battleNode is null outside a battle, so the configured boundaries then always apply; a
        // battle node tagged "freedeploy" sets both to 0.
        if (ownerWorld.battleNode != null && NodeTemplateHelper.HasTag(ownerWorld.battleNode.nodeTemplate, "freedeploy"))
        {
            wallDeployablePercentage = buildingDeployablePercentage = 0;
        }
        deployabilityMap.GenerateDeployabilityMap(walkMap, wallDeployablePercentage, buildingDeployablePercentage);

        if (onDeployMapGenerated != null)
        {
            onDeployMapGenerated.Invoke(this, deployabilityMap);
        }
    }

    /// <summary>
    /// Calls handler for every registered entity, defence list first and then attack list; queued
    /// entities are not included. Count is re-read on each step.
    /// </summary>
    public void ForEachEntity (TileMapEntityHandler handler)
	{
		for( int i = 0; i < 2; ++i )
		{
			for(int e = 0; e < allEntities[i].Count; e++)
			{
				TileEntity entity = allEntities[i][e];
				handler(entity);
			}
		}
	}

	/// <summary>
	/// Registers an entity immediately: the entity is told first, then written into its owner's
	/// containers and lists through UpdateEntityPosition. Bonus troops for the building are
	/// populated only outside edit mode. Walk costs are not touched here; callers that need them
	/// use the walk-map helpers or go through QueueForAdd.
	/// </summary>
	void AddEntity (TileEntity entity)
	{
		entity.AddedToTileMap(this);

		// Set the tiles that cover the entity to have this as a contained entity
		// Then add it to the appropriate list
		UpdateEntityPosition( entity, entity.GetTilePos(), false);

		if (!isEditMode)
		{
			AddBonusTroopsForAddedEntity(entity);
		}
    }

	/// <summary>
	/// Immediate counterpart of AddEntity: clears the entity's containers and list entries at its
	/// current tile position without touching walk costs.
	/// </summary>
	void RemoveEntity (TileEntity entity)
	{
		RemoveEntityFromPosition(entity, entity.GetTilePos(), false);
	}

	/// <summary>
	/// Moves an entity only when every tile of its footprint at toPos passes
	/// IsPositionWalkableByEntity; otherwise nothing changes and false is returned. With moving
	/// set, containers are updated but allEntities, resource lists and all events except
	/// OnChangedLayout are left alone, and walk costs move from fromPos to toPos. fromPos must be
	/// where the entity is currently recorded, or its old containers keep listing it.
	/// </summary>
	public bool MoveEntity (TileEntity entity, TilePosition fromPos, TilePosition toPos)
	{
		bool success = false;
		if(IsPositionWalkableByEntity(entity, toPos))
		{
			// Containers are cleared at fromPos before being filled at toPos, so tiles shared by
			// both footprints end with the entity listed under the new position.
			RemoveEntityFromPosition(entity, fromPos, true);
			UpdateEntityPosition(entity, toPos, true);

            RemoveEntityFromWalkMap(entity, fromPos);
            AddEntityToWalkMap(entity, toPos);

			success = true;
		}
		else
		{
			// tried to move into an unwalkable tile - probably because command was issued before move was processed
		}
		return success;
	}

	/// <summary>
	/// Removes the entity from every container its footprint covers starting at pos; tiles outside
	/// the map are skipped. Example: a 2x2 entity at (5,5) leaves (5,5), (5,6), (6,5) and (6,6).
	/// When not moving it also leaves allEntities and, outside edit mode, the resource lists,
	/// clears commandCenter if it was that entity and invalidates the building caches.
	/// </summary>
	private void RemoveEntityFromPosition( TileEntity entity, TilePosition pos, bool moving)
	{
		TilePosition entitySize = entity.GetTileSize();
		for (int spaceX = 0; spaceX < entitySize.x; spaceX ++)
		{
			for (int spaceY = 0; spaceY < entitySize.y; spaceY ++)
			{
                TilePosition posOffset = new TilePosition(pos.x + spaceX, pos.y + spaceY);
				TileContainer containerTile = GetTileContainerAtPosition(entity.owner, posOffset);
				if( containerTile != null)
				{
					containerTile.RemoveEntity(entity);
				}
			}
		}

		if( !moving)
		{
			// remove from all entities
			int index = allEntities[(int)entity.owner].IndexOf(entity);
			if( index != -1)
			{
                allEntities[(int)entity.owner].RemoveAt(index);
			}

            // working out resources avaialble
			if (entity.IsResourceStorage() && !isEditMode)
			{
                resourceStorages.Remove(entity);

                // update the appropriate control panel
                if (onResourceAmountChanged != null)
                {
                    // ResourceTypes_Count is passed rather than a single type, as for every list
                    // change in this method and in UpdateEntityPosition.
                    onResourceAmountChanged.Invoke(ResourceTypes.ResourceTypes_Count);
                }
            }

            if (entity.IsResourceMine() && !isEditMode)
			{
                resourceMines.Remove(entity);

                // update the appropriate control panel
                if (onResourceAmountChanged != null)
                {
                    onResourceAmountChanged.Invoke(ResourceTypes.ResourceTypes_Count);
                }
            }

            if (entity.IsResourceCarrier() && !isEditMode)
			{
                resourceCarriers.Remove(entity);

                // update the appropriate control panel
                if (onResourceAmountChanged != null)
                {
                    onResourceAmountChanged.Invoke(ResourceTypes.ResourceTypes_Count);
                }
            }

			if(entity == commandCenter)
			{
				commandCenter = null;
			}

            InvalidateCachedValues();

            // trapsLeft exists only once PopulateTrapsLeft has run, so charges are recorded only
            // from then on; the entry for this id keeps the value it had at removal.
            if (trapsLeft != null)
            {
                BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
                if (buildingTemplate != null && buildingTemplate.trapRecharges > 0)
                {
                    trapsLeft[entity.GetId()] = entity.trapChargesAvailable;
                }
            }
        }
	}

	/// <summary>
	/// Adds the entity to each container under its footprint at pos; tiles off the map are logged
	/// on the debug channel and skipped, so a partly off-map entity is recorded only where the map
	/// exists.
	/// </summary>
	private void UpdateTileContainersForEntityAtPosition( TileEntity entity, TilePosition pos)
	{
		TilePosition entitySize = entity.GetTileSize();
		for(int spaceX = 0; spaceX < entitySize.x; spaceX++)
		{
			for(int spaceY = 0; spaceY < entitySize.y; spaceY++)
			{
                TilePosition posOffset = new TilePosition(pos.x + spaceX, pos.y + spaceY);
				TileContainer containerTile = GetTileContainerAtPosition(entity.owner, posOffset);
				if (containerTile != null)
				{
					containerTile.AddEntity(entity);
				}
				else
				{
                    Logger.DebugCh( "world", "Tried to get tile container for '" + entity.owner + "' at position '" + posOffset + "' but it was null.");
                }
			}
		}
	}

	/// <summary>
	/// Writes the entity into containers at pos. For a new registration (moving false) it also adds
	/// the entity to allEntities once, sets its parentTileMap, raises onEntityAdded, appends it to
	/// the matching resource lists outside edit mode, and makes a "castle" the command centre. A
	/// null entity is only logged as a warning.
	/// </summary>
	private void UpdateEntityPosition( TileEntity entity, TilePosition pos, bool moving)
	{
		if (entity != null)
		{
			UpdateTileContainersForEntityAtPosition(entity, pos );

			if(!moving)
			{
				// The Contains guard keeps allEntities free of duplicates when an entity already
				// present is registered again, as DoImmediateSwap does after placing it in the
				// list itself.
				if (!allEntities[(int)entity.owner].Contains(entity))
				{
					allEntities[(int)entity.owner].Add(entity);
				}

				entity.parentTileMap = this;

				if (onEntityAdded != null)
				{
					onEntityAdded(entity);
				}

                // working out resources avaialble
				if (entity.IsResourceStorage() && !isEditMode)
				{
					resourceStorages.Add(entity);

                    // update the appropriate control panel
                    if (onResourceAmountChanged != null)
                    {
                        onResourceAmountChanged.Invoke(ResourceTypes.ResourceTypes_Count);
                    }
                }

				if (entity.IsResourceMine() && !isEditMode)
				{
					resourceMines.Add(entity);

                    // update the appropriate control panel
                    if (onResourceAmountChanged != null)
                    {
                        onResourceAmountChanged.Invoke(ResourceTypes.ResourceTypes_Count);
                    }
                }

				if (entity.IsResourceCarrier() && !isEditMode)
				{
					resourceCarriers.Add(entity);

                    // update the appropriate control panel
                    if (onResourceAmountChanged != null)
                    {
                        onResourceAmountChanged.Invoke(ResourceTypes.ResourceTypes_Count);
                    }
                }

				// If several castles are registered, the last one registered becomes the command
				// centre.
				if (entity.template.type == "castle")
				{
					commandCenter = entity;
				}

                InvalidateCachedValues();
            }
            // Relies on EntityType ordering: every value up to EntityType_DefensiveBuilding is
            // treated as a building, as in GetBuilding. This check runs for moves as well as new
            // registrations.
            if (entity.entityType <= EntityType.EntityType_DefensiveBuilding && OnChangedLayout != null)
            {
                OnChangedLayout.Invoke();
            }
		}
		else
		{
			Logger.WarnCh( "world", "Tried to update entity position but entity was null.");
		}
	}

	/// <summary>
	/// Returns null for positions outside the world's size rather than throwing, so callers walking
	/// a footprint must check for null.
	/// </summary>
	public TileContainer GetTileContainerAtPosition(OwnerType owner, TilePosition pos)
	{
		// ensure that the tile is within the bounds of the map
		if( DoesPositionExist(pos) )
		{
			return tiles[(int)owner, pos.x, pos.y];
		}
		return null;
	}

	/// <summary>
	/// Returns the first entity of the given type in the owner's container at pos, or null when the
	/// tile is off the map, empty or holds no such type.
	/// </summary>
	public TileEntity GetEntityTypeAtPosition( OwnerType owner, TilePosition pos, EntityType type)
	{
		TileContainer container = GetTileContainerAtPosition(owner, pos);
		if(container == null || container.entities.Count == 0)
		{
			return null;
		}
		else
		{
			// find building
			for( int i = 0; i < container.entities.Count; i++)
			{
				TileEntity entity = container.entities[i];
				if(entity.entityType == type)
				{
					return entity;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Only troop templates can mark an entity as flying; any other template counts as ground.
	/// </summary>
	private bool IsEntityFlying(TileEntity entity)
	{
		bool flying = false;
		TroopTemplate troopTemplate = entity.template as TroopTemplate; 
		if(troopTemplate != null && troopTemplate.isFlying)
		{
			flying = true;
		}
		return flying;
	}

    /// <summary>
    /// A footprint at pos is walkable when every covered tile exists and, unless the cost test is
    /// skipped, no tile's pathfinding cost exceeds globalSettings.emptyTileWalkCost. checkWalkMap
    /// being true is what skips the cost test, which also happens during an edit-mode restore.
    /// Example: a 1x1 ground troop is refused a wall tile costing more than the empty cost, while a
    /// flyer is accepted on any in-bounds tile.
    /// </summary>
    public bool IsPositionWalkableByEntity(TileEntity entity, TilePosition pos)
	{
		bool walkable = true;
		bool checkWalkMap = (IsEntityFlying(entity) || doingEditModeRestore);	// Don't need to check walkMap if the entity is flying

		TilePosition entitySize = entity.GetTileSize();
		for(int spaceX = 0; spaceX < entitySize.x; spaceX++)
		{
			for(int spaceY = 0; spaceY < entitySize.y; spaceY++)
			{
                TilePosition posOffset = new TilePosition(pos.x + spaceX, pos.y + spaceY);
				if(!DoesPositionExist(posOffset))
				{
					walkable = false;
				}
				// walkable is tested first so a tile already known to be off the map never reaches
				// the walk-map lookup.
				if(!checkWalkMap && walkable && GetPathfindingValueForEntity(entity, posOffset) > GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost)
				{
					walkable = false;
				}
			}
		}

		return walkable;
	}

	/// <summary>
	/// Bounds come from the owning world's size, whereas IsTileWithinBounds uses this map's size
	/// field.
	/// </summary>
	private bool DoesPositionExist( TilePosition pos)
	{
		TilePosition maxSize = ownerWorld.size;
		return (pos.x >= 0 && pos.x <= maxSize.x-1 && pos.y >= 0 && pos.y <= maxSize.y-1);
	}

	/// <summary>
	/// Projectiles, traps, defence-owned and battle-invisible entities, plus entities that can
	/// jump, all get the empty-tile cost, so for them no tile counts as blocked; every other entity
	/// gets the walk map's cost at pos.
	/// </summary>
	public int GetPathfindingValueForEntity( TileEntity entity, TilePosition pos)
	{
		if(entity.entityType == EntityType.EntityType_Projectile || entity.entityType == EntityType.EntityType_Trap || entity.owner == OwnerType.Owner_Defence || entity.IsInvisibleInBattle)
		{
			return GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
		}
		// troops that can jump over water and walls have a walk cost of 1
		if (entity.canJump)
		{
			return GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
        }

		return walkMap.GetTraversalCost(pos);
	}

	/// <summary>
	/// Off-map positions report false, meaning not blocked; inside the map a tile is blocked when
	/// its walk cost exceeds the empty-tile cost.
	/// </summary>
	public bool IsPositionBlocked(TilePosition pos )
	{
		bool isblocked = false;

		if ( IsTileWithinBounds(pos.x, pos.y))
		{
			isblocked = walkMap.GetTraversalCost(pos) > GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost;
		}

		return isblocked;
	}

	public bool ReGenerateWalkCostMap( int numIterations, bool fromScratch)
	{
		return walkMap.RegenerateWalkMap(numIterations, fromScratch);
    }

    public WalkCostNode GetNodeAtPosition(TilePosition pos)
	{
		WalkCostNode node = this.walkMap.GetNodeAtPos(pos);
		return node;
	}

	/// <summary>
	/// Uses GetTilePos, the same position the footprint loops in this class start from.
	/// </summary>
	public WalkCostNode GetCurrentNodeForEntity(TileEntity entity)
	{
		WalkCostNode node = this.walkMap.GetNodeAtPos(entity.GetTilePos() );

		return node;
	}

	/// <summary>
	/// Scans the opposite owner's container at pos for living, targetable enemies. An enemy whose
	/// type equals entity.targetType wins at once; otherwise the first enemy unit stops the scan,
	/// and a non-unit enemy is only held and can be replaced by any later enemy. Example: with two
	/// non-unit enemies and neither of the target type, the second one is returned.
	/// </summary>
	public TileEntity GetTargetForEntityAtPosition( TileEntity entity, TilePosition pos)
	{
		TileEntity target = null;
		// pos must be on the map, because the container is used without a null check.
		TileContainer container = GetTileContainerAtPosition(entity.GetOppositeOwner(), pos);
		List<TileEntity> entities = container.GetEntities();

		if(entities != null)
		{
			int entityCount = entities.Count;
			for(int e = 0; e < entityCount; e++)
			{
				TileEntity tileEntity = entities[e];
				if(tileEntity.IsTargetableEntityType() && tileEntity.IsAlive())
				{
					// check if the tileentity is the appropriate type - the needed target type was set as target type, is within range and of opposite owner type
					// if it is then fight it!
					if (tileEntity.entityType == entity.targetType && tileEntity.owner != entity.owner)
                    {
						target = tileEntity;
						break;
					}
					// if there's someone right in front and they're of the enemy and targettable, set as target (but can still be overriden if the next spot is a building)
					else if (tileEntity.owner != entity.owner)
                    {
						target = tileEntity;
						if (target.entityType == EntityType.EntityType_Unit)
						{
							break;	// only break out if the target is a unit
						}
					}
				}
			}
		}
		return target;
	}

	// attempts to find all the opponents at the given point
	// optional callback for processing the opponent as well
	private void GetAllOpponentsForEntityAtPosition( TileEntity entity, TilePosition pos, Action<TileEntity> callback = null )
	{
		TileContainer container = GetTileContainerAtPosition(entity.GetOppositeOwner(), pos);
		List<TileEntity> entities = container.GetEntities();

		if(entities != null)
		{
			for(int e = 0; e < entities.Count; e++)
			{
				TileEntity tileEntity = entities[e];
				if(tileEntity.owner != entity.owner && tileEntity.IsTargetableEntityType())
				{
					if( callback != null )
						callback(tileEntity);
				}
			}
		}
	}

	/// <summary>
	/// Collects enemies having at least one footprint tile, shifted by its tile offset, within
	/// range of exactPos. Tiles are scanned in a square of half-width Math.Ceiling(range) around
	/// pos, so range 2.5 scans a 7x7 block before the squared-distance test. The Contains check
	/// matters because a multi-tile enemy sits in several scanned containers. Dead enemies are not
	/// excluded.
	/// </summary>
	public List<TileEntity> GetAllOpponentsForEntityWithinExactRange( TileEntity entity, float range, TilePosition pos, Vector2 exactPos )
	{
		exactRangeEntities.Clear();
		float sqrRange = range * range;

		System.Action<TileEntity> actionHandle = delegate( TileEntity opponentEntity ) {
			if( !exactRangeEntities.Contains( opponentEntity ) )
			{
				TilePosition size = opponentEntity.GetTileSize();
				Vector2 tilePos = new Vector2();

				Vector2 pivotOffset = opponentEntity.GetTileOffset();
				tilePos.x = opponentEntity.GetTilePos().x + pivotOffset.x;
				tilePos.y = opponentEntity.GetTilePos().y + pivotOffset.y;

				for (int spaceX = 0; spaceX < size.x; spaceX ++)
				{
					for (int spaceY = 0; spaceY < size.y; spaceY ++)
					{
						Vector2 tileOffset = new Vector2(tilePos.x + spaceX, tilePos.y + spaceY);
						float sqrDistance = (exactPos - tileOffset).SqrMagnitude();
			            if (sqrDistance <= sqrRange)
			            {
			                exactRangeEntities.Add( opponentEntity );
							// Setting both counters to their limits ends both loops after this
							// iteration, so each enemy is added at most once.
							spaceX = size.x;	// break out of whole loop - just add the building once
							spaceY = size.y;
			            }						
					}
				}
			}
		};
		int floorRange = (int)Math.Ceiling(range);
		for (int xOff = -floorRange; xOff <= floorRange; xOff++)
		{
			for (int yOff = -floorRange; yOff <= floorRange; yOff++)
			{
                int posX = pos.x + xOff;
                int posY = pos.y + yOff;
				// Bounds come from the grid's own dimensions: GetLength(1) is the width and
				// GetLength(2) the height.
				if ( posX >= 0 && posY >= 0 &&	posX < tiles.GetLength(1) && posY < tiles.GetLength(2))
				{
					GetAllOpponentsForEntityAtPosition(entity, new TilePosition(posX, posY), actionHandle);
				}
			}
		}
		return exactRangeEntities;
	}

	/// <summary>
	/// Unlike the opponent variant, gathers entities of both owners, including the caller itself
	/// and dead or untargetable ones, into a HashSet that drops the repeats caused by multi-tile
	/// footprints, then keeps those IsEntityWithinExactRange accepts. Result order follows the
	/// set's enumeration, not tile order, and the returned list is the shared buffer cleared on the
	/// next call.
	/// </summary>
	public List<TileEntity> GetAllEntitiesWithinExactRange( TileEntity entity, float range, TilePosition pos, Vector2 exactPos )
	{
		entitiesWithinExactRange.Clear();
        HashSet<TileEntity> entitiesWithinSquareRange = new HashSet<TileEntity>();

		int floorRange = (int)Math.Ceiling(range);
		for (int xOff = -floorRange; xOff <= floorRange; xOff++)
		{
			for (int yOff = -floorRange; yOff <= floorRange; yOff++)
			{
                int posX = pos.x + xOff;
                int posY = pos.y + yOff;
                if (posX >= 0 && posY >= 0 && posX < tiles.GetLength(1) && posY < tiles.GetLength(2))
				{
					TileContainer container = GetTileContainerAtPosition( entity.GetOppositeOwner(), new TilePosition(posX, posY));
                    if (container != null)
                    {
                        for (int i = 0; i < container.entities.Count; i++)
                        {
                            TileEntity containedEntity = container.entities[i];
                            entitiesWithinSquareRange.Add(containedEntity);
                        }
                    }
                    container = GetTileContainerAtPosition(entity.owner, new TilePosition(posX, posY));
                    if (container != null)
                    {
                        for (int i = 0; i < container.entities.Count; i++)
                        {
                            TileEntity containedEntity = container.entities[i];
                            entitiesWithinSquareRange.Add(containedEntity);
                        }
                    }
                }
			}
		}

        foreach (TileEntity tileEntity in entitiesWithinSquareRange)
        {
            if (IsEntityWithinExactRange(exactPos, tileEntity, range))
            {
                entitiesWithinExactRange.Add(tileEntity);
            }
        }
		
		return entitiesWithinExactRange;
	}

	/// <summary>
	/// True as soon as any footprint tile, offset by the entity's tile offset, is within range of
	/// centrePosition. Example: range 2, a 1x1 entity at (3,0) with zero offset and centre (1,0)
	/// give squared distance 4, which is at most 4, so it is in range.
	/// </summary>
	private bool IsEntityWithinExactRange(Vector2 centrePosition, TileEntity otherEntities, float range)
	{
		TilePosition size = otherEntities.GetTileSize();
		Vector2 tilePos = new Vector2();

		Vector2 pivotOffset = otherEntities.GetTileOffset();
		tilePos.x = otherEntities.GetTilePos().x + pivotOffset.x;
		tilePos.y = otherEntities.GetTilePos().y + pivotOffset.y;

		float sqrRange = range*range;

		for (int spaceX = 0; spaceX < size.x; spaceX ++)
		{
			for (int spaceY = 0; spaceY < size.y; spaceY ++)
			{
				Vector2 tileOffset = new Vector2(tilePos.x + spaceX, tilePos.y + spaceY);
				float sqrDistance = (tileOffset - centrePosition).SqrMagnitude();
			    if (sqrDistance <= sqrRange)
			    {
			        return true;
			    }						
			}
		}
		return false;
	}

	/// <summary>
	/// Gathers living, targetable enemies from the square of half-width Math.Ceiling(range) around
	/// the entity's tile. No distance test follows, so enemies in the square's corners, farther
	/// away than range, are included. The returned list is the shared buffer.
	/// </summary>
	public List<TileEntity> GetPotentialTargetsForEntityWithRange( TileEntity entity, float range)
	{
		potentialTargetsWithRange.Clear();
		TilePosition pos = entity.GetTilePos();
		Action<TileEntity> action = delegate(TileEntity target)
		{
			if (target != null && target.IsAlive() && target.IsTargetableEntityType() && !potentialTargetsWithRange.Contains(target))
			{
				potentialTargetsWithRange.Add(target);
			}
		};

		int floorRange = (int)Math.Ceiling(range);
		for (int xOff = -floorRange; xOff <= floorRange; xOff++)
		{
			for (int yOff = -floorRange; yOff <= floorRange; yOff++)
			{
				int posX = pos.x + xOff;
				int posY = pos.y + yOff;
				if ( posX >= 0 && posY >= 0 &&	posX < tiles.GetLength(1) && posY < tiles.GetLength(2))
				{
					GetAllOpponentsForEntityAtPosition(entity, new TilePosition(posX, posY), action);
				}
			}
		}
		return potentialTargetsWithRange;
	}

    /// <summary>
    /// Same square scan as GetPotentialTargetsForEntityWithRange but keeps only living enemy units;
    /// also a shared buffer.
    /// </summary>
    public List<TileEntity> GetPotentialUnitTargetsForEntityWithRange(TileEntity entity, float range)
    {
        potentialUnitTargetsForEntityWithRange.Clear();
        TilePosition pos = entity.GetTilePos();
        Action<TileEntity> action = delegate (TileEntity target)
        {
            if (target != null && target.IsAlive() && (target.entityType == EntityType.EntityType_Unit) && !potentialUnitTargetsForEntityWithRange.Contains(target))
            {
                potentialUnitTargetsForEntityWithRange.Add(target);
            }
        };

        int floorRange = (int)Math.Ceiling(range);
        for (int xOff = -floorRange; xOff <= floorRange; xOff++)
        {
            for (int yOff = -floorRange; yOff <= floorRange; yOff++)
            {
                int posX = pos.x + xOff;
                int posY = pos.y + yOff;
                if (posX >= 0 && posY >= 0 && posX < tiles.GetLength(1) && posY < tiles.GetLength(2))
                {
                    GetAllOpponentsForEntityAtPosition(entity, new TilePosition(posX, posY), action);
                }
            }
        }
        return potentialUnitTargetsForEntityWithRange;
    }

    /// <summary>
    /// Returns every opposite-owner container in the square scan, empty ones included, so a caller
    /// can inspect each enemy tile around the entity.
    /// </summary>
    public List<TileContainer> GetTileContainersWithinRange(TileEntity entity, float range)
	{
		tileContainersWithinRange.Clear();
		TilePosition pos = entity.GetTilePos();

		int floorRange = (int)Math.Ceiling(range);
		for (int xOff = -floorRange; xOff <= floorRange; xOff++)
		{
			for (int yOff = -floorRange; yOff <= floorRange; yOff++)
			{
				int posX = pos.x + xOff;
				int posY = pos.y + yOff;
				if ( posX >= 0 && posY >= 0 &&	posX < tiles.GetLength(1) && posY < tiles.GetLength(2))
				{
                    TileContainer tileContainerByPostion = GetTileContainerAtPosition(entity.GetOppositeOwner(), new TilePosition(posX, posY));
                    if (tileContainerByPostion != null)
                    {
                        tileContainersWithinRange.Add(tileContainerByPostion);
                    }
				}
			}
		}
		return tileContainersWithinRange;
	}

	/// <summary>
	/// Walks the owner's list from a rotated start index, keeping the targetable ally with the
	/// smallest rough distance and stopping once one is within 4. entryPoint is reduced by repeated
	/// subtraction: with 5 allies and entryPoint 12 the walk starts at index 2 and visits 2, 3, 4,
	/// 0, 1. Because of the early stop the result is the first close-enough ally in that order,
	/// which need not be the closest.
	/// </summary>
	public TileEntity GetClosestAllyToEntity(TileEntity entity, int entryPoint)
	{
		List<TileEntity> allies = allEntities[ (int)entity.owner];
		TileEntity foundAlly = null;
		float dist = 100.0f;
		int currentEntityIndex = entryPoint;
		if (allies.Count > 0)
		{
			while (currentEntityIndex >= allies.Count)
			{
				currentEntityIndex = currentEntityIndex - allies.Count;
			}
		}
		for( int i = 0; i < allies.Count; i ++)
		{
			int index = i + currentEntityIndex;
			while (index >= allies.Count)
			{
			    index = index - allies.Count;
			}
			TileEntity ally = allies[index];

			if(ally != entity && ally.IsTargetableEntityType())
			{
				if (foundAlly == null)
				{
					foundAlly = ally;
					dist = GetRoughDistance(entity, ally);
				}
				else
				{
					float entityDist = GetRoughDistance(entity, ally);
					if( entityDist < dist)
					{
						foundAlly = ally;
						dist = entityDist;
					}
				}
				if (dist <= 4.0f)  // Formula for adjacent is 2*2 = 4
				{
					break;
				}
			}
		}
		return foundAlly;
	}

    /// <summary>
    /// Prefers a living ally below its Parameters.HP that is not immune to buffId: the first such
    /// ally found replaces any other candidate regardless of distance, and later ones replace it
    /// only when closer. Until one turns up, the nearest other targetable ally is held as a
    /// fallback. The walk uses the same rotated start and stops at a distance of 4 or less, which
    /// can also end it on a close fallback.
    /// </summary>
    public TileEntity GetClosestInjuredAllyToEntity(TileEntity entity, int entryPoint, string buffId)
    {
        List<TileEntity> allies = allEntities[(int)entity.owner];
        TileEntity foundAlly = null;
        float dist = 1000.0f;
        int currentEntityIndex = entryPoint;
        bool foundValidTargetWithNeedForHealing = false;

        if (allies.Count > 0)
        {
            while (currentEntityIndex >= allies.Count)
            {
                currentEntityIndex = currentEntityIndex - allies.Count;
            }
        }
        for (int i = 0; i < allies.Count; i++)
        {
            int index = i + currentEntityIndex;
            while (index >= allies.Count)
            {
                index = index - allies.Count;
            }
            TileEntity ally = allies[index];

            if (ally != entity && ally.IsTargetableEntityType())
            {
                // A null buffId skips the immunity check entirely.
                if (buffId != null && ally.IsImmuneToBuff(buffId))
                {
                    continue;
                }
                else if (ally.GetHealth() < ally.Parameters.HP && ally.IsAlive())
                {
                    float entityDist = GetRoughDistance(entity, ally);
                    // Always use the first person to find an injured ally before only using the closest
                    // Target only the *closest* injured ally but as long as you have an ally you can heal
                    if (entityDist < dist || foundValidTargetWithNeedForHealing == false)
                    {
                        foundAlly = ally;
                        dist = entityDist;
                        foundValidTargetWithNeedForHealing = true;
                    }
                }
                else if (foundValidTargetWithNeedForHealing == false)
                {
                    float entityDist = GetRoughDistance(entity, ally);
                    if (entityDist < dist)
                    {
                        foundAlly = ally;
                        dist = GetRoughDistance(entity, ally);
                    }
                }
                if (dist <= 4.0f)  // Formula for adjacent is 2*2 = 4
                {
                    break;
                }
            }
        }
        return foundAlly;
    }

    /// <summary>
    /// Returns a copy, so the caller may change it without affecting the map's list.
    /// </summary>
    public List<TileEntity> GetAllOpponentsToEntity(TileEntity entity)
    {
        return new List<TileEntity>( allEntities[(int)entity.GetOppositeOwner()]);
    }

    /// <summary>
    /// Same rotated walk and early stop at distance 4 as GetClosestAllyToEntity, over the opposite
    /// owner's list, so the entity itself is never a candidate.
    /// </summary>
    public TileEntity GetClosestOpponentToEntity( TileEntity entity, int entryPoint)
	{
		List<TileEntity> opponents = allEntities[(int)entity.GetOppositeOwner()];
		TileEntity foundOpponent = null;
		float dist = 100.0f;
		int currentEntityIndex = entryPoint;
		// initial entry index is usually random (based on id of building perhaps?)
		// bring down to low number
		if (opponents.Count > 0)
		{
			while (currentEntityIndex >= opponents.Count)
			{
				currentEntityIndex = currentEntityIndex - opponents.Count;
			}
		}
		for( int i = 0; i < opponents.Count; i ++)
		{
			// now apply at entry point - each entity should get a new entry point based on their entity id
			int index = i + currentEntityIndex;
			while (index >= opponents.Count)
			{
			    index = index - opponents.Count;
			}
			TileEntity opponent = opponents[index];

			if (opponent.IsTargetableEntityType())
			{
				if (foundOpponent == null)
				{
					foundOpponent = opponent;
					dist = GetRoughDistance(entity, opponent);
				}
				else
				{
					float entityDist = GetRoughDistance(entity, opponent);
					if (entityDist < dist)
					{
						foundOpponent = opponent;
						dist = entityDist;
					}
				}
				if (dist <= 4.0f)  // Formula for adjacent is 2*2 = 4
				{
					break;
				}
			}
		}
		return foundOpponent;
	}
	
	/// <summary>
	/// Manhattan distance between the two entities' centre positions, in tiles. Example: centres
	/// (2,3) and (4,5) give 2 + 2 = 4, exactly the threshold the closest-entity searches stop at.
	/// </summary>
	public static float GetRoughDistance( TileEntity entity1, TileEntity entity2)
	{
		Vector2 pos1 = entity1.GetFullTilePositionForCentre();
		Vector2 pos2 = entity2.GetFullTilePositionForCentre();
		return Mathf.Abs(pos1.x-pos2.x) + Math.Abs(pos1.y - pos2.y);
    }

	// this is called pre battle / battle / post battle when changing game states
	// systems are setup and assets all preloaded.
	public void PreBattleUpdate( float timeDelta)
    {
        // remove dead entities
        for (int multitask = 0; multitask < 2; multitask++)
        {
            // Count is re-read on each step, so anything appended to a queue while it is drained
            // is still processed before the Clear below.
            for (int i = 0; i < removalQueues[multitask].Count; i++)
            {
                TileEntity entityToRemove = removalQueues[multitask][i];
                // OnDestroyedInRemovalQueue before RemoveEntityFromPosition
                entityToRemove.OnDestroyedInRemovalQueue();
                // remove remaining references (allEntities, reference in walking map
                RemoveEntityFromPosition(entityToRemove, entityToRemove.GetTilePos(), false);
            }

            removalQueues[multitask].Clear();

            for (int i = 0; i < addQueues[multitask].Count; i++)
            {
                TileEntity entityToAdd = addQueues[multitask][i];
                AddEntity(entityToAdd);
            }
            addQueues[multitask].Clear();
        }

        // update entities
        for (int multitask = 0; multitask < 2; multitask++)
        {
            for (int i = 0; i < allEntities[multitask].Count; i++)
            {
                TileEntity entity = allEntities[multitask][i];
                // Entities are updated after the queues are drained, so an entity queued before
                // this call gets its first PreBattleUpdate in the same call.
                entity.PreBattleUpdate(timeDelta);
            }
        }

		walkMap.Update(timeDelta);
	}

    /// <summary>
    /// Per frame, drains each owner's removal queue and then its add queue, and only when the world
    /// is not paused updates every registered entity, the walk map, any conga and any football
    /// match. Adds and removals are therefore never held back by a pause.
    /// </summary>
    public void Update( float timeDelta)
    {
		// lets get rid of all dead entities
		for (int multitask = 0; multitask < 2; multitask++)
		{
			List<TileEntity> queue = removalQueues[multitask];
			int count = queue.Count;
			for (int i = 0; i < count; i++)
			{
                TileEntity entityToRemove = queue[i];
                // OnDestroyedInRemovalQueue before RemoveEntityFromPosition
                entityToRemove.OnDestroyedInRemovalQueue();
                // remove remaining references (allEntities, reference in walking map
                RemoveEntityFromPosition(entityToRemove, entityToRemove.GetTilePos(), false);
			}

			queue.Clear();

			queue = addQueues[multitask];
			count = queue.Count;
			for (int i = 0; i < count; i++)
			{
				AddEntity(queue[i]);
			}
			queue.Clear();
		}

        // If the world is paused, skip entity updates (AI, status checks, timers) but still process
        // entity adds/removals so battle state cleanup works correctly
        if (ownerWorld.IsPaused())
            return;

        // update entities
        for (int multitask = 0; multitask < 2; multitask++)
        {
			List<TileEntity> entities = allEntities[multitask];
			int count = entities.Count;
			for (int i = 0; i < count; i++)
			{
				// Entities whose adds were drained above in this call are updated in the same
				// frame.
				entities[i].Update(timeDelta);
            }
		}

        walkMap.Update(timeDelta);

        if (congaManager != null)
        {
            congaManager.Update(timeDelta);
        }

		// A false result from the football manager drops it; an exception is logged and the
		// manager is kept for the next frame.
		if (footballManager != null)
		{
			try
			{
				if (!footballManager.Update(timeDelta))
				{
					footballManager = null;
				}
			}
			catch (Exception e)
			{
				Logger.ErrorCh("world",ErrorCode.FOOTBALL_ERROR, "Error updating football manager: " + e);
			}
		}

	}

	/// <summary>
	/// Records or verifies one EntityParamTO per RefId across both owners. The first time a RefId
	/// is seen its parameters are stored; on later calls the current signature must equal the
	/// stored one, and any difference logs a hacking error and returns false at once. Entries with
	/// an empty signature are skipped with a warning, and within one call only the first entity of
	/// each RefId is checked.
	/// </summary>
	public bool SnapshotStats( Dictionary<string, EntityParamTO> entityStats )
	{
		HashSet<string> refIds = new HashSet<string>();
		for( int m = 0; m < 2; m++)
		{
			List<TileEntity> entitylist = allEntities[m];
			int entityCount = entitylist.Count;
			for (int i = 0; i < entityCount; i++)
			{
				string refId = entitylist[i].Parameters.RefId;
				if(!refIds.Contains(refId))
				{
					refIds.Add(refId);
					EntityParamTO entityParam = entitylist[i].Parameters.EntityParam();
					if (string.IsNullOrEmpty(entityParam.signature))
					{
						string templateId = entitylist[i].template != null ? entitylist[i].template.id : "unknown";
						Logger.WarnCh("battle", "Stats for entity of type '" + templateId + "' was invalid. Ignoring it.");
					}
					else if (entityStats.ContainsKey(refId))
					{
						if (entityStats[refId].signature != entityParam.signature)
						{
							Logger.ErrorCh("battle", ErrorCode.BATTLE_HACKING, "Stats is changed on entity: " + refId + ". Stats Before: " + entityStats[refId].signature + ", Stats After: " + entityParam.signature);
							return false;
						}
					}
					else
					{
						// The checksum is computed once, when the RefId is first stored.
						entityParam.checksum = ChecksumAlgorithm.StrCheckSum(entityParam.signature);
						entityStats[refId] = entityParam;
                    }
                }
            }
        }
		return true;
    }

    /// <summary>
    /// XORs, for every registered entity, the integer part of x*13 + y*7 over its full tile
    /// position. Example: (2.5, 4) contributes (long)60.5 = 60. XOR makes the result independent of
    /// list order, and two entities producing the same value cancel each other out.
    /// </summary>
    public long CalculateHash()
    {
        long hash = 0;
		for (int m = 0; m < 2; m++)
		{
			for (int i = 0; i < allEntities[m].Count; i++)
			{
				TileEntity entity = allEntities[m][i];
				Vector2 pos = entity.GetFullTilePosition();
				hash = hash ^ (long)(pos.x*13 + pos.y*7);
			}
		}
		return hash;
	}

	/// <summary>
	/// The walk map forgets the entity at once, but containers, allEntities and resource lists keep
	/// it until the next Update or PreBattleUpdate drains the queue, which also calls
	/// OnDestroyedInRemovalQueue.
	/// </summary>
	public void QueueForRemoval(TileEntity entity)
	{
		removalQueues[(int)entity.owner].Add(entity);
		RemoveEntityFromWalkMap(entity);
	}

	/// <summary>
	/// Mirror of QueueForRemoval: walk costs include the entity from now on, while registration
	/// waits for the next queue drain.
	/// </summary>
	public void QueueForAdd(TileEntity entity)
	{
		addQueues[(int)entity.owner].Add(entity);
		AddEntityToWalkMap(entity);
	}

	public bool HasAttackersQueuedForAdd()
	{
		return addQueues[(int)OwnerType.Owner_Offence].Count() > 0;
	}

	/// <summary>
	/// An in-bounds tile is deployable for a spell outright and for anything else only where the
	/// deployability map allows it. Failing that, the ring of
	/// globalSettings.tileMapDeployableEdgeSize tiles around the map is accepted when the
	/// deployability map permits outer-area deployment. Example: on a 40-wide map with edge size 3,
	/// x = -3 and x = 42 qualify, x = 43 does not.
	/// </summary>
	public bool CanDeployAtTilePosition(TilePosition tile, bool isSpell)
	{
        bool canDeploy = IsTileWithinBounds(tile.x, tile.y);

		if ( canDeploy && !isSpell)
		{
			if(!IsPositionDeployable(tile))
			{
				canDeploy = false;
			}
		}
        
        // even if the tile is not within the bounds of the play area, it may be within the extended area.
        if (!canDeploy)
        {
            if ( deployabilityMap.canDeployInOuterArea && IsTileInOuterDeployableArea( tile.x, tile.y))
            {
                canDeploy = true;
            }
        }

		return canDeploy;
	}

	public bool IsTileWithinBounds(int x, int y)
	{
		return ( x >=0 && x < size.x && y >=0 && y < size.y);
	}

	/// <summary>
	/// Defence-owned entities may not occupy these border tiles, as IsTileClearForBuilding and
	/// CanPlaceEntityTypeAtPosition enforce.
	/// </summary>
	public bool IsTileOnEdge( int x, int y)
	{
		return ( x == 0 || x == size.x-1 || y == 0 || y == size.y-1);
	}

	/// <summary>
	/// Checks only the top-left and bottom-right corners of the rectangle, which on a rectangular
	/// map decides the whole rectangle.
	/// </summary>
	public bool isTileBoundWithinBounds( int x, int y, int width, int height)
	{
		return IsTileWithinBounds(x, y) && IsTileWithinBounds(x+width-1, y+height-1);
	}

	/// <summary>
	/// Tests every tile of the entity's footprint starting at tile and stops at the first tile
	/// IsTileClearForBuilding rejects. pos serves as the loop variable for both axes, x in the
	/// outer loop and y in the inner.
	/// </summary>
	public bool CanPlaceBuildingAtPosition( TileEntity entity, TilePosition tile, List<TileEntity> ignoredTiles = null)
	{
		TilePosition endPos = entity.GetTileSize();
		endPos.x += tile.x;
		endPos.y += tile.y;
		for(TilePosition pos = new TilePosition(tile.x, tile.y); pos.x < endPos.x; pos.x ++)
		{
			for(pos.y = tile.y; pos.y < endPos.y; pos.y ++)
			{
				if( !IsTileClearForBuilding(entity, pos, ignoredTiles))
				{
					return false;
				}
			}
		}
		return true;
    }

    /// <summary>
    /// In-bounds tiles only. Defence-owned entities may not sit on the border; attack-owned ones
    /// need a deployable tile. An entity that takes up space then needs no building in its own
    /// owner's container there, unless that building is itself or, when ignoredTiles is given, is
    /// listed in it. With a list given, the entity itself counts as free only if the list contains
    /// it.
    /// </summary>
    public bool IsTileClearForBuilding(TileEntity entity, TilePosition tile, List<TileEntity> ignoredTiles)
    {
        if (IsTileWithinBounds(tile.x, tile.y))
        {
            if (entity.owner == OwnerType.Owner_Defence)
            {
                if (IsTileOnEdge(tile.x, tile.y))
                {
                    return false;
                }
            }
            else if (entity.owner == OwnerType.Owner_Offence)
            {
                if (!IsPositionDeployable(tile))
                    return false;
            }

            if (entity.TakesUpSpace())
            {
                TileEntity building = GetBuilding(GetTileContainerAtPosition(entity.owner, tile));
                if (building == null)
                {
                    return true;
                }
                // if the building is trying to replace itself, that should pass the test because it's allowed to
                else
                {
                    if (ignoredTiles != null)
                        return ignoredTiles.Contains(building);
                    return building == entity;
                }
            }
            else
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same rules as IsTileClearForBuilding for a template not yet on the map: the template's width
    /// and height give the footprint, and any building in the owner's container blocks, since
    /// nothing can be replacing itself.
    /// </summary>
    public bool CanPlaceEntityTypeAtPosition(EntityTemplate template, OwnerType owner, TilePosition tile)
    {
        TilePosition endPos = new TilePosition(template.tileWidth, template.tileHeight);
        endPos.x += tile.x;
        endPos.y += tile.y;

        for (TilePosition pos = new TilePosition(tile.x, tile.y); pos.x < endPos.x; pos.x++)
        {
            for (pos.y = tile.y; pos.y < endPos.y; pos.y++)
            {
                if (IsTileWithinBounds(pos.x, pos.y))
                {
                    if (owner == OwnerType.Owner_Defence)
                    {
                        if (IsTileOnEdge(pos.x, pos.y))
                        {
                            return false;
                        }
                    }
                    else if (owner == OwnerType.Owner_Offence)
                    {
                        if (!IsPositionDeployable(pos))
                            return false;
                    }

                    TileEntity building = GetBuilding(GetTileContainerAtPosition(owner, pos));
                    if (building != null)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the first entity typed at most EntityType_DefensiveBuilding, or null; container must
    /// not be null.
    /// </summary>
    public TileEntity GetBuilding(TileContainer container)
	{
		if(container.entities.Count > 0)
		{
			for( int i = 0; i < container.entities.Count; i++)
			{
				TileEntity entity = container.entities[i];
				if(entity.entityType <= EntityType.EntityType_DefensiveBuilding)
				{
					return entity;
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns the live list, not a copy, so callers that change it change the map's records.
	/// </summary>
	public List<TileEntity> getAllEntitiesByOwnerType(OwnerType owner)
	{
		return allEntities[(int)owner];
	}

	/// <summary>
	/// Sums current health of the owner's entities typed up to EntityType_Decoration by enum order;
	/// GetSumOfBuildingHealthForOwner below uses EntityType_TrainingBuilding as its cut-off
	/// instead.
	/// </summary>
	public float GetSumOfHealthForOwner(OwnerType owner)
	{
		float sum = 0.0f;
		List<TileEntity> entities = getAllEntitiesByOwnerType(owner);

		for (int i = 0 ;i < entities.Count; i++)
		{
			TileEntity entity = entities[i];
			if (entity.entityType <= EntityType.EntityType_Decoration)
			{
				sum += entity.GetHealth();
			}
		}
		return sum;
	}
	
	public float GetSumOfBuildingHealthForOwner(OwnerType owner)
	{
		float sum = 0.0f;
		List<TileEntity> entities = getAllEntitiesByOwnerType(owner);
		
		for (int i = 0 ;i < entities.Count; i++)
		{
			TileEntity entity = entities[i];
			if (entity.entityType <= EntityType.EntityType_TrainingBuilding)
			{
				sum += entity.GetHealth();
            }
		}
		
		return sum;
	}

	/// <summary>
	/// Sums GetScoreValue over defence entities typed up to EntityType_Decoration.
	/// </summary>
	public float GetTotalAvailableScore()
	{
		float sum = 0.0f;
		List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		
		for (int i = 0 ;i < entities.Count; i++)
		{
			TileEntity entity = entities[i];
			if (entity.entityType <= EntityType.EntityType_Decoration)	
			{
				sum += entity.GetScoreValue();
			}
		}
		
		
		return sum;
	}
	
	/// <summary>
	/// Zeroes the velocity and sets the post-battle state on every attack-side entity, alive or
	/// not.
	/// </summary>
	public void StopAllUnits()
	{
		List<TileEntity> list = allEntities[(int)OwnerType.Owner_Offence];
		for(int i = 0; i < list.Count; i++)
		{
			TileEntity entity = list[i];
			entity.velocity = new Vector2(0.0f, 0.0f);
			entity.SetState(TileEntityStateType.TileEntityState_PostBattle);
        }
    }

    /// <summary>
    /// Counts registered storages that hold this particular resource.
    /// </summary>
    public int GetStorageCount(ResourceTypes resource)
    {
        int storageCount = 0;
        
        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];

            if ( entity.IsResourceStorage( resource))
            {
                storageCount ++;
            }
        }
        return storageCount;
    }

    /// <summary>
    /// Clears the resource in every registered storage and raises the change event only if at least
    /// one of them held a positive amount.
    /// </summary>
    public void ClearResource(ResourceTypes resourceType)
    {
        bool resourceChanged = false;
        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];
            int currentAmount = entity.GetResourceAmount( resourceType);
            if ( currentAmount > 0)
            {
                resourceChanged = true;
            }

            entity.ClearResourceStorage( resourceType);
        }
        if ( resourceChanged)
        {
            if(onResourceAmountChanged != null)
            {
                onResourceAmountChanged.Invoke(resourceType);
            }
        }
    }

    /// <summary>
    /// Splits amount evenly over the storages for this resource, capped by each storage's free
    /// space, then pours any remainder into storages in list order. Example: 1000 over three
    /// storages with 200, 500 and 500 free gives 200, 333 and 333 first, and the 134 left goes to
    /// the second. Returns what was placed, less than amount once all fill. A zero amount or no
    /// matching storage returns 0 without raising the change event.
    /// </summary>
    public int DistributeResourceAmongStorages(ResourceTypes resource, int amount)
    {
        if ( amount < 0)
        {
            Logger.Error( ErrorCode.ERROR, "Cannot distribute negative resources among storages.");
        }

        // distribute based on storage location
        // also makes sure that we don't destroy resources

        int totalLiquid = 0;
        int totalSolid = 0;
        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];
            totalLiquid += entity.GetResourceAmount(ResourceTypes.Liquid);
            totalSolid += entity.GetResourceAmount(ResourceTypes.Solid);
        }

        // storageCount counts only storages of this resource, while both passes below visit every
        // entry in resourceStorages.
        int storageCount = GetStorageCount(resource);

        if (amount == 0 || storageCount == 0)
        {
            return 0; 
        }

        int resourceDistributed = 0;
        int originalAmount = amount;

        // The integer division leaves amount modulo storageCount for the second pass.
        int amountPerStorage = ((int)amount) / storageCount;
        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];
            int capRemaining = entity.GetResourceCap(resource) - entity.GetResourceAmount(resource);
            if (amountPerStorage > capRemaining)
            {
                entity.AddResource(resource, capRemaining);
                resourceDistributed += capRemaining;
            }
            else
            {
                entity.AddResource(resource, amountPerStorage);
                resourceDistributed += amountPerStorage;
            }
        }

        int amountLeftToDistribute = originalAmount - resourceDistributed;
        // The amountLeftToDistribute test ends the pass as soon as everything has been placed.
        for (int i = 0; i < resourceStorages.Count && amountLeftToDistribute > 0; i++)
        {
            TileEntity entity = resourceStorages[i];
            int capRemaining = entity.GetResourceCap(resource) - entity.GetResourceAmount(resource);
            if (amountLeftToDistribute > capRemaining)
            {
                entity.AddResource(resource, capRemaining);
                amountLeftToDistribute -= capRemaining;
            }
            else
            {
                entity.AddResource(resource, amountLeftToDistribute);
                amountLeftToDistribute = 0;
            }
        }

        if (onResourceAmountChanged != null)
        {
            onResourceAmountChanged.Invoke(resource);
        }

        int amountActuallyDistributed = originalAmount - amountLeftToDistribute;

        Logger.LogCh("world","Distributing " + amount + " " + resource + " among storages - successfully distributed " + amountActuallyDistributed);

        return amountActuallyDistributed;
    }

    /// <summary>
    /// Sum of what each registered storage reports as spendable for the resource.
    /// </summary>
    public int GetAmountAvailableToSpend(ResourceTypes resource)
    {
        int amount = 0;
        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];

            amount += entity.GetResourceAmountAvailableToSpend(resource);
        }
        return amount;
    }

    /// <summary>
    /// The displayed amount equals the spendable amount.
    /// </summary>
    public int GetAmountAvailableToDisplay(ResourceTypes resource)
    {
        int amount = GetAmountAvailableToSpend(resource);

        return amount;
    }

    public int GetTotalResourceStorageCap(ResourceTypes resource)
    {
        int resourceCap = 0;
        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];
            resourceCap += entity.GetResourceCap(resource);
        }
        return resourceCap;
    }

    /// <summary>
    /// Asks every defence-owned entity, not only the registered storages, for its stealable amount.
    /// </summary>
    public int GetStealableResourceAmount(ResourceTypes resource)
    {
        int amount = 0;
        List<TileEntity> defenderStorages = allEntities[(int)OwnerType.Owner_Defence];
        for (int i = 0; i < defenderStorages.Count; i++)
        {
            TileEntity entity = defenderStorages[i];
            amount += entity.GetStealableResourceAmount(resource);
        }
        return amount;
    }

    /// <summary>
    /// Returns false, changing nothing, when the storages hold less than amount and forceSpend is
    /// not set. Otherwise takes an equal share from each storage, capped at what it can give, then
    /// takes the rest from storages in list order. Example: 100 from storages able to give 10, 60
    /// and 60 takes 10, 33 and 33, then the remaining 24 from the second. With forceSpend, true is
    /// returned even if some amount stays unpaid; that amount is only logged.
    /// </summary>
    public bool SpendResourceFromStorages( ResourceTypes resource, int amount, bool forceSpend = false)
    {
        // If total amount of resource is less than amount to spend, it means we haven't gathered gold resources enough to pay, so break out
        if (GetAmountAvailableToSpend(resource) < amount && !forceSpend)
        {
            return false;
        }

        int resourceSpent = 0;
        int originalAmount = amount;

        int storageCount = resourceStorages.Count;
        int amountPerMine = 0;

        if (storageCount > 0)
        {
            // The share divides by every registered storage, including ones holding other
            // resources.
            amountPerMine = amount / resourceStorages.Count;
        }

        for (int i = 0; i < resourceStorages.Count; i++)
        {
            TileEntity entity = resourceStorages[i];
            int currentAmount = entity.GetResourceAmountAvailableToSpend(resource);// potential amount of resource available to take from this storage

            if (amountPerMine > currentAmount)
            {
                // the store doesn't have enough to satisfy our amount yet, leave 0 in the store and move on.
                entity.AddResource(resource, -currentAmount);
                resourceSpent += currentAmount;
            }
            else
            {
                // this store has enough to satisfy the amount left to spend - remove it from the store, and update our trackers
                entity.AddResource(resource, -amountPerMine);
                resourceSpent += amountPerMine;
            }
        }

        // Now go through the storages again and take whatever is still needed from those that have resource left.
        int amountLeftToSpend = originalAmount - resourceSpent;
        // Stops once nothing is left to spend; storages already emptied contribute 0 and the loop
        // moves on.
        for (int i = 0; i < resourceStorages.Count && amountLeftToSpend > 0; i++)
        {
            TileEntity entity = resourceStorages[i];
            int storageResourceAmount = entity.GetResourceAmountAvailableToSpend(resource);

            if (amountLeftToSpend > storageResourceAmount)
            {
                // store didn't have enough resource to provide the rest. leave zero in the resource and move on.
                entity.AddResource(resource, -storageResourceAmount);
                amountLeftToSpend -= storageResourceAmount;
            }
            else
            {
                // this store has enough to satisfy the amount remaining, take that from it, and now we're done.
                entity.AddResource(resource, -amountLeftToSpend);
                amountLeftToSpend = 0;
            }
        }

        if (onResourceAmountChanged != null)
        {
            onResourceAmountChanged.Invoke(resource);
        }

        Logger.LogCh("world", "Spending " + amount + " " + resource + " from storage - amount left to spend = " + amountLeftToSpend);

        return true;
    }

    public void ChangedResource(ResourceTypes resource)
    {
        if (onResourceAmountChanged != null)
        {
            onResourceAmountChanged.Invoke(resource);
        }
    }

    /// <summary>
    /// Computes on first use through UpdateTroopCap and afterwards returns the cached value until
    /// UpdateTroopCap runs again.
    /// </summary>
    public int GetTroopCap()
	{
		int troopCap = 0;
        if (cachedTroopCap == -1)
        {
            UpdateTroopCap();
        }
	    troopCap = cachedTroopCap;
        return troopCap;
    }

    /// <summary>
    /// Sums GetTroopSpaceGiven over every defence entity and adds the clan perk boost truncated to
    /// an int.
    /// </summary>
    public void UpdateTroopCap()
    {
        int _troopCap = 0;

        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);

        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];

            _troopCap += building.GetTroopSpaceGiven();
        }

        int perkTroopCapAddition = (int)(ownerWorld.ownersProfile.Perks.GetPerkValue(ClanPerkType.ClanPerkType_TroopCapBoost));

        _troopCap += perkTroopCapAddition;

        cachedTroopCap = _troopCap;
    }

    // Cached troop building values
    public void InvalidateCachedValues()
    {
        // Drops both cached dojo lists and the carpenter counts so the next lookup rebuilds them;
        // the troop cap cache is left as it is.
        cachedDojos = null;
        cachedSpellDojos = null;
        cachedCarpenterSlots = -1;
        cachedCarpenterSlotsUsed = -1;
    }

    // Cached carpenter values
    public void InvalidateCachedCarpenter()
    {
        cachedCarpenterSlots = -1;
        cachedCarpenterSlotsUsed = -1;
    }

    /// <summary>
    /// Computed on every call: spellSpaceGiven of each defence building template plus the clan perk
    /// boost truncated to an int.
    /// </summary>
    public int GetSpellCap()
    {
        int spellCap = 0;
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            if (building.template is BuildingTemplate)
            {
                BuildingTemplate template = (BuildingTemplate)building.template;
                spellCap += template.spellSpaceGiven;
            }
        }

        int perkSpellCapAddition = (int)(ownerWorld.ownersProfile.Perks.GetPerkValue(ClanPerkType.ClanPerkType_SpellCapBoost));
        spellCap += perkSpellCapAddition;

        return spellCap;
    }

    public int GetCarpenterSlots()
    {
        // Carpenter slots are not refreshed within the recalculations loop, as they're only used in pure data lookups
        // (the comparator inside StructureTileEntityComponent)

        if (cachedCarpenterSlots < 0)
        {
            // Any negative value marks the cache stale, so starting the sum at 0 also marks it as
            // filled.
            cachedCarpenterSlots = 0;
            List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        
            for (int i = 0; i < buildings.Count; i++)
            {
                TileEntity building = buildings[i];
                BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
                if (buildingTemplate != null)
                {
                    cachedCarpenterSlots += buildingTemplate.carpenterSlots;
                }
            }
        }

        return cachedCarpenterSlots;
    }

    /// <summary>
    /// Counts defence structures being built, upgraded or cleared of an obstacle. A structure that
    /// is switching mode counts only when globalSettings.modeSwitchNeedsCarpenter is 1.
    /// </summary>
    public int GetCarpenterSlotsUsed()
    {
        if (cachedCarpenterSlotsUsed < 0)
        {
            cachedCarpenterSlotsUsed = 0;
            List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        
            for (int i = 0; i < buildings.Count; i++)
            {
                TileEntity building = buildings[i];
                StructureTileEntityComponent structureComponent = building.FindComponentType<StructureTileEntityComponent>();
                if (structureComponent != null)
                {
                    if (structureComponent.isBeingConstructed || structureComponent.IsUpgrading || structureComponent.IsRemovingObstacle)
                    {
                        if (!structureComponent.IsSwitchingMode()
                            || GameManager.instance.gameConfig.globalSettings.modeSwitchNeedsCarpenter == 1)
                        {
                            cachedCarpenterSlotsUsed++;
                        }
                    }
                }
            }
        }

        return cachedCarpenterSlotsUsed;
    }

    /// <summary>
    /// Same filter as GetCarpenterSlotsUsed, returning the entities in a new list instead of a
    /// count, and not cached.
    /// </summary>
    public List<TileEntity> GetAllEntitiesUnderConstruction()
    {
        List<TileEntity> underConstructionEntities = new List<TileEntity>();
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            StructureTileEntityComponent structureComponent = building.FindComponentType<StructureTileEntityComponent>();
            if (structureComponent != null)
            {
                if (structureComponent.isBeingConstructed || structureComponent.IsUpgrading || structureComponent.IsRemovingObstacle)
                {
                    if (!structureComponent.IsSwitchingMode() 
                        || GameManager.instance.gameConfig.globalSettings.modeSwitchNeedsCarpenter == 1)
                    {
                        underConstructionEntities.Add(building);
                    }
                }
            }
        }

        return underConstructionEntities;
    }
    
    public int GetCommandCenterLevel()
    {
        if (commandCenter != null)
        {
            // Assumes the command centre's template is a BuildingTemplate; the explicit cast
            // throws otherwise.
            return ((BuildingTemplate)commandCenter.template).level;
        }
        // level 1 commandcenter is the default for doodles
        return 1;
    }

	public int GetWpBonusFromBuildings()
	{
		int sum = 0;
		List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);

        foreach (TileEntity entity in entities)
        {
            BuildingTemplate template = entity.template as BuildingTemplate;
            if (template != null)
            {
                sum += template.bonusWarPoints;
            }
        }

        return sum;
	}

    /// <summary>
    /// Adds each building's excess over 1 to a base of 1, so bonuses stack additively. Example:
    /// multipliers 1.5 and 1.2 give 1 + 0.5 + 0.2 = 1.7. Values of 0 or below are ignored, and a
    /// value between 0 and 1 lowers the total.
    /// </summary>
    public float GetSkillXpMultiplierFromBuildings()
    {
        float multiplier = 1f;

        foreach (TileEntity entity in getAllEntitiesByOwnerType(OwnerType.Owner_Defence))
        {
            BuildingTemplate template = entity.template as BuildingTemplate;
            if (template != null)
            {
                float buildingMultiplier = template.skillXpMultiplier;
                if (buildingMultiplier > 0)
                {
                    multiplier += (buildingMultiplier - 1);
                }
            }
        }

        return multiplier;
    }

	/// <summary>
	/// Counts defence entities whose template type matches exactly.
	/// </summary>
	public int FindEntitiesCountOfType(string typeid)
	{
		int ret = 0;
		List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for( int i = 0; i < entities.Count; i++)
		{
			TileEntity entity = entities[i];
			if( entity.template.type == typeid)
			{
				ret++;
			}
		}
		return ret;
	}

    /// <summary>
    /// Uses integer halves: a 41x41 map gives (20, 20).
    /// </summary>
    public TilePosition GetCenterPosition()
    {
        TilePosition position = new TilePosition(size.x/2, size.y/2);
        return position;
    }

    //Using tile map deployable map
    public bool IsPositionDeployable(TilePosition tilePosition)
    {
        return deployabilityMap.CanDeployAtPoint(tilePosition);
    }

    /// <summary>
    /// Creates one defence troop per donated template at the parent's centre tile, nudged 0.4 tiles
    /// in x, and queues each for the next Update. defenceTroopsWereUsed is set only when there was
    /// at least one donated template.
    /// </summary>
    public void SpawnDefensiveUnitsAtEntity(TileEntity parent)
    {
        List<TroopTemplate> donatedTroopTemplates = ownerWorld.ownersProfile.GetDonatedTroopTemplates();
        if (donatedTroopTemplates != null && donatedTroopTemplates.Count > 0)
        {
            for (int i = 0; i < donatedTroopTemplates.Count; ++i)
            {
                TroopTemplate t = donatedTroopTemplates[i];
                TileEntity troop = t.createEntity(OwnerType.Owner_Defence, parent.parentTileMap.ownerWorld.mode, false);
                troop.SetTilePosition(parent.GetCentrePos(), false);
                troop.SetTileOffset(new Vector2(0.4f, 0f));

                QueueForAdd(troop);
            }
            ownerWorld.defenceTroopsWereUsed = true;
        }
    }

    public List<TroopTemplate> GetDefensiveUnits()
    {
        return ownerWorld.ownersProfile.GetDonatedTroopTemplates();
    }

    /// <summary>
    /// Single-troop version that always marks defence troops as used.
    /// </summary>
    public void SpawnDefensiveUnitAtEntity(TileEntity parent, TroopTemplate troopTemplate)
    {
        TileEntity troop = troopTemplate.createEntity(OwnerType.Owner_Defence, parent.parentTileMap.ownerWorld.mode, false);
        troop.SetTilePosition(parent.GetCentrePos(), false);
        troop.SetTileOffset(new Vector2(0.4f, 0f));

        QueueForAdd(troop);
        ownerWorld.defenceTroopsWereUsed = true;
    }

    /// <summary>
    /// Sums donatedTroopCapacity over defence building templates.
    /// </summary>
    public int GetTotalDonationSpace()
    {
        int availableSpace = 0;
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
            if (buildingTemplate != null)
            {
                availableSpace += buildingTemplate.donatedTroopCapacity;
            }
        }
        return availableSpace;
    }

    public bool IsRegeneratingWalkMap()
    {
        return walkMap.shouldRegenerate;
    }

    // Necessary if jousting with the walk cache, which has been a bit rejigged, where you aren't able to remove entities from the map before
    // battle and have them fully removed till you put it in the preBattle state.
    public void ForceAddEntity(TileEntity entity)
    {
        // Registers and adds walk costs straight away instead of waiting for the queue drain.
        AddEntity(entity);
        AddEntityToWalkMap(entity);
    }

    public void ForceRemoveEntity(TileEntity entity)
    {
        // Unregisters and removes walk costs at once; unlike the queued path,
        // OnDestroyedInRemovalQueue is not called.
        RemoveEntity(entity);
        RemoveEntityFromWalkMap(entity);
    }

    /// <summary>
    /// Only entities typed up to EntityType_Decoration affect walk costs, and each footprint tile
    /// is reported to the walk map separately. Example: a 3x3 building at (4,4) makes nine calls,
    /// (4,4) through (6,6).
    /// </summary>
    private void AddEntityToWalkMap(TileEntity entity, TilePosition pos)
    {
        // This will add a building/wall/decoration to the walking map
        if (entity.entityType <= EntityType.EntityType_Decoration)
        {
            TilePosition size = entity.GetTileSize();
            for (int spaceX = 0; spaceX < size.x; spaceX++)
            {
                for (int spaceY = 0; spaceY < size.y; spaceY++)
                {
                    TilePosition newPos = new TilePosition(pos.x + spaceX, pos.y + spaceY);
                    walkMap.CalculateForAddEntity(entity, newPos);
                }
            }
        }
    }

    private void AddEntityToWalkMap(TileEntity entity)
    {
        AddEntityToWalkMap(entity, entity.GetTilePos());
    }
       
    /// <summary>
    /// Counterpart of AddEntityToWalkMap with the same type filter and footprint walk.
    /// </summary>
    private void RemoveEntityFromWalkMap(TileEntity entity, TilePosition pos)
    {
        // This will remove a building/wall/decoration from the walking map
        if (entity.entityType <= EntityType.EntityType_Decoration)
        {
            TilePosition size = entity.GetTileSize();
            for (int spaceX = 0; spaceX < size.x; spaceX++)
            {
                for (int spaceY = 0; spaceY < size.y; spaceY++)
                {
                    TilePosition newPos = new TilePosition(pos.x + spaceX, pos.y + spaceY);
                    walkMap.CalculateForRemoveEntity(entity, newPos);
                }
            }
        }
    }

    private void RemoveEntityFromWalkMap(TileEntity entity)
    {
        RemoveEntityFromWalkMap(entity, entity.GetTilePos());
    }

    /// <summary>
    /// Calls SetToCanvasDestroyed on defence buildings whose id is listed; listed entities that are
    /// not building types are skipped.
    /// </summary>
    public void SetBuildingsToOneHealth(List<int> buildings)
    {
        List<TileEntity> defencebuildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < defencebuildings.Count; i++)
        {
            TileEntity building = defencebuildings[i];

            if (buildings.Contains(building.GetId()) && building.IsBuildingType)
            {
                building.SetToCanvasDestroyed();
            }
        }
    }

    public void SetAllBuildingsToOneHealth()
    {
        List<TileEntity> defencebuildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < defencebuildings.Count; i++)
        {
            TileEntity building = defencebuildings[i];

            if (building.IsBuildingType)
            {
                building.SetToCanvasDestroyed();
            }
        }
    }

    #region tile entity finders

    /// <summary>
    /// A named instance takes priority; only if none exists is name tried as a template type among
    /// defence entities of at least minLevel.
    /// </summary>
    public TileEntity FindEntityOfTypeOrName( string name, int minLevel = 0)
    {
        TileEntity entity = FindEntityWithName(name);
        if (entity == null)
        {
            entity = FindEntityOfType(name, OwnerType.Owner_Defence, minLevel);
        }
        return entity;
    }

	/// <summary>
	/// First entity of the owner, in list order, whose template type matches and whose effective
	/// level reaches minLevel; minLevel 0 accepts any level.
	/// </summary>
	public TileEntity FindEntityOfType( string type, OwnerType owner, int minLevel = 0)
	{
		List<TileEntity> entities = allEntities[(int)owner];
		int entityCount = entities.Count;
		for (int i = 0; i < entityCount; i++)
		{
			TileEntity entity = entities[i];
			if( entity.template.type == type)
			{
                float effectiveLevel = entity.GetEffectiveLevel();
                if ( effectiveLevel >= minLevel)
                {
				    return entity;
                }
			}
		}
		return null;
	}

	/// <summary>
	/// Searches defence then attack entities by instance name and returns the first match.
	/// </summary>
	public TileEntity FindEntityWithName( string name)
	{
		for(OwnerType owner = OwnerType.Owner_Defence; owner < OwnerType.Owner_Count; owner++)
		{
			List<TileEntity> entities = allEntities[(int)owner];
			int entityCount = entities.Count;
			for (int i = 0; i < entityCount; i++)
			{
				TileEntity entity = entities[i];
				if(entity.GetInstanceName() == name)
				{
					return entity;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Calls Destroy on every matching entity of both owners; Count is re-read on each step.
	/// </summary>
	public void DestroyEntitiesWithName( string name)
	{
		for(OwnerType owner = OwnerType.Owner_Defence; owner < OwnerType.Owner_Count; owner++)
		{
			List<TileEntity> entities = allEntities[(int)owner];
			for (int i = 0; i < entities.Count; i++)
			{
				TileEntity entity = entities[i];
				if( entity.GetInstanceName() == name)
				{
					entity.Destroy();
				}
			}
		}
	}

	/// <summary>
	/// Sets the active flag on every component of each matching entity of both owners.
	/// </summary>
	public void SetActiveOnEntitiesWithName( string name, bool active)
	{
		for(OwnerType owner = OwnerType.Owner_Defence; owner < OwnerType.Owner_Count; owner++)
		{
			List<TileEntity> entities = allEntities[(int)owner];
			for (int i = 0; i < entities.Count; i++)
			{
				TileEntity entity = entities[i];
				if( entity.GetInstanceName() == name)
				{
                    Logger.DebugCh("battle","Found entity named '" + name + "'");
                    List<TileEntityComponent> components = entity.GetAllComponents();
					for( int c = 0; c < components.Count; c++)
					{
						TileEntityComponent component = components[c];
						component.SetActive(active);
					}
				}
			}
		}
	}

    /// <summary>
    /// Looks only in the queue of the entity's current owner.
    /// </summary>
    public bool IsEntityQueuedForRemoval(TileEntity entity)
    {
        return removalQueues[(int)entity.owner].Contains(entity);
    }
    #endregion

    #region troops camp helpers

	/// <summary>
	/// Collects the camp troops of every bonus troop camp whose component reports the camp
	/// available.
	/// </summary>
	public List<CampTroops> GetBonusTroops()
	{
		List<CampTroops> list = new List<CampTroops>();
		List<TileEntity> entities = FindAllBonusTroopCamps();
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            TroopCampComponent campComp = entity.FindComponentType<TroopCampComponent>();
            if (campComp != null && campComp.IsCampAvailable())
            {
                list.Add(campComp.GetCampTroops());
            }
        }
		return list;
	}

	/// <summary>
	/// Returns the first camp in defence-list order, or null.
	/// </summary>
	public TileEntity FindBonusTroopCamp()
	{
		List<TileEntity> camps = FindAllBonusTroopCamps();
		return camps.Count > 0 ? camps[0] : null;
	}

	public List<TileEntity> FindAllBonusTroopCamps()
	{
		List<TileEntity> list = new List<TileEntity>();
		List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		int numberOfentities = entities.Count;
		for (int i = 0; i < numberOfentities; i++)
		{
            TileEntity entity = entities[i];
            TroopCampComponent campComp = entity.FindComponentType<TroopCampComponent>();
			if( campComp != null)
			{
				list.Add(entity);
			}
		}
		return list;
	}
	
	#endregion

    /// <summary>
    /// Returns the upgradeTroopLevel of the first defence building with this smithType, or 0 when
    /// none exists.
    /// </summary>
    public int GetSmithLevel( string smithType)
	{
		int level = 0;
		List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for( int i = 0; i < entities.Count; i++)
		{
			TileEntity entity = entities[i];
            if (entity.template is BuildingTemplate)
            {
                BuildingTemplate entityTemplate = (BuildingTemplate)entity.template;
                if (entityTemplate.smithType == smithType)
                {
                    level = entityTemplate.upgradeTroopLevel;
                    break;
                }
            }
		}
		return level;
	}

	public TileEntity FindSmith(string smithType)
	{
		List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for( int i = 0; i < entities.Count; i++)
		{
			TileEntity entity = entities[i];
            if (entity.template is BuildingTemplate)
            {
                BuildingTemplate entityTemplate = (BuildingTemplate)entity.template;
                if (entityTemplate.smithType == smithType)
                {
					return entity;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Lowest template level among defence entities of the type; ties keep the earlier entity in
	/// list order.
	/// </summary>
	public TileEntity GetLowestLevelEntityOfType( string typeName)
	{
		TileEntity lowestLevelBuilding = null;
		
		List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for(int i = 0; i < buildings.Count; i++)
		{
			TileEntity building = buildings[i];
			if(building.template.type == typeName)
			{
				if(lowestLevelBuilding == null || lowestLevelBuilding.template.level > building.template.level)
				{
					lowestLevelBuilding = building;
				}
			}
		}
		return lowestLevelBuilding;
	}

    /// <summary>
    /// First defence building whose template gives a nonzero number of carpenter slots.
    /// </summary>
    public TileEntity GetCarpenterHut()
    {
        TileEntity carpenterHut = null;

        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            if (building.template is BuildingTemplate)
            {
                BuildingTemplate bc = (BuildingTemplate)building.template;
                if (bc.carpenterSlots != 0)
                {
                    carpenterHut = building;
                    break;
                }
            }
        }

        return carpenterHut;
    }

	/// <summary>
	/// Lowest-level building with nonzero campSpaceGiven; ties keep the earlier one.
	/// </summary>
	public TileEntity GetLowestLevelTroopCamp()
	{
        TileEntity troopCamp = null;

		List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for(int i = 0; i < buildings.Count; i++)
		{
			TileEntity building = buildings[i];
			if( building.template is BuildingTemplate)
			{
				BuildingTemplate bc = (BuildingTemplate)building.template;
				if(bc.campSpaceGiven != 0)
				{
					if(troopCamp == null || troopCamp.template.level > bc.level )
					{
						troopCamp = building;
					}
				}
			}
		}
		return troopCamp;
	}

	public TileEntity GetLowestLevelSpellCamp()
	{
		TileEntity spellCamp = null;
		
		List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for( int i = 0; i < buildings.Count; i++)
		{
			TileEntity building = buildings[i];
			if( building.template is BuildingTemplate)
			{
				BuildingTemplate bc = (BuildingTemplate)building.template;
				if(bc.spellSpaceGiven != 0)
				{
					if( spellCamp == null || spellCamp.template.level > bc.level)
					{
						spellCamp = building;
					}
				}
			}
		}
		return spellCamp;
	}

	/// <summary>
	/// First defence building whose template has this smithType, or null.
	/// </summary>
	public TileEntity GetBlacksmithType(string type)
	{
		TileEntity smith = null;
		
		List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for( int i = 0; i < buildings.Count; i++)
		{
			TileEntity building = buildings[i];
			if( building.template is BuildingTemplate)
			{
				BuildingTemplate bc = (BuildingTemplate)building.template;
                if (bc.smithType == type)
                {
					smith = building;
					break;
				}
			}
		}
		return smith;
	}

    /// <summary>
    /// True only for tiles outside the map but within tileMapDeployableEdgeSize tiles of it on both
    /// axes, so the corners of the ring count too.
    /// </summary>
    public bool IsTileInOuterDeployableArea(int x, int y)
    {
        if (IsTileWithinBounds(x, y))
        {
            return false;
        }

        int outerEdgeSize = GameManager.instance.gameConfig.globalSettings.tileMapDeployableEdgeSize;
        return (x >= -outerEdgeSize && x < size.x + outerEdgeSize && y >= -outerEdgeSize && y < size.y + outerEdgeSize);
    }

    /// <summary>
    /// Looks for buildingId among registered storages first, then mines, and subtracts quantity
    /// from the first match; if neither holds it, an error is logged and nothing changes.
    /// </summary>
    public void TakeResourceFromBuilding(ResourceTypes resourceType, int buildingId, int quantity)
    {
        for( int s = 0; s < resourceStorages.Count; s++)
        {
            TileEntity entity = resourceStorages[s];
            if(entity.GetId() == buildingId)
            {
                entity.AddResource(resourceType, -quantity);
                return;
            }
        }
        for (int m = 0; m < resourceMines.Count; m++)
        {
            TileEntity entity = resourceMines[m];
            if (entity.GetId() == buildingId)
            {
                entity.AddResource(resourceType, -quantity);
                return;
            }
        }
        Logger.ErrorCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Failed to find storage with id " + buildingId + " to spennd " + quantity + " " + resourceType);
    }

    public void DebugSetAllEntitiesOfTypeToTemplate( string type, BuildingTemplate template)
    {
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity entity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (entity.template.type == type)
            {
                entity.DebugReplace(template);
           }
        }

    }

    /// <summary>
    /// Checks defence entities only.
    /// </summary>
    public bool TargetExists(EntityType targetEntityType)
    {
        if (allEntities[(int)OwnerType.Owner_Defence].Any(tileEntity => tileEntity.entityType == targetEntityType))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Creates the dictionary once, then overwrites each current trap's entry with its available
    /// charges; entries for traps already removed are kept.
    /// </summary>
    private void PopulateTrapsLeft()
    {
        if (trapsLeft == null)
        {
            trapsLeft = new Dictionary<int, int>();
        }
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity entity = allEntities[(int)OwnerType.Owner_Defence][i];
            BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
            if (buildingTemplate != null && buildingTemplate.trapRecharges > 0)
            {
                trapsLeft[entity.GetId()] = entity.trapChargesAvailable;
            }
        }
    }

    /// <summary>
    /// Refreshes before returning, and the returned dictionary is the live field.
    /// </summary>
    public Dictionary<int, int> GetTrapsRemaining()
    {
        PopulateTrapsLeft();
        return trapsLeft;
    }

    #region smart targeting helpers

    // returns all allies for the given entity
    // Note: the entity itself is included in this list
    public List<TileEntity> GetPotentialAlliesForEntityWithRange(TileEntity entity, float range)
	{
		// A fresh list on each call, built from the owner's containers in the square of half-width
		// Math.Ceiling(range); a multi-tile ally appears once per covered tile, so entries can
		// repeat, and dead allies are not filtered.
		List<TileEntity> allies = new List<TileEntity>();
		TilePosition pos = entity.GetTilePos();
	
		int floorRange = (int)Math.Ceiling(range);
		for (int xOff = -floorRange; xOff <= floorRange; xOff++)
		{
			for (int yOff = -floorRange; yOff <= floorRange; yOff++)
			{
				int posX = pos.x + xOff;
				int posY = pos.y + yOff;
				if ( posX >= 0 && posY >= 0 &&	posX < tiles.GetLength(1) && posY < tiles.GetLength(2))
				{
					List<TileEntity> ourAllies = GetAlliesForEntityAtPosition(entity, new TilePosition(posX, posY));
					if (ourAllies != null)
					{
						allies.AddRange(ourAllies);
					}
				}
			}
		}
		return allies;
	}

	/// <summary>
	/// pos must be on the map, since the container is used without a null check.
	/// </summary>
	private List<TileEntity> GetAlliesForEntityAtPosition( TileEntity entity, TilePosition pos)
	{
		TileContainer container = GetTileContainerAtPosition(entity.owner, pos);
		return container.GetEntities();
	}

    // try to find targets in a single straight line, starting in the defined preferredDirection if possible.
    public TileEntity GetStraightLineToTargetIgnoringBlockers(TilePosition tilePos, EntityType targetEntityType, TileDirection preferredDir)
    {
        // Searches outward along the row and column through tilePos for a walk node holding an
        // entity of targetEntityType, looking past blocked tiles. A defined preferredDir marks the
        // other three directions done up front, so only that direction is searched; NotDefined
        // searches left, right, up (y - 1) and down (y + 1) in turn at each distance. Distances
        // run from 1 to size.x - 1, and null means no hit.
        int deltaX = 0;
        int deltaY = 0;
        bool hasGoneLeft = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Left);
        bool hasGoneRight = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Right);
        bool hasGoneDown = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Down);
        bool hasGoneUp = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Up);

        // iterate up to the battlefield size as our max range. 
        for (int rangeToTry = 1; rangeToTry < size.x; rangeToTry++)
        {
            // With preferredDir defined the other three flags start true, so exhausting that one
            // direction ends the search.
            if (hasGoneLeft && hasGoneRight && hasGoneDown && hasGoneUp)
                break;

            if (!hasGoneLeft)
            {
                TilePosition pos = new TilePosition(tilePos.x - rangeToTry, tilePos.y);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneLeft = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaX = -rangeToTry;
                        break;
                    }
                }
            }

            if (!hasGoneRight)
            {
                TilePosition pos = new TilePosition(tilePos.x + rangeToTry, tilePos.y);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneRight = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaX = rangeToTry;
                        break;
                    }
                }
            }

            if (!hasGoneUp)
            {
                TilePosition pos = new TilePosition(tilePos.x, tilePos.y - rangeToTry);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneUp = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaY = -rangeToTry;
                        break;
                    }
                }
            }

            if (!hasGoneDown)
            {
                TilePosition pos = new TilePosition(tilePos.x, tilePos.y + rangeToTry);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneDown = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaY = rangeToTry;
                        break;
                    }
                }
            }
        }

        // no target found, return null
        if (deltaX == 0 && deltaY == 0)
        {
            return null;
        }

        // target found, calculate position and return the node
        TilePosition targetPos = tilePos + new TilePosition(deltaX, deltaY);
        // The entity is read back from the walk node at the hit tile, not from the tile
        // containers.
        return GetNodeAtPosition(targetPos).containedEntity;
    }

    // try to find targets in a single straight line, starting in the defined preferredDirection if possible.
    public List<WalkCostNode> GetStraightLineToTarget(TilePosition tilePos, EntityType targetEntityType, TileDirection preferredDir)
    {
        // Same search as GetStraightLineToTargetIgnoringBlockers, except that a blocked tile which
        // is not the target ends that direction. On a hit the delta becomes a unit step and range
        // keeps the hit distance, so the returned nodes run from the adjacent tile up to and
        // including the target. Example: a match three tiles left gives deltaX -1 and nodes at
        // x-1, x-2 and x-3.
        int deltaX = 0;
        int deltaY = 0;
        int range = 0;
        bool hasGoneLeft = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Left);
        bool hasGoneRight = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Right);
        bool hasGoneDown = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Down);
        bool hasGoneUp = (preferredDir != TileDirection.NotDefined && preferredDir != TileDirection.Up);

        // iterate up to the battlefield size as our max range. 
        // if a wall is found, this should set up the preferred direction for anything else looking along that path.
        for (int rangeToTry = 1; rangeToTry < size.x; rangeToTry++)
        {
            // Recorded before the exhaustion check; it only matters when a target is found, which
            // always happens at this same distance.
            range = rangeToTry;
            if (hasGoneLeft && hasGoneRight && hasGoneDown && hasGoneUp)
                break;

            if (!hasGoneLeft)
            {
                TilePosition pos = new TilePosition(tilePos.x - rangeToTry, tilePos.y);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneLeft = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaX = -1;
                        break;
                    }
                    else if (IsPositionBlocked(pos))
                    {
                        hasGoneLeft = true;
                    }
                }
            }

            if (!hasGoneRight)
            {
                TilePosition pos = new TilePosition(tilePos.x + rangeToTry, tilePos.y);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneRight = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaX = 1;
                        break;
                    }
                    else if (IsPositionBlocked(pos))
                    {
                        hasGoneRight = true;
                    }
                }
            }

            if (!hasGoneUp)
            {
                TilePosition pos = new TilePosition(tilePos.x, tilePos.y - rangeToTry);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneUp = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaY = -1;
                        break;
                    }
                    else if (IsPositionBlocked(pos))
                    {
                        hasGoneUp = true;
                    }
                }
            }

            if (!hasGoneDown)
            {
                TilePosition pos = new TilePosition(tilePos.x, tilePos.y + rangeToTry);
                if (!IsTileWithinBounds(pos.x, pos.y))
                {
                    hasGoneDown = true;
                }
                else
                {
                    if (IsDefensiveEntityOfTypeAtPosition(targetEntityType, pos))
                    {
                        deltaY = 1;
                        break;
                    }
                    else if (IsPositionBlocked(pos))
                    {
                        hasGoneDown = true;
                    }
                }
            }
        }

        // no target found, return null
        if (deltaX == 0 && deltaY == 0)
        {
            return null;
        }

        // target found, calculate each node to target
        List<WalkCostNode> targetsInPath = new List<WalkCostNode>();

        // start from first position in the line, calculate the positions of the nodes in the path
        for (int rangeToTry = 1; rangeToTry <= range; rangeToTry++)
        {
            TilePosition targetPos = tilePos + new TilePosition(deltaX * rangeToTry, deltaY * rangeToTry);
            targetsInPath.Add(GetNodeAtPosition(targetPos));
        }
        return targetsInPath;
    }

    /// <summary>
    /// Reads the entity the walk map records for the tile, not the tile containers, and does not
    /// look at its owner.
    /// </summary>
    public bool IsDefensiveEntityOfTypeAtPosition(EntityType type, TilePosition pos)
    {
        WalkCostNode node = GetNodeAtPosition(pos);
        if (node != null && node.containedEntity != null && node.containedEntity.entityType == type)
        {
            return true;
        }
        return false;
    }	
	#endregion

    /// <summary>
    /// On Christmas Day a defence entity tagged xmastree that gives troop space is taken first.
    /// Otherwise returns the first troop-giving entity whose free visual space (troop space minus
    /// visual space used) covers spaceNeeded, then the first with any free space, else null.
    /// Example: camps with 2 and 6 free pick the second for spaceNeeded 5 and the first for
    /// spaceNeeded 8.
    /// </summary>
    public TileEntity FindTroopCampWithVisualSpace(int spaceNeeded)
    {
        if (GameManager.instance.IsChristmasDay())
        {
            // spells in high places - santa sacks at least
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                int fullTroopSpaceGiven = tileEntity.GetTroopSpaceGiven();
                if (fullTroopSpaceGiven > 0 && tileEntity.template.HasTag(EntityTemplateTags.xmastree))
                {
                    return tileEntity;
                }
            }
        }

        // first, we want to find a
        // tile entity with visual troop space free that can accommodate the amount we need
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            int fullTroopSpaceGiven = tileEntity.GetTroopSpaceGiven();
            if (fullTroopSpaceGiven > 0)
            {
                // camps have exactly the same # of hitboxes and visible troops
                int availableVisualSpace = fullTroopSpaceGiven - tileEntity.GetVisualTroopSpaceUsed();
                if (availableVisualSpace >= spaceNeeded)
                {
                    return tileEntity;
                }
            }
        }

        // no space for enough, return any entity with visual troop space free
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            int fullTroopSpaceGiven = tileEntity.GetTroopSpaceGiven();
            if (fullTroopSpaceGiven > 0)
            {
                // camps have exactly the same # of hitboxes and visible troops
                int availableVisualSpace = fullTroopSpaceGiven - tileEntity.GetVisualTroopSpaceUsed();
                if (availableVisualSpace > 0)
                {
                    return tileEntity;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// First defence building whose template gives camp space, or null.
    /// </summary>
    public TileEntity FindAnyTroopCamp()
    {
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            BuildingTemplate template = tileEntity.template as BuildingTemplate;
            if (template != null && template.campSpaceGiven > 0)
            {
                return tileEntity;
            }
        }
        return null;
    }

    public List<TileEntity> FindAllTroopCamps()
    {
        List<TileEntity> allCamps = new List<TileEntity>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            BuildingTemplate template = tileEntity.template as BuildingTemplate;
            if (template != null && template.campSpaceGiven > 0)
            {
                allCamps.Add(tileEntity);
            }
        }
        return allCamps;
    }

    /// <summary>
    /// Among bonus camps for troopId, returns the one with the fewest visual troops used; ties keep
    /// the earlier one, and starting from int.MaxValue makes the first candidate always accepted.
    /// </summary>
    public TileEntity FindBonusTroopCampWithMostSpaceForTroop(string troopId)
    {
        int visibleTroops = int.MaxValue;
        TileEntity foundEntity = null;
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            BuildingTemplate template = tileEntity.template as BuildingTemplate;
            if (template != null && template.bonusTroopCount > 0 && template.bonusTroopId == troopId)
            {
                int visibleTroopsTotal = tileEntity.GetVisualTroopSpaceUsed();

                if (visibleTroopsTotal < visibleTroops)
                {
                    visibleTroops = visibleTroopsTotal;
                    foundEntity = tileEntity;
                }
            }
        }
        return foundEntity;
    }

    public void SpawnVisualTroop(string trooptype, TilePosition tilePos)
    {
        ownerWorld.SpawnVisualTroop(trooptype, tilePos, false);
    }

    public void SpawnLowestLevelVisualTroop(string trooptype, TilePosition tilePos)
    {
        ownerWorld.SpawnLowestLevelVisualTroop(trooptype, tilePos);
    }

    /// <summary>
    /// Walks defence entities until count troops of type are handled. Each donatable visual troop
    /// of that type is detached from its current target's visual children, then sent to the portal
    /// when donating or collected for destruction. Entities of other types with a troop production
    /// component may instead cancel queued visual troops, and what they report adds to the tally.
    /// </summary>
    public void RemoveVisualTroop(string type, int count, bool donating)
    {
        List<TileEntity> troopsToDestroy = new List<TileEntity>();
        int numberRemoved = 0;
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (numberRemoved < count)
            {
                TroopTemplate template = tileEntity.template as TroopTemplate;
                if (template != null && template.type == type)
                {
                    // find allied canvas troop
                    ICanvasTroop allyComponent = tileEntity.FindComponentType<ICanvasTroop>();
                    if (allyComponent != null && allyComponent.CanBeDonated())
                    {
                        if (allyComponent.CurrentTarget != null && allyComponent.CurrentTarget.GetEntity() != null)
                        { 
                            allyComponent.CurrentTarget.GetEntity().RemoveVisualChildTroop(template.spaceUsed);
                        }

                        if (donating)
                        {
                            allyComponent.HeadToPortalForDonation();
                        }
                        else
                        {
                            // queue it for removal, as other units could be targeting this castle and still assume it's there.
                                troopsToDestroy.Add(tileEntity);
                        }
                        numberRemoved++;
                    }
                }
                else
                {
                    // check the production components for a visual troop to cancel production on instead
                    TroopProductionComponent troopProductionComponent = tileEntity.GetProductionComponent() as TroopProductionComponent;
                    if (troopProductionComponent != null)
                    {
                        numberRemoved += troopProductionComponent.RemoveQueuedVisualTroop(type, count);
                    }
                }
            }
        }

        // Now remove after iterating, so that the indices are all still correct
        for (int i = 0; i < troopsToDestroy.Count; i++)
        {
            TileEntity entity = troopsToDestroy[i];
            entity.ImmediateDestroy();
        }
    }


    #region rallying

    /// <summary>
    /// Defence entities with a building template whose type is at most EntityType_TrainingBuilding.
    /// </summary>
    public List<TileEntity> GetAllProperBuildings()
    {
        List<TileEntity> nonWallBuildings = new List<TileEntity>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            BuildingTemplate template = tileEntity.template as BuildingTemplate;
            if (template != null && tileEntity.entityType <= EntityType.EntityType_TrainingBuilding)
            {
                nonWallBuildings.Add(tileEntity);
            }
        }
        return nonWallBuildings;
    }

    /// <summary>
    /// Closest by GetRoughDistance among buildings on the entity's own side, excluding itself;
    /// unlike the rotated searches it always scans the whole list.
    /// </summary>
    public TileEntity GetClosestBuildingToEntity(TileEntity entity)
    {
        List<TileEntity> buildings = allEntities[(int)entity.owner];
        TileEntity foundBuilding = null;
        float dist = 100.0f;
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            if (building != entity && building.entityType <= EntityType.EntityType_TrainingBuilding)
            {
                if ( foundBuilding == null)
                {
                    foundBuilding = building;
                    dist = GetRoughDistance(entity, building);
                }
                else
                {
                    float entityDist = GetRoughDistance(entity, building);
                    if( entityDist < dist)
                    {
                        foundBuilding = building;
                        dist = entityDist;
                    }
                }
            }
        }
        return foundBuilding;
    }
    #endregion

    #region debug/testing

    // just removes all other entities in the tilemap, so we can assess the movement/damage speed/behaviour of a troop
    public void DebugIsolateTroop(TileEntity entity)
    {
        // Destroys every troop-template entity of either owner other than the given one; each
        // list's victims are gathered first, so the scan finishes before any ImmediateDestroy
        // call.
        for (int i = 0; i < allEntities.Length; i++)
        {
            List<TileEntity> entities = allEntities[i];
            List<TileEntity> potentialVictims = new List<TileEntity>();
            for (int j = 0; j < entities.Count; j++)
            {
                TileEntity entityToTest = entities[j];
                if(entity != entityToTest)
                {
                    if (entityToTest.template is TroopTemplate)
                    {
                        potentialVictims.Add(entityToTest);
                    }
                }
            }

            for (int j = 0; j < potentialVictims.Count; j++)
            {
                TileEntity victim = potentialVictims[j];
                victim.ImmediateDestroy();
            }
        }
    }
    #endregion

    #region troop/spell dojo and smith finders

    /// <summary>
    /// Cached results of FindAllDojosNotUnderConstruction without and with spell buildings; null
    /// means rebuild, and InvalidateCachedValues sets both to null.
    /// </summary>
    private List<TroopProductionComponent> cachedDojos;
    private List<TroopProductionComponent> cachedSpellDojos;

    /// <summary>
    /// Returns the cached list for the requested flavour when present, so callers receive the same
    /// instance and must not change it. Otherwise collects troop production components of defence
    /// buildings of type "barracks", plus "scroll" when includeSpell is set, skipping ones under
    /// construction or upgrading, and caches that list.
    /// </summary>
    public List<TroopProductionComponent> FindAllDojosNotUnderConstruction(bool includeSpell = false)
    {
        if (includeSpell && cachedSpellDojos != null)
            return cachedSpellDojos;

        if (cachedDojos != null && !includeSpell)
            return cachedDojos;

        List<TroopProductionComponent> list = new List<TroopProductionComponent>();
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            ProductionComponent production = building.GetProductionComponent();
            if (production != null)
            {
                TroopProductionComponent troopProduction = production as TroopProductionComponent;
                if (troopProduction != null)
                {
                    StructureTileEntityComponent structureComponent = building.FindComponentType<StructureTileEntityComponent>();
                    if (structureComponent != null && !structureComponent.isBeingConstructed 
                        && !structureComponent.IsUpgrading)
                    {
                        BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
                        if (buildingTemplate != null)
                        {
                            if ((buildingTemplate.type == "barracks") ||
                                (includeSpell && buildingTemplate.type == "scroll"))
                            {
                                if (troopProduction != null)
                                {
                                    list.Add(troopProduction);
                                }
                            }
                        }
                    }
                }
            }
        }
        if (includeSpell)
            cachedSpellDojos = list;
        else
            cachedDojos = list;
        return list;
    }

    /// <summary>
    /// Uncached variant that also includes buildings under construction or upgrading.
    /// </summary>
    public List<TroopProductionComponent> FindAllDojos(bool includeSpell = false)
    {
        List<TroopProductionComponent> list = new List<TroopProductionComponent>();
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
			BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
			if (buildingTemplate != null)
            {
				if ((buildingTemplate.type == "barracks") ||
					(includeSpell && buildingTemplate.type == "scroll"))
				{
					TroopProductionComponent troopProduction = building.GetProductionComponent() as TroopProductionComponent;
					if (troopProduction != null)
					{
						list.Add(troopProduction);
					}
				}
            }
        }
        return list;
    }

	/// <summary>
	/// Returns the troop upgrade component of the first "blacksmith" building that has one, or
	/// null.
	/// </summary>
	public TroopUpgradeComponent FindSmith()
    {
		List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
		for( int i = 0; i < buildings.Count; i++)
		{
            TileEntity building = buildings[i];
			BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
			if (buildingTemplate != null && buildingTemplate.type == "blacksmith")
            {
				TroopUpgradeComponent troopUpgrade = building.GetProductionComponent() as TroopUpgradeComponent;
				if( troopUpgrade != null)
				{
					return troopUpgrade;
				}
			}
        }
        return null;
    }
    #endregion

    #region resource stuff
    /// <summary>
    /// Among defence buildings, returns the gatherer for this resource that can gather and holds
    /// the most; ties keep the earlier one.
    /// </summary>
    public GatherResourceComponent FindFullestMine(ResourceTypes resource )
    {
        GatherResourceComponent fullestMine = null;

        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
            if (buildingTemplate != null)
            {
                for (int j = 0; j < building.resourceComponents.Length; j++)
                {
                    ResourceComponent resourceComponent = building.resourceComponents[j];
                    GatherResourceComponent gatherResourceComponent = resourceComponent as GatherResourceComponent;
                    if (gatherResourceComponent != null && gatherResourceComponent.type == resource && gatherResourceComponent.CanGather())
                    {
                        if (fullestMine == null)
                        {
                            fullestMine = gatherResourceComponent;
                        } else if (fullestMine.GetResourceAmount() < gatherResourceComponent.GetResourceAmount())
                        {
                            fullestMine = gatherResourceComponent;
                        }
                        
                    }
                }
            }
        }

        return fullestMine;
    }

    /// <summary>
    /// Sums amounts from gatherers of this resource on entities with a structure component; a
    /// gatherer without a gatherable component counts as gatherable now.
    /// </summary>
    public int GetTotalCurrentlyGatherableResource(ResourceTypes resource)
    {
        int totalGatherable = 0;

        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            StructureTileEntityComponent structureComponent = building.StructureComponent;
            if (structureComponent != null)
            {
                for (int j = 0; j < building.resourceComponents.Length; j++)
                {
                    ResourceComponent resourceComponent = building.resourceComponents[j];
                    GatherResourceComponent gatherResourceComponent = resourceComponent as GatherResourceComponent;
                    if (gatherResourceComponent != null && gatherResourceComponent.type == resource && gatherResourceComponent.CanGather())
                    {
                        bool canGatherNow = (gatherResourceComponent.gatherableComponent == null || gatherResourceComponent.gatherableComponent.CanGatherNow());
                        if (canGatherNow)
                        {
                            totalGatherable += gatherResourceComponent.GetResourceAmount();
                        }
                    }
                }
            }
        }

        return totalGatherable;
    }

    /// <summary>
    /// A new list of every storage component for this resource on defence buildings.
    /// </summary>
    public List<StorageResourceComponent> FindAllStorage(ResourceTypes resource )
    {
        List<StorageResourceComponent> allStorage = new List<StorageResourceComponent>();
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
            if (buildingTemplate != null)
            {
                for (int j = 0; j < building.resourceComponents.Length; j++)
                {
                    ResourceComponent resourceComponent = building.resourceComponents[j];
                    StorageResourceComponent storageComponent = resourceComponent as StorageResourceComponent;
                    if (storageComponent != null && storageComponent.type == resource)
                    {
                        allStorage.Add(storageComponent);
                    }
                }
            }
        }
        return allStorage;
    }

    /// <summary>
    /// Castle storages are only a fallback: any non-castle storage replaces a castle candidate, and
    /// among non-castle ones a strictly lower level wins. Example: castle at level 5, storages at
    /// levels 3 and 2 yield the level 2 one, while a map whose only storage is in the castle
    /// returns the castle's.
    /// </summary>
    public StorageResourceComponent FindLowestLevelStorage(ResourceTypes resource)
    {
        StorageResourceComponent lowestLevelStorage = null;
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);

        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
            if (buildingTemplate != null)
            {
                for (int j = 0; j < building.resourceComponents.Length; j++)
                {
                    ResourceComponent resourceComponent = building.resourceComponents[j];
                    StorageResourceComponent storageComponent = resourceComponent as StorageResourceComponent;
                    if (storageComponent != null && storageComponent.type == resource)
                    {
                        if (lowestLevelStorage == null 
                            || lowestLevelStorage.parentEntity.template.type == "castle"
                            || (lowestLevelStorage.parentEntity.template.level > building.template.level 
                                && building.template.type != "castle"))
                        {
                            lowestLevelStorage = storageComponent;
                        }
                    }
                }
            }
        }

        return lowestLevelStorage;
    }

    /// <summary>
    /// Mirror of FindLowestLevelStorage, with castle storages again used only when no other storage
    /// of the resource exists.
    /// </summary>
    public StorageResourceComponent FindHighestLevelStorage(ResourceTypes resource)
    {
        StorageResourceComponent highestLevelStorage = null;
        List<TileEntity> buildings = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);

        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            BuildingTemplate buildingTemplate = building.template as BuildingTemplate;
            if (buildingTemplate != null)
            {
                for (int j = 0; j < building.resourceComponents.Length; j++)
                {
                    ResourceComponent resourceComponent = building.resourceComponents[j];
                    StorageResourceComponent storageComponent = resourceComponent as StorageResourceComponent;
                    if (storageComponent != null && storageComponent.type == resource)
                    {
                        if (highestLevelStorage == null 
                            || highestLevelStorage.parentEntity.template.type == "castle"
                            || (highestLevelStorage.parentEntity.template.level < building.template.level 
                                && building.template.type != "castle"))
                        {
                            highestLevelStorage = storageComponent;
                        }
                    }
                }
            }
        }

        return highestLevelStorage;
    }
    #endregion

    public int GetNumAttackersAlive()
	{
		return GetNumTroopsAliveBelongingTo(OwnerType.Owner_Offence);
	}

	/// <summary>
	/// Counts living units with damagePerHit above 0 and living troop generators of the owner, then
	/// adds every queued add for that owner whatever its type.
	/// </summary>
	public int GetNumTroopsAliveBelongingTo(OwnerType owner)
	{
		int attackers = 0;
		List<TileEntity> troops = allEntities[(int)owner];
		for (int i = 0; i < troops.Count; i ++)
		{
			TileEntity troop = troops[i];
			if (troop.entityType == EntityType.EntityType_Unit && troop.template.damagePerHit > 0 && troop.IsAlive())
			{
				attackers ++;
            }
            if (troop.entityType == EntityType.EntityType_TroopGenerator && troop.IsAlive())
            {
                attackers++;
            }
        }
        attackers += addQueues[(int)owner].Count;
        return attackers;
	}

    /// <summary>
    /// Attack-side projectiles first, then defence-side ones.
    /// </summary>
    public List<TileEntity> FindProjectiles()
    {
        List<TileEntity> projectiles = new List<TileEntity>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Offence].Count; i++)
        {
            TileEntity projectile = allEntities[(int)OwnerType.Owner_Offence][i];
            if (projectile.entityType == EntityType.EntityType_Projectile)
            {
                projectiles.Add(projectile);
            }
        }
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity projectile = allEntities[(int)OwnerType.Owner_Defence][i];
            if (projectile.entityType == EntityType.EntityType_Projectile)
            {
                projectiles.Add(projectile);
            }
        }
        return projectiles;
    }

    /// <summary>
    /// Attack-side mobile units; with alive false, dead ones are returned as well.
    /// </summary>
    public List<TileEntity> FindAttackingTroops(bool alive)
    {
        List<TileEntity> troops = new List<TileEntity>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Offence].Count; i++)
        {
            TileEntity troop = allEntities[(int)OwnerType.Owner_Offence][i];
            if (troop.entityType == EntityType.EntityType_Unit && troop.Parameters.moveTilePerSec > 0)   // type is troop and is mobile
            {
                if (!alive || (troop.IsAlive()))
                {
                    troops.Add(troop);
                }
            }
        }
        return troops;
    }

    public List<TileEntity> FindDefendingTroops(bool alive)
    {
        List<TileEntity> troops = new List<TileEntity>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity troop = allEntities[(int)OwnerType.Owner_Defence][i];
            if (troop.entityType == EntityType.EntityType_Unit && troop.Parameters.moveTilePerSec > 0)   // type is troop and is mobile
            {
                if (!alive || troop.IsAlive())
                {
                    troops.Add(troop);
                }
            }
        }
        return troops;
    }

    /// <summary>
    /// Turns every defence entity except defensive buildings, troop generators and the castle into
    /// a decoration owned by the other side. Only the entity's own fields change; it stays in the
    /// defence list and in the defence tile layer.
    /// </summary>
    public void SetAllNonDefencesToDecorations()
    {
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (tileEntity.entityType != EntityType.EntityType_DefensiveBuilding
                && tileEntity.entityType != EntityType.EntityType_TroopGenerator
                && tileEntity.template.type != "castle")
            {
                tileEntity.entityType = EntityType.EntityType_Decoration;
                tileEntity.owner = tileEntity.GetOppositeOwner();
            }
        }
    }

    /// <summary>
    /// Only in a defensive battle node does each troop generator switch to the attacking owner,
    /// again changing just the entity's field.
    /// </summary>
    public void SetAllTroopGeneratorsToOffence()
    {
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (tileEntity.entityType == EntityType.EntityType_TroopGenerator)
            {
                BattleNode node = ownerWorld.battleNode;
                if (node != null && NodeTemplateHelper.IsDefensiveBattle(node.nodeTemplate))
                {
                    tileEntity.owner = OwnerType.Owner_Offence;
                }
            }
        }
    }

    /// <summary>
    /// In Canvas or Visiting mode, stops at the first villager that accepts the work.
    /// </summary>
    public void SendVillagerToEntityUnderConstruction(TileEntity entity)
    {
        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                VillagerEntityComponent villagerComponent = tileEntity.FindComponentType<VillagerEntityComponent>();

                if (villagerComponent != null)
                {
                    if (villagerComponent.WorkOnUnderConstructionBuilding(entity))
                    {
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only villagers listed in the defence container at the entity's tile position are set on
    /// fire.
    /// </summary>
    public void SetFireToVillagersNearEntity(TileEntity entity)
    {
        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            TilePosition tilePos = entity.GetTilePos();
            TileContainer tileContainerByPosition = GetTileContainerAtPosition(OwnerType.Owner_Defence, tilePos);
            if (tileContainerByPosition != null)
            {
                for (int i = 0; i < tileContainerByPosition.entities.Count; i++)
                {
                    TileEntity tileEntity = tileContainerByPosition.entities[i];
                    VillagerEntityComponent villagerComponent = tileEntity.FindComponentType<VillagerEntityComponent>();
                    if (villagerComponent != null)
                    {
                        villagerComponent.GoOnFire();
                    }
                }
            }
        }
    }

    /// <summary>
    /// A chance below Mathf.Epsilon, the default 0 included, makes every villager celebrate;
    /// otherwise each villager celebrates independently when a NonBattleRandomGenerator draw from
    /// Range(0f, 1f) is at most chance.
    /// </summary>
    public void SendVillagersToCelebrateNewBuilding(TileEntity entity, float chance = 0)
    {
        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                VillagerEntityComponent villagerComponent = tileEntity.FindComponentType<VillagerEntityComponent>();

                if (villagerComponent != null)
                {
                    if (chance >= Mathf.Epsilon)
                    {
                        if (NonBattleRandomGenerator.GetInstance().Range(0f, 1f) <= chance)
                        {
                            villagerComponent.CelebrateEntity(entity);
                        }
                    }
                    else
                    {
                        villagerComponent.CelebrateEntity(entity);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Asks every defence canvas troop to celebrate if it is posted at camp.
    /// </summary>
    public void TellUnitsPostedOnCampToCelebrate(TileEntity camp)
    {
        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                CanvasTroopTroopComponent canvasComponent = tileEntity.FindComponentType<CanvasTroopTroopComponent>();
                if (canvasComponent != null)
                {
                    canvasComponent.CelebrateIfAtCamp(camp);
                }
            }
        }
    }

    /// <summary>
    /// Created on first request and kept for the map's lifetime.
    /// </summary>
    public CongaManager GetCongaManager()
    {
        if (congaManager == null)
        {
            congaManager = new CongaManager();
        }
        return congaManager;
    }

    /// <summary>
    /// Ends any running match without dropping the manager; Update drops it once its Update returns
    /// false.
    /// </summary>
    public void EndFootballMatch()
    {
        if (footballManager != null)
        {
            footballManager.EndMatch(false);
        }
    }

    /// <summary>
    /// Every defence entity with a CanvasUnitEntityComponent joins. Any running match is ended
    /// first, and if StartMatch refuses the manager is dropped.
    /// </summary>
    public void StartFootballMatch()
    {
        List<CanvasUnitEntityComponent> matched = new List<CanvasUnitEntityComponent>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            CanvasUnitEntityComponent unitComponent = tileEntity.FindComponentType<CanvasUnitEntityComponent>();
            if (unitComponent != null)
            {
                matched.Add(unitComponent);
            }

        }

        if (footballManager == null)
        {
            footballManager = new FootballManager();
        }

        // make sure we end any existing match and players are reset
        footballManager.EndMatch(false);
        if (!footballManager.StartMatch(matched, this))
        {
            footballManager = null;
        }
    }

    /// <summary>
    /// In Canvas or Visiting mode, gathers canvas troops posted at camp that can join, plus, with
    /// plusVillagers, any villager able to join wherever it is. A conga starts only with at least
    /// four participants, and true reports that it started.
    /// </summary>
    public bool TellUnitsPostedOnCampToConga(TileEntity camp, float time, bool plusVillagers = false)
    {
        List<CanvasUnitEntityComponent> matched = new List<CanvasUnitEntityComponent>();

        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                CanvasTroopTroopComponent canvasComponent = tileEntity.FindComponentType<CanvasTroopTroopComponent>();
                if (canvasComponent != null && canvasComponent.IsPostedAtCamp(camp) && canvasComponent.CanJoinConga())
                {
                    matched.Add(canvasComponent);
                }
                if (plusVillagers)
                {
                    VillagerEntityComponent villager = tileEntity.FindComponentType<VillagerEntityComponent>();
                    if (villager != null && villager.CanJoinConga())
                    {
                        matched.Add(villager);
                    }
                }
            }
        }

        if (matched.Count > 3)
        {
            CongaManager congaManager = GetCongaManager();

            // if there's already one in progress reset it and go back to defaults before starting a new one.
            congaManager.StartConga(matched, time, camp, false);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Like TellUnitsPostedOnCampToConga without the camp filter and centred on focalBuilding;
    /// nothing reports whether it started.
    /// </summary>
    public void TellAllUnitsToConga(float time, TileEntity focalBuilding, bool plusVillagers = false)
    {
        List<CanvasUnitEntityComponent> matched = new List<CanvasUnitEntityComponent>();

        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                CanvasTroopTroopComponent canvasComponent = tileEntity.FindComponentType<CanvasTroopTroopComponent>();
                if (canvasComponent != null && canvasComponent.CanJoinConga())
                {
                    matched.Add(canvasComponent);
                }

                if (plusVillagers)
                {
                    VillagerEntityComponent villager = tileEntity.FindComponentType<VillagerEntityComponent>();
                    if (villager != null && villager.CanJoinConga())
                    {
                        matched.Add(villager);
                    }
                }
            }
        }

        if (matched.Count > 3)
        {
            // if there's already one in progress reset it and go back to defaults before starting a new one.
            CongaManager congaManager = GetCongaManager();
            congaManager.StartConga(matched, time, focalBuilding, true);
        }
    }

    /// <summary>
    /// Requires a command centre, which is passed as the cause of the knock-over.
    /// </summary>
    public void TellAllVillagersToFallOver()
    {
        if (commandCenter != null)
        {
            if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
            {
                for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
                {
                    TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                    VillagerEntityComponent villager = tileEntity.FindComponentType<VillagerEntityComponent>();
                    if (villager != null)
                    {
                        villager.GetKnockedOver(commandCenter, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects at most 80 joinable villagers, then starts a conga even when none were found or the
    /// mode is not Canvas or Visiting.
    /// </summary>
    public void SendVillagersToCongaLine(float time)
    {
        List<CanvasUnitEntityComponent> matched = new List<CanvasUnitEntityComponent>();

        if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
        {
            int count = 0;
            for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
            {
                // prevent overflow and extreme effects on the sim if doing the conga twice a second or something since people are logging in
                if (count >= 80)
                {
                    break;
                }

                TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                VillagerEntityComponent villager = tileEntity.FindComponentType<VillagerEntityComponent>();
                if (villager != null && villager.CanJoinConga())
                {
                    matched.Add(villager);
                    count++;
                }
            }
        }

        CongaManager congaManager = GetCongaManager();
        congaManager.StartConga(matched, time);
    }

    /// <summary>
    /// Outside edit mode, knocks over every villager on the defence side with entity as cause;
    /// distance from entity is not checked.
    /// </summary>
    public void MakeNearbyVillagersRunAway(TileEntity entity)
    {
        if (!IsEditMode())
        {
            if (ownerWorld.mode == TileWorldMode.Canvas || ownerWorld.mode == TileWorldMode.Visiting)
            {
                for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
                {
                    TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
                    VillagerEntityComponent villagerComponent = tileEntity.FindComponentType<VillagerEntityComponent>();

                    if (villagerComponent != null)
                    {
                        villagerComponent.GetKnockedOver(entity, false);
                    }
                }
            }
        }
    }

    public bool IsBattleOrReplay()
    {
        return ownerWorld.mode == TileWorldMode.Battle || ownerWorld.mode == TileWorldMode.Replay;
    }

    //---------- Confirm Battle Result ------
    public int GetNumDefensesAlive()
    {
        // Counts living defence units, fake decorations and defensive buildings, excluding
        // entities whose template id is "villager".
        int defencesCount = 0;
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (tileEntity.entityType == EntityType.EntityType_Unit || tileEntity.entityType == EntityType.EntityType_FakeDecoration || tileEntity.entityType == EntityType.EntityType_DefensiveBuilding)
            {
                if (tileEntity.template.id != "villager" && tileEntity.IsAlive())
                {
                    defencesCount ++;
                }
            }
        }
        return defencesCount;
    }

	public void DebugRemoveAll()
	{
		for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
		{
			TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
			tileEntity.DebugRemove();
        }
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Offence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Offence][i];
            tileEntity.DebugRemove();
        }
    }

	public void ApplyBuffToAllAttackUnits(string buff, int time)
	{
		for (int i = 0; i < allEntities[(int)OwnerType.Owner_Offence].Count; i++)
		{
			TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Offence][i];
			tileEntity.ApplyBuff(buff, time);
        }
    }

    /// <summary>
    /// Lists only attack-side entities, one per line.
    /// </summary>
    public string GetWorldStateDebugString()
	{
		string debugString = string.Empty;
		for( int i = 0; i < allEntities[(int)OwnerType.Owner_Offence].Count; i++)
		{
			TileEntity entity = allEntities[(int)OwnerType.Owner_Offence][i];
			debugString += entity + "\n";
        }
        return debugString;
    }

    /// <summary>
    /// Cycles through the cached dojo list: returns the entry after comp, wrapping from the last to
    /// the first, or null if comp is not listed. Example: with three dojos, the one at index 2
    /// yields index 0.
    /// </summary>
    public TroopProductionComponent GetNextTroopProductionComponent(TroopProductionComponent comp, bool includesSpell)
    {
        TroopProductionComponent nextComp = null;
        List<TroopProductionComponent> components = FindAllDojosNotUnderConstruction(includesSpell);
        if (components.Contains(comp))
        {
            int index = components.IndexOf(comp);
            index++;
            if (index >= components.Count)
            {
                index = 0;
            }
            nextComp = components[index];
        }
        return nextComp;
    }

    /// <summary>
    /// Reverse of GetNextTroopProductionComponent: with three dojos, the one at index 0 yields
    /// index 2.
    /// </summary>
    public TroopProductionComponent GetPrevTroopProductionComponent(TroopProductionComponent comp, bool includesSpell)
    {
        TroopProductionComponent componentBefore = null;
        List<TroopProductionComponent> components = FindAllDojosNotUnderConstruction(includesSpell);
        if (components.Contains(comp))
        {
            int index = components.IndexOf(comp);
            index--;
            if (index < 0)
            {
                index = components.Count - 1;
            }
            componentBefore = components[index];
        }
        return componentBefore;
    }

    /// <summary>
    /// Puts toAdd into toRemove's slot in the defence list, then moves walk costs and containers
    /// over. The order matters: with toRemove already gone from the list, RemoveEntityFromPosition
    /// finds nothing to remove there, and AddEntity's Contains check sees toAdd present, so it
    /// keeps that slot. Only the defence list is searched, and the last matching slot is used.
    /// </summary>
    public void DoImmediateSwap(TileEntity toAdd, TileEntity toRemove)
    {
        int found = -1;
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            if (allEntities[(int)OwnerType.Owner_Defence][i] == toRemove)
            {
                found = i;
            }
        }
        if (found != -1)
        {
            allEntities[(int)OwnerType.Owner_Defence][found] = toAdd;

            RemoveEntityFromWalkMap(toRemove);
            RemoveEntityFromPosition(toRemove, toRemove.GetTilePos(), false);
            toRemove.OnDestroyedInRemovalQueue();
            AddEntityToWalkMap(toAdd);
            AddEntity(toAdd);
            InvalidateCachedValues();
        }
        else
        {
            Logger.ErrorCh("world", ErrorCode.ENTITY_ERROR, " Couldn't replace " + toRemove + " with " + toAdd);
        }
    }

    // required for battles
    private void AddBonusTroopsForAddedEntity(TileEntity entity)
    {
        // Only buildings whose template has a positive bonusTroopCount make the world populate
        // bonus troops.
        if (entity != null)
        {
            BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
            if (buildingTemplate != null && buildingTemplate.bonusTroopCount > 0)
            {
                ownerWorld.PopulateBonusTroops(entity.template as BuildingTemplate);
            }
        }
    }

    /// <summary>
    /// First defence building that can hold donated troops, or null.
    /// </summary>
    public TileEntity FindAlliancePortal()
    {
        List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
            if (buildingTemplate != null && buildingTemplate.donatedTroopCapacity > 0)
            {
                return entity;
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces the deployable areas and notifies listeners with the changed map.
    /// </summary>
    public void SetTroopDeployableAreas(List<Rect> rects)
    {
        deployabilityMap.SetDeployableAreas(rects);
        if (onDeployMapGenerated != null)
        {
            onDeployMapGenerated.Invoke(this, deployabilityMap);
        }
    }

    /// <summary>
    /// level is a minimum: a higher-level building of the type also counts.
    /// </summary>
    public bool HasBuildingOfTypeAndLevel(string type, int level)
    {
        List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
            if (buildingTemplate != null && buildingTemplate.type == type && buildingTemplate.level >= level)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Matches each required template one-to-one against donation visual troops found among defence
    /// entities and queued adds. A template with no remaining match spawns a new visual troop;
    /// visuals left unmatched are dequeued if still queued, otherwise removed at once. Example:
    /// required [A, A, B] against visuals [A, B, B] keeps one A and one B, spawns one A and removes
    /// the spare B.
    /// </summary>
    public void EnsureVisualDonatedTroopParity(List<TroopTemplate> troops)
    {
        List<ICanvasTroop> visualTroops = new List<ICanvasTroop>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (tileEntity.template is TroopTemplate)
            {
                ICanvasTroop canvasTroop = tileEntity.FindComponentType<ICanvasTroop>();
                if (canvasTroop != null && canvasTroop.IsDonation())
                {
                    visualTroops.Add(canvasTroop);
                }
            }
        }

        for (int i = 0; i < addQueues[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = addQueues[(int)OwnerType.Owner_Defence][i];
            if (tileEntity.template is TroopTemplate)
            {
                ICanvasTroop canvasTroop = tileEntity.FindComponentType<ICanvasTroop>();
                if (canvasTroop != null && canvasTroop.IsDonation())
                {
                    visualTroops.Add(canvasTroop);
                }
            }
        }

        // check if we're missing any
        for (int i = 0; i < troops.Count; i++)
        {
            TroopTemplate template = troops[i];
            bool found = false;
            for (int j = 0; j < visualTroops.Count; j++)
            {
                ICanvasTroop visualTroop = visualTroops[j];
                if (visualTroop.GetParent().template == template)
                {
                    // Ending the inner loop right after Remove keeps one required template from
                    // consuming two visuals.
                    j = visualTroops.Count;
                    visualTroops.Remove(visualTroop);
                    found = true;
                }
            }

            // check if any items on both lists are the same type
            // remove all items on both lists that match from the lists.
            // add missing items from trop source
            if (!found)
            {
                SpawnVisualDonatedTroop(template);
            }
        }

        // any that are left in the list are extraneous and should be cancelled.
        for (int i = 0; i < visualTroops.Count; i++)
        {
            ICanvasTroop queuedVisualTroop = visualTroops[i];
            if (addQueues[(int)OwnerType.Owner_Defence].Contains(queuedVisualTroop.GetParent()))
            {
                addQueues[(int)OwnerType.Owner_Defence].Remove(queuedVisualTroop.GetParent());
            }
            else
            {
                queuedVisualTroop.RemoveNow();
            }
        }
    }

    /// <summary>
    /// Spawns at the portal's tile plus (1, 2) after activating its guild hall component on the
    /// canvas; nothing happens without a portal.
    /// </summary>
    private void SpawnVisualDonatedTroop(TroopTemplate template)
    {
        TileEntity alliancePortalEntity = FindAlliancePortal();
        if (alliancePortalEntity != null)
        {
            TilePosition pos = alliancePortalEntity.GetTilePos() + new TilePosition(1, 2);
            
            GuildHallTileEntityComponent guildHallTileEntityComponent = alliancePortalEntity.FindComponentType<GuildHallTileEntityComponent>();
            if (guildHallTileEntityComponent != null)
            {
                guildHallTileEntityComponent.SetActiveOnCanvas();
            }
            ownerWorld.SpawnVisualDonatedTroop(template, pos);
            
        }
    }
    #region testTools

    public List<TileEntity> FindAllBuildingsOfType(string type)
    {
        List<TileEntity> list = new List<TileEntity>();
        List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            if (entity.template.type == type)
            {
                list.Add(entity);
            }
        }
        return list;
    }

    /// <summary>
    /// Sets the tint override on every defence entity, troop colour for troop templates and
    /// building colour for all others.
    /// </summary>
    public void SetAllEntitiesToTint(Color buildingTint, Color troopTint)
    {
        List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            entity.overrideTint = true;
            EntityTemplate template = entity.template;
            if (template is TroopTemplate)
            {
                entity.tintOverrideColor = troopTint;
            }
            else
            {
                entity.tintOverrideColor = buildingTint;
            }
        }
    }
#endregion

    /// <summary>
    /// Index drawn from BattleRandomGenerator over the villager count; null when there are no
    /// villagers.
    /// </summary>
    public TileEntity FindRandomVillager()
    {
        List<TileEntity> villagerEntities = new List<TileEntity>();

        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            VillagerEntityComponent villagerComponent = tileEntity.FindComponentType<VillagerEntityComponent>();

            if (villagerComponent != null)
            {
                villagerEntities.Add(tileEntity);
            }
        }

        if (villagerEntities.Count > 0)
        {
            int index = BattleRandomGenerator.GetInstance().Range(0, villagerEntities.Count);
            return villagerEntities[index];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the first defence villager, in list order, whose centre is under 3 tiles from the
    /// entity's centre (squared distance below 9).
    /// </summary>
    public TileEntity FindRandomVillagerNear(TileEntity entity)
    {
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            VillagerEntityComponent villagerComponent = tileEntity.FindComponentType<VillagerEntityComponent>();

            if (villagerComponent != null)
            {
                Vector2 myPos = tileEntity.GetFullTilePositionForCentre();
                Vector2 theirPos = entity.GetFullTilePositionForCentre();
                Vector2 difference = myPos - theirPos;
                if (difference.sqrMagnitude < 3 * 3)
                {
                    return tileEntity;
                }
            }
        }

        return null;
    }

    #region debug trap helpers
    // debugging aids for testing trap placement.
    public List<TileEntity> FindAllTrapsThatNeedRefilling()
    {
        // Defence buildings that report NeedsTrapRefill.
        List<TileEntity> list = new List<TileEntity>();
        List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            BuildingTemplate buildingTemplate = entity.template as BuildingTemplate;
            if (buildingTemplate != null && entity.NeedsTrapRefill())
            {
                list.Add(entity);
            }
        }
        return list;
    }
    #endregion

    #region edit mode
    /// <summary>
    /// Entities lifted off the map in edit mode, grouped by template id; created on first use and
    /// set back to null by ResetAllBuildingsToStartOfEdit.
    /// </summary>
    private Dictionary<string, List<TileEntity>> editModeHoldingArea;
    /// <summary>
    /// While true, MoveEntityFromHoldingArea skips its placement check and
    /// IsPositionWalkableByEntity skips its walk-cost check.
    /// </summary>
    private bool doingEditModeRestore = false;
    /// <summary>
    /// True when the area was never created or every list in it is empty.
    /// </summary>
    public bool IsEditModeHoldingAreaEmpty()
    {
        bool isEmpty = true;
        if (editModeHoldingArea != null)
        {
            foreach (KeyValuePair<string, List<TileEntity>> kvp in editModeHoldingArea)
            {
                if (kvp.Value != null && kvp.Value.Count > 0)
                {
                    isEmpty = false;
                    break;
                }
            }
        }

        return isEmpty;
    }

    public void RecordStartPositionOfAllBuildings()
    {
        for(int e = 0; e < allEntities.Length; e ++)
        {
            List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
            for (int i = 0; i < allEntitiesOfOwnerType.Count; i++)
            {
                TileEntity tileEntity = allEntitiesOfOwnerType[i];
                if (IsTileEntityValidForEditMode(tileEntity))
                {
                    tileEntity.RecordStartPositionForEditMode();
                }
            }
        }
    }

    /// <summary>
    /// While set, resource list bookkeeping on registration and removal, and bonus troop
    /// population, are skipped.
    /// </summary>
    private bool isEditMode = false;
    /// <summary>
    /// Only when nothing is left in the holding area: executes a MoveBuildingCommand for each
    /// edit-valid entity that moved, at its current position, and returns true. Otherwise nothing
    /// is done and false is returned.
    /// </summary>
    public bool CommitEditModeChanges()
    {
        if (IsEditModeHoldingAreaEmpty())
        {
            for (int e = 0; e < allEntities.Length; e++)
            {
                List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
                for (int i = 0; i < allEntitiesOfOwnerType.Count; i++)
                {
                    TileEntity tileEntity = allEntitiesOfOwnerType[i];
                    if (IsTileEntityValidForEditMode(tileEntity) && tileEntity.HasMovedDuringEditMode())
                    {
                        MoveBuildingCommand moveBuildingCommand = new MoveBuildingCommand(tileEntity, tileEntity.GetTilePos(), true);
                        // We don't add these to the command list as we're not sending them to the server -  we're just using execute to give consistant functionality
                        moveBuildingCommand.execute();
                    }
                }
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Iterates each list backwards because MoveEntityToHoldingArea removes entities from these
    /// same lists, and a forward walk would skip the entry after each removal. The layout event is
    /// raised once at the end instead of per entity.
    /// </summary>
    public void MoveAllBuildingsToHoldingArea()
    {
        for (int e = 0; e < allEntities.Length; e++)
        {
            List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
            for (int i = allEntitiesOfOwnerType.Count - 1; i >= 0; i--)
            {
                TileEntity tileEntity = allEntitiesOfOwnerType[i];
                if (IsTileEntityValidForEditMode(tileEntity))
                {
                    MoveEntityToHoldingArea(tileEntity, false);
                }
            }
        }
        if (OnChangedLayout != null)
        {
            OnChangedLayout.Invoke();
        }
    }

    /// <summary>
    /// Same backward walk as MoveAllBuildingsToHoldingArea, limited to walls.
    /// </summary>
    public void MoveAllWallsToHoldingArea()
    {
        for (int e = 0; e < allEntities.Length; e++)
        {
            List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
            for (int i = allEntitiesOfOwnerType.Count - 1; i >= 0; i--)
            {
                TileEntity tileEntity = allEntitiesOfOwnerType[i];
                if (IsTileEntityValidForEditMode(tileEntity) && tileEntity.entityType == EntityType.EntityType_Wall)
                {
                    MoveEntityToHoldingArea(tileEntity, false);
                }
            }
        }
        if (OnChangedLayout != null)
        {
            OnChangedLayout.Invoke();
        }
    }

    /// <summary>
    /// Any entity with a building template except obstacles.
    /// </summary>
    private bool IsTileEntityValidForEditMode(TileEntity tileEntity)
    {
        bool valid = false;
        if (tileEntity != null)
        {
            BuildingTemplate buildingTemplate = tileEntity.template as BuildingTemplate;

            if ( buildingTemplate != null && tileEntity.entityType != EntityType.EntityType_Obstacle)
            {
                return true;
            }
        }

        return valid;
    }

    /// <summary>
    /// Stores the entity under its template id and unregisters it through RemoveEntity, which
    /// leaves walk costs as they are. The layout event is raised here only for single moves; bulk
    /// callers raise it once themselves.
    /// </summary>
    public void MoveEntityToHoldingArea(TileEntity tileEntity, bool singular = true)
    {
        if (IsTileEntityValidForEditMode(tileEntity))
        {
            if (editModeHoldingArea == null)
            {
                editModeHoldingArea = new Dictionary<string, List<TileEntity>>();
            }
            // A list is created per template id on first use.
            if (!editModeHoldingArea.ContainsKey(tileEntity.template.id))
            {
                editModeHoldingArea[tileEntity.template.id] = new List<TileEntity>();
            }

            editModeHoldingArea[tileEntity.template.id].Add(tileEntity);
            // now remove from the map
            RemoveEntity(tileEntity);
            tileEntity.AddedToHoldingArea();

            if (OnChangedLayout != null && singular)
            {
                OnChangedLayout.Invoke();
            }
        }
    }

    /// <summary>
    /// Moves every moved entity still on the map back to its recorded start, then places every held
    /// entity at its start. doingEditModeRestore stays on throughout so these moves skip the usual
    /// checks. The holding area is discarded afterwards.
    /// </summary>
    public void ResetAllBuildingsToStartOfEdit()
    {
        doingEditModeRestore = true;
        for (int e = 0; e < allEntities.Length; e++)
        {
            List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
            for (int i = 0; i < allEntitiesOfOwnerType.Count; i++)
            {
                TileEntity tileEntity = allEntitiesOfOwnerType[i];
                if (IsTileEntityValidForEditMode(tileEntity) && tileEntity.HasMovedDuringEditMode())
                {
                    TilePosition startPos = tileEntity.GetEditModeStartPos();
                    tileEntity.SetTilePosition(startPos, false);
                }
            }
        }

        // Move all buildings in holding area back to start.
        if (editModeHoldingArea != null)
        {
            foreach (KeyValuePair<string, List<TileEntity>> kvp in editModeHoldingArea)
            {
                if (kvp.Value != null)
                {
                    // The while loop ends because each call below removes index 0 from this list
                    // when it succeeds, and during a restore it always does.
                    while (kvp.Value.Count > 0)
                    {
                        TileEntity entity = kvp.Value[0];
                        TilePosition startPos = entity.GetEditModeStartPos();
                        MoveEntityFromHoldingArea(entity, startPos);
                    }
                }
            }
        }
        editModeHoldingArea = null;
        doingEditModeRestore = false;
    }

    /// <summary>
    /// Places the entity at pos, removes it from its template list, clears its holding state and
    /// registers it through AddEntity. Returns false when the area or key is missing, placement
    /// fails, or the entity is not in its list.
    /// </summary>
    private bool MoveEntityFromHoldingArea(TileEntity entity, TilePosition pos)
    {
        string key = entity.template.id;
        if (editModeHoldingArea != null && editModeHoldingArea.ContainsKey(key))
        {
            // During a restore the placement check is bypassed, so held entities return to their
            // start even if something else now stands there.
            if (CanPlaceBuildingAtPosition(entity, pos) || doingEditModeRestore)
            {
                if (editModeHoldingArea[key].Contains(entity))
                {
                    editModeHoldingArea[key].Remove(entity);

                    entity.SetTilePosition(pos, true);
                    entity.RemovedFromHoldingArea();
                    AddEntity(entity);
                    return true;
                }
                else
                {
                    Logger.ErrorCh("world", ErrorCode.EDIT_MODE_ERROR, "Tried to remove " + entity + " from holding area but it was not in holding area");
                }
            }
        }
        //Holding area dictionary is not initialized until there's a building to put into holding area.
        return false;
    }

    public Dictionary<string, List<TileEntity>> GetHoldingArea()
    {
        return editModeHoldingArea;
    }

    /// <summary>
    /// Places the first held entity of this template id; null when there is none or placement
    /// fails.
    /// </summary>
    public TileEntity PlaceBuldingFromHoldingArea(string buildingId, TilePosition tile)
    {
        if (editModeHoldingArea != null && editModeHoldingArea.ContainsKey(buildingId))
        {
            List<TileEntity> buildingList = editModeHoldingArea[buildingId];
            if(buildingList.Count > 0)
            {
                TileEntity building = buildingList[0];
                if (MoveEntityFromHoldingArea(building, tile))
                {
                    return building;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Checks only the first entry of each list, since every list holds a single template id.
    /// </summary>
    public bool AreAnyWallsInHoldingArea()
    {
        if (editModeHoldingArea != null)
        {
            foreach (KeyValuePair<string, List<TileEntity>> kvp in editModeHoldingArea)
            {
                if (kvp.Value != null && kvp.Value.Count > 0)
                {
                    TileEntity entity = kvp.Value[0];
                    if (entity != null && entity.entityType == EntityType.EntityType_Wall)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool AreAnyValidBuildingsForEditModeInWorld()
    {
        for (int e = 0; e < allEntities.Length; e++)
        {
            List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
            for (int i = 0; i < allEntitiesOfOwnerType.Count; i++)
            {
                TileEntity tileEntity = allEntitiesOfOwnerType[i];
                if (tileEntity != null)
                {
                    if (IsTileEntityValidForEditMode(tileEntity))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public bool AreAnyWallsInWorld()
    {
        for (int e = 0; e < allEntities.Length; e++)
        {
            List<TileEntity> allEntitiesOfOwnerType = allEntities[e];
            for (int i = 0; i < allEntitiesOfOwnerType.Count; i++)
            {
                TileEntity tileEntity = allEntitiesOfOwnerType[i];
                if (tileEntity != null)
                {
                    if(tileEntity.entityType == EntityType.EntityType_Wall)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Picks a held entity for tileEntity: one stored under the same template id wins; otherwise
    /// the first non-empty list whose building template has the same type is used. An exact match
    /// found later in the enumeration still replaces a type match.
    /// </summary>
    private TileEntity GetEntityFromHoldingArea(TileEntity tileEntity)
    {
        TileEntity entityToPlace = null;
        if (tileEntity != null)
        {
            EntityTemplate template = tileEntity.template;
            if (template != null)
            {
                string templateId = template.id;
                string type = template.type;

                if (editModeHoldingArea != null)
                {
                    foreach (string id in editModeHoldingArea.Keys)
                    {
                        if (id == templateId)
                        {
                            // Exact match
                            if (editModeHoldingArea[id] != null && editModeHoldingArea[id].Count > 0)
                            {
                                entityToPlace = editModeHoldingArea[id][0];
                                break;
                            }
                        }

                        else if (entityToPlace == null)
                        {
                            BuildingTemplate bTemplate = GameManager.instance.gameConfig.getBuildingTemplate(id, true);
                            if (bTemplate != null && bTemplate.type == type)
                            {
                                if (editModeHoldingArea[id] != null && editModeHoldingArea[id].Count > 0)
                                {
                                    entityToPlace = editModeHoldingArea[id][0];
                                }
                            }
                            // We don't want to break - we want an exact match possibly!
                        }
                    }
                    return entityToPlace;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// With offset set, x and y are relative to tileEntity's position: tileEntity at (10, 5) with x
    /// 1 and y 0 targets (11, 5).
    /// </summary>
    public TileEntity RestoreAnotherFromHoldingArea(TileEntity tileEntity, int x, int y, bool offset)
    {
        TileEntity entity = GetEntityFromHoldingArea(tileEntity);
        if (entity != null)
        {
            TilePosition tilePos = new TilePosition(x, y);
            if (offset)
            {
                tilePos += tileEntity.GetTilePos();
            }
            MoveEntityFromHoldingArea(entity, tilePos);
            return entity;
        }

        return null;
    }

    /// <summary>
    /// Same choice of entity and position as RestoreAnotherFromHoldingArea, tested without moving
    /// anything.
    /// </summary>
    public bool CanRestoreAnotherFromHoldingArea(TileEntity tileEntity, int x, int y, bool offset)
    {
        TileEntity entity = GetEntityFromHoldingArea(tileEntity);
        if (entity != null)
        {
            TilePosition tilePos = new TilePosition(x, y);
            if (offset)
            {
                tilePos += tileEntity.GetTilePos();
            }
            return CanPlaceBuildingAtPosition(entity, tilePos);
        }
        return false;
    }

    public int GetNumberOfBuildingInHoldingArea(string id)
    {
        if (editModeHoldingArea != null)
        {
            if (editModeHoldingArea.ContainsKey(id))
            {
                List<TileEntity> buildingList = editModeHoldingArea[id];
                if(buildingList != null)
                {
                    return buildingList.Count;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Buildings are collected before any wall is placed, because placing a wall registers it in
    /// this same list.
    /// </summary>
    public void SurroundAllBuildingsWithWalls()
    {
        List<TileEntity> buildings = new List<TileEntity>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            if (tileEntity.entityType <= EntityType.EntityType_TrainingBuilding)
            {
                buildings.Add(tileEntity);
            }
        }
        for (int i = 0; i < buildings.Count; i++)
        {
            TileEntity building = buildings[i];
            SurroundWithWalls(building);
        }
    }

    /// <summary>
    /// Tries a wall at every tile of the rectangle one tile larger than the footprint on each side.
    /// Example: a 3x3 building at (10, 10) covers x and y from 9 to 13, 25 attempts; tiles that
    /// fail placement are left alone.
    /// </summary>
    public void SurroundWithWalls(TileEntity tileEntity)
    {
        if (tileEntity == null)
        {
            return;
        }
        TilePosition tilePos = tileEntity.GetTilePos();
        for (int x = tilePos.x - 1; x <= tilePos.x + tileEntity.GetTileSize().x; x++)
        {
            for (int y = tilePos.y - 1; y <= tilePos.y + tileEntity.GetTileSize().y; y++)
            {
                PlaceWallFromHoldingAreaAtPosition(x, y);
            }
        }
    }

    /// <summary>
    /// Chooses, among held templates in category "Wall" with stock, the highest-level one and
    /// places its first entity at (x, y); if placement fails the wall stays held.
    /// </summary>
    private void PlaceWallFromHoldingAreaAtPosition(int x, int y)
    {
        // Take the best available wall from the holding area
        if (editModeHoldingArea != null)
        {
            TileEntity entityToPlace = null;
            foreach (string id in editModeHoldingArea.Keys)
            {
                BuildingTemplate bTemplate = GameManager.instance.gameConfig.getBuildingTemplate(id, true);
                if (bTemplate != null && bTemplate.category == "Wall")
                {
                    // It's definitely a wall!
                    if (editModeHoldingArea[id] != null && editModeHoldingArea[id].Count > 0)
                    {
                        // And there's at least one of this wall type so add the first of this type to the list
                        if (entityToPlace == null || entityToPlace.template.level < bTemplate.level)
                        {
                            entityToPlace = editModeHoldingArea[id][0];
                        }
                    }
                }
            }
            if (entityToPlace != null)
            {
                MoveEntityFromHoldingArea(entityToPlace, new TilePosition(x, y));
            }
        }
    }

    public void SetEditMode(bool editMode)
    {
        isEditMode = editMode;
    }

    public bool IsEditMode()
    {
        return isEditMode;
    }

    /// <summary>
    /// Corners may be given in any order and the rectangle is inclusive; an edit-valid defence
    /// entity is listed once if any footprint tile lies inside it.
    /// </summary>
    public List<TileEntity> FindAllEntitiesBetweenPositionsForEditMode(TilePosition tilePosition, TilePosition endPosition)
    {
        List<TileEntity> list = new List<TileEntity>();
        int smallestX = Math.Min(tilePosition.x, endPosition.x);
        int largestX = Math.Max(tilePosition.x, endPosition.x);
        int smallestY = Math.Min(tilePosition.y, endPosition.y);
        int largestY = Math.Max(tilePosition.y, endPosition.y);

        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            TilePosition ePos = tileEntity.GetTilePos();

            for (int x = 0; x < tileEntity.GetTileSize().x; x++)
            {
                for (int y = 0; y < tileEntity.GetTileSize().y; y++)
                {
                    int spaceX = ePos.x + x;
                    int spaceY = ePos.y + y;

                    // If the tile for this entity is inside the created rectangle
                    // And we don't already have this entity in our list
                    // And it's a valid building for edit mode
                    if (spaceX >= smallestX && spaceX <= largestX && spaceY >= smallestY && spaceY <= largestY && !list.Contains(tileEntity)
                        && IsTileEntityValidForEditMode(tileEntity))
                    {
                        list.Add(tileEntity);
                    }
                }
            }
        }

        return list;
    }
    #endregion

    /// <summary>
    /// Ticks every defence troop production component with a zero time step.
    /// </summary>
    public void UpdateProductionComponentsFromOutsideCanvas()
    {
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            ProductionComponent productionComponent = tileEntity.GetProductionComponent();
            TroopProductionComponent troopProductionComponent = productionComponent as TroopProductionComponent;
            if (troopProductionComponent != null)
            {
                troopProductionComponent.Update(0);
            }
        }
    }

    public List<HeroBuildingComponent> FindAllHeroBuildings()
    {
        List<HeroBuildingComponent> heroBuildings = new List<HeroBuildingComponent>();
        for (int i = 0; i < allEntities[(int)OwnerType.Owner_Defence].Count; i++)
        {
            TileEntity tileEntity = allEntities[(int)OwnerType.Owner_Defence][i];
            HeroBuildingComponent heroBuilding = tileEntity.FindComponentType<HeroBuildingComponent>();
            if (heroBuilding != null)
            {
                heroBuildings.Add(heroBuilding);
            }
        }
        return heroBuildings;
    }

    /// <summary>
    /// Returns the live mine list, not a copy.
    /// </summary>
    public List<TileEntity> GetAllMines()
    {
        return resourceMines;
    }
    /// <summary>
    /// Allies on the entity's own side, excluding itself, that have a component of type T.
    /// </summary>
    public List<TileEntity> FindAllAlliesWithComponent<T>(TileEntity entity) where T : class
    {
        List<TileEntity> allies = allEntities[(int)entity.owner];
        List<TileEntity> foundAllies = new List<TileEntity>();
        for (int i = 0; i < allies.Count; i++)
        {
            TileEntity ally = allies[i];
            if (ally != entity)
            {
                T allyComponent = ally.FindComponentType<T>();
                if (allyComponent != null)
                {
                    foundAllies.Add(ally);
                }
            }
        }
        return foundAllies;
    }

    /// <summary>
    /// Spends troops on every defence entity with this id that has a camp component; the scan does
    /// not stop at the first match.
    /// </summary>
    public void SpendCampTroops(int buildingId)
    {
        List<TileEntity> entities = getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
        for (int i = 0; i < entities.Count; i++)
        {
            TileEntity entity = entities[i];
            if (entity.GetId() == buildingId)
            {
                TroopCampComponent campComponent = entity.FindComponentType<TroopCampComponent>();
                if (campComponent != null)
                {
                    campComponent.SpendTroops();
                }
            }
        }
    }

    /// <summary>
    /// Recomputes the cached troop cap.
    /// </summary>
    private void FinishBuildOrUpgrade(TileEntity building, UserProfile profile)
    {
        UpdateTroopCap();
    }
}
