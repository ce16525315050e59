/*
 * Holds a named village layout as a list of building placements, built either from a live
 * GameWorld's tile map or from a server VillageTO. PopulateWorld turns those placements back into
 * entities in a GameWorld. Each placement carries template id, tile position, variation, trigger
 * name, destroy flag and macros.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class Village
{
    public string name;
    public List<PlacedEntity> entities;

    public Village()
    {

    }

    public Village(string name, GameWorld world)
    {
        this.name = name;
        entities = new List<PlacedEntity>();

        // Casts 0 and 1 to OwnerType to read the entities of those two owner types, keeping only
        // buildings.
        for (int i = 0; i < 2; i++)
        {
            List<TileEntity> ownersEntities = world.tilemap.getAllEntitiesByOwnerType((OwnerType) i);

            foreach (TileEntity entity in ownersEntities)
            {
                if (entity.template is BuildingTemplate)
                {
                    entities.Add(new PlacedEntity(entity));
                }
            }
        }
    }

    public Village(VillageTO village)
    {
        name = village.name;
        entities = new List<PlacedEntity>();

        foreach (PlacedEntityTO entity in village.entities)
        {
            PlacedEntity entry = new PlacedEntity();
            entry.flag = entity.flag;
            entry.id = entity.id;
            entry.macros = entity.macros;
            entry.trigger = entity.trigger;
            entry.x = entity.x;
            entry.y = entity.y;
            entry.variationId = entity.variationId;

            entities.Add(entry);
        }
    }


    /// <summary>
    /// Placements whose template id is unknown are logged and skipped. Macros containing "offense"
    /// make the building an offence entity; all others are defence. New ids come from the owner's
    /// profile only when the world has one.
    /// </summary>
    public void PopulateWorld(GameWorld world)
    {
        UserProfile profile = world.ownersProfile;

        foreach (PlacedEntity entity in entities)
        {
            BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(entity.id);
            
            if (template != null)
            {
                OwnerType type = OwnerType.Owner_Defence;
				
				if (!string.IsNullOrEmpty(entity.macros) && entity.macros.Contains("offense"))
				{
					type = OwnerType.Owner_Offence;
					Logger.DebugCh("world", "creating entity for the offense! " + entity.id);
				}

                EntityVariationTemplateWrapper variation = GameManager.instance.gameConfig.GetBuildingVariation(entity.variationId);
                TileEntity tileEntity = template.createEntity(type, variation);
                tileEntity.SetTilePosition(new TilePosition(entity.x, entity.y), false);

                if (profile != null)
                {
                    tileEntity.SetId(world.ownersProfile.NextItemId());
                }

                tileEntity.SetInstanceName(entity.trigger);
                tileEntity.SetDestroyFlag(entity.flag);
                tileEntity.SetMacros(entity.macros);
                if (!string.IsNullOrEmpty(entity.variationId))
                {
                    // The variation is set again after creation only when an id is given.
                    tileEntity.Variation = GameManager.instance.gameConfig.GetBuildingVariation(entity.variationId);
                }

                world.AddEntity(tileEntity);
            }
            else
            {
                Logger.WarnCh("world", "Couldn't find template with id '" + entity.id + "'");
            }
        }

        // Villagers are populated only after all buildings have been added.
        world.PopulateVillagers();
    }
}
