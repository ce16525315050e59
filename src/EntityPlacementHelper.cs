/*
 * Finds a free defence tile for a new entity. StartBuyingBuilding then creates the building there,
 * selects it and pans the camera to it. For buildings that skip confirmation it also starts
 * construction and runs the purchase command at once. The search starts either at the ground point
 * under the screen centre or at an existing entity. Next to an entity of the same type it first
 * tries to continue a line, then falls back to a growing square search. A position whose x is -1
 * means nothing was found.
 */
using UnityEngine;
class EntityPlacementHelper
{
    public static TilePosition FindFreeTilePosition(TileEntity entity, UserProfile profile)
    {
        Vector3 screenCenter = new Vector3(UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.height * 0.5f, 0);
        screenCenter = TileViewUtils.GetWorldGroundPositionFromScreenPoint(screenCenter, WorldView.current.Camera);
        // Projects the screen centre onto the ground and uses its x and z, truncated, as the tile
        // column and row.
        return FindFreeTilePosition(entity.template, new TilePosition((int)screenCenter.x, (int)screenCenter.z), profile.world.tilemap, OwnerType.Owner_Defence);
    }

    public static TilePosition FindFreeTilePositionBesideEntity(TileEntity entity, TileEntity besideEntity, UserProfile profile)
    {
        return FindPlacementNearEntity(entity.template, besideEntity, profile.world.tilemap, OwnerType.Owner_Defence);

    }

    public static TilePosition FindFreeTilePosition(EntityTemplate template, TileEntity currentlySelectedEntity, TileMap map, OwnerType owner)
    {
        return FindPlacementNearEntity(template, currentlySelectedEntity, map, owner);
    }

    public static TilePosition FindFreeTilePosition(EntityTemplate template, TilePosition centrePosition, TileMap map, OwnerType owner)
    {
        return FindPlacementNearTile(template, centrePosition, map, owner);
    }

    public static TilePosition FindPlacementNearEntity( EntityTemplate template, TileEntity anchorEntity, TileMap map, OwnerType owner )
    {
        TilePosition anchorPosition = anchorEntity.GetTilePos();
        if( anchorEntity.template.type == template.type )
        {
            // we should try to position next to an entity of the same type (e.g. if 2 walls are selected, place a wall next to them)
            TilePosition[] relativePositions = new TilePosition[]{ new TilePosition(0,1), new TilePosition(1,0), new TilePosition(0,-1), new TilePosition(-1,0) };
            // For each side that has a matching neighbour, tries the opposite side so the new
            // piece extends the line. For example, a same-type entity at (0,1) makes it try (0,-1)
            // from the anchor. Neighbours are always read from the defence layer, whatever owner
            // is passed.
            for( int i = 0; i < relativePositions.Length; ++i  )
            {
                TilePosition testPos = anchorPosition + relativePositions[i];
                TileContainer container = map.GetTileContainerAtPosition(OwnerType.Owner_Defence, testPos);
                if (container != null) {
                    foreach (TileEntity entity in container.entities) {
                        if (entity.template.type == anchorEntity.template.type) {
                            TilePosition relativePosition = new TilePosition(relativePositions[i].x * -1, relativePositions[i].y * -1);
                            TilePosition checkPos = anchorPosition + relativePosition;
                            if( map.CanPlaceEntityTypeAtPosition(template,owner,checkPos) )
                            {
                                return checkPos;
                            }
                        }
                    }
                }
            }
        }

        return FindPlacementNearTile(template, anchorPosition, map, owner);
    }

    /// <summary>
    /// Scans squares from -i to i around center for i from 0 to 127, testing the whole square each
    /// time, including tiles already tested. A free tile on the centre row or column is returned at
    /// once. A free diagonal tile is only remembered, and the last one in scan order is returned
    /// after its square finishes. So within one square any free axis tile beats every diagonal
    /// tile; with i = 1, (-1,0) wins over an earlier free (-1,-1).
    /// </summary>
    static TilePosition FindPlacementNearTile(EntityTemplate template, TilePosition center, TileMap map, OwnerType owner)
    {
        TilePosition pos = center;

        int maxRange = 128;
        bool found = false;
        TilePosition bestPos = center;

        for (int i = 0; i < maxRange; ++i)
        {
            for (int x = -i; x <= i; ++x)
            {
                for (int y = -i; y <= i; ++y)
                {
                    if (x == 0 || y == 0) {

                        pos.x = center.x + x;
                        pos.y = center.y + y;
                        bool canPlace = map.CanPlaceEntityTypeAtPosition(template, owner, pos);
                        if (canPlace) {
                            return pos;
                        }

                    }
                    else {
                        pos.x = center.x + x;
                        pos.y = center.y + y;
                        bool canPlace = map.CanPlaceEntityTypeAtPosition(template, owner, pos);
                        if (canPlace) {
                            bestPos = pos;
                            found = true;
                        }
                    }
                }
            }

            if (found) {
                return bestPos;
            }
        }

        // Signals failure; StartBuyingBuilding checks for x < 0 and stops.
        pos.x = -1;
        return pos;
    }

    /// <summary>
    /// Affordability is only logged here, not enforced.
    /// </summary>
    public static void StartBuyingBuilding(BuildingTemplate template, TileEntity besideEntity, UserProfile profile) {
        Cost cost = template.purchaseCost;

        if (!profile.CanAfford(cost))
        {
            Logger.LogCh("world", "Buy from shop panel where not affordable... ?");
        }

        // A skipBuildConfirm of 2 always builds immediately, 1 does so only when placing beside an
        // entity, and any other value does not.
        bool fastBuild = template.skipBuildConfirm == 2 || (template.skipBuildConfirm == 1 && besideEntity != null);

        TileEntity entity = template.createEntity(OwnerType.Owner_Defence, null, GameManager.instance.editorMode || fastBuild ? false : true);

        TilePosition newPosition;
        if (besideEntity == null)
        {
            newPosition = FindFreeTilePosition(entity, profile);
        }
        else
        {
            newPosition = FindFreeTilePositionBesideEntity(entity, besideEntity, profile);
        }

        // Returns before the entity is added to the world or selected, so it is dropped.
        if (newPosition.x < 0) {
            return; // No placement found nearby.
        }
        
        entity.SetTilePosition(newPosition, false);

        if(besideEntity != null)
        {
            besideEntity.CopyDataTo(entity);
        }
        
        WorldView.current.setSelectionOnAdd( entity );
        profile.world.AddEntity(entity);

        //pan the camera to the entity we just added
        TilePosition tilePos = entity.GetTilePos();
        // Moves the pan target one footprint height along y from the entity's tile origin.
        tilePos.y += entity.GetTileSize().y;
        WorldView.current.isoCamera.SoftPanToPosition(tilePos.x, tilePos.y, true);

        // A fast build takes the profile's next item id, starts construction on the structure
        // component and executes the purchase command immediately.
        if (fastBuild) {
            entity.SetId(profile.NextItemId());
            StructureTileEntityComponent structure = entity.FindComponentType<StructureTileEntityComponent>();
            structure.StartBuilding();

            BuyBuildingCommand buyBuilding = new BuyBuildingCommand(profile, template, entity, false);
            buyBuilding.execute();
        }
		
    }

}
