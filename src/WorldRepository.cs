/*
 * Converts a game world into a WorldTO holding one BuildingTO per entity that has a
 * BuildingTemplate and is not queued for removal. All other entities are left out.
 */
using com.torvinex.panda.proto;

public class WorldRepository
{
    public WorldTO CreateTransferObjectFromWorld(GameWorld world)
    {
        WorldTO worldTO = new WorldTO();

        TileMapEntityHandler writeToMap;
        writeToMap = delegate(TileEntity entity)
        {
            if (entity.template is BuildingTemplate && !world.tilemap.IsEntityQueuedForRemoval(entity))
            {
                BuildingTO bldTO = new BuildingTO();
                // The entity fills in the transfer object's fields itself.
                entity.PopulateToTransferObject(bldTO);
                worldTO.buildings.Add(bldTO);
            }
        };

        world.tilemap.ForEachEntity(writeToMap);

        return worldTO;
    }
}
