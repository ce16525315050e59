/*
 * Flat record of an entity placed on the tile map. It holds tile position, template id, instance
 * name, macros, destroy flag and an optional variation id, read from a TileEntity or set field by
 * field.
 */
using com.torvinex.panda.proto;

public class PlacedEntity
{
	public int 		x;
	public int 		y;
	public string	id;
	public string	trigger;
	public string	flag;
    public string   macros;
    public string   variationId;

    public PlacedEntity() { }

	public PlacedEntity(TileEntity entity)
	{
		x 			= entity.GetTilePos().x;
		y 			= entity.GetTilePos().y;
		id 			= entity.template.id;
		trigger 	= entity.GetInstanceName();
        macros      = entity.GetMacros();
		flag 		= entity.GetDestroyFlag();
        if (entity.Variation != null)
        {
            variationId = entity.Variation.id;
        }
        else
        {
            variationId = null;
        }
	}
}
