/*
 * Buys a building from its template's purchase cost. In placeholder mode it swaps the placeholder
 * entity for a real one: it starts construction, applies any expiry, selects and adds the entity
 * to the world, sends a villager and pans the camera to it. Every purchase then plays the start
 * sound, records a "BuildingStarted" analytics event with current balances, and fills a
 * BUY_BUILDING audit from the final entity.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class BuyBuildingCommand : AuditChangeCommand
{
    private UserProfile profile;
    private BuildingTemplate template;
    private TileEntity theEntity;
    private bool placeholder;
    public TileEntity BoughtEntity;


    public BuyBuildingCommand(UserProfile profile, BuildingTemplate template, TileEntity entity, bool viaPlaceholder)
    {
        this.profile = profile;
        this.template = template;
        this.theEntity = entity;
        this.placeholder = viaPlaceholder;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // The cost is taken from the template, not from the entity.
        Cost cost = template.purchaseCost;
        if( !profile.CanAfford(cost) )
        {
            Logger.LogCh("world", "Buy from shop panel where not affordable... ?");
        }
        profile.SpendResource(cost);

        // Only this path sets BoughtEntity; without a placeholder it stays null and the passed
        // entity is audited as is.
        if( placeholder )
        {
            TileEntity nextEntity = template.createEntity(OwnerType.Owner_Defence, null, false) as TileEntity;
            BoughtEntity = nextEntity;
            // The new entity gets a fresh id from the profile, keeps the placeholder's tile
            // position and receives its data before the placeholder is destroyed.
            nextEntity.SetId(profile.NextItemId());
            nextEntity.SetTilePosition(theEntity.GetTilePos(), false);
            theEntity.CopyDataTo(nextEntity);
            theEntity.ImmediateDestroy();
			// Reassigning theEntity makes the audit below describe the new building rather than
			// the destroyed placeholder.
			theEntity = nextEntity;
			
			StructureTileEntityComponent structureCpt = theEntity.FindComponentType<StructureTileEntityComponent>();
			structureCpt.StartBuilding();
			
			if (template.HasExpiryTime())
            {
                structureCpt.SetExpireTimeInMillisFromNow(template.expireTimeMilliseconds);
            }

            // Selection is set before AddEntity, so it is in place when the entity joins the
            // world.
            WorldView.current.setSelectionOnAdd(nextEntity);
            profile.world.AddEntity(nextEntity);
            nextEntity.parentTileMap.SendVillagerToEntityUnderConstruction(nextEntity);

            UnityEngine.Vector3 renderPosition = nextEntity.GetRenderPosition(nextEntity.GetTilePos());
            WorldView.current.isoCamera.SoftPanToPosition(renderPosition.x, renderPosition.z, true, -1f, true);
        }

        SoundEngine.PostEvent("building_start");

        // Balances are read after SpendResource, so the event reports amounts left after paying.
        int liquidBalance = profile.GetResource(ResourceTypes.Liquid);
        int solidBalance = profile.GetResource(ResourceTypes.Solid);
        string eventName = "BuildingStarted";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("item_id", template.id);
        parameters.Add("currency", cost.resource.ToString().ToLower());
        parameters.Add("cost", cost.amount);
        parameters.Add("quantity", 1);
        parameters.Add("purchase_category", "BuyBuilding");
        parameters.Add("ige_essence_balance", liquidBalance);
        parameters.Add("ige_jade_balance", solidBalance);
        parameters.Add("ige_gas_balance", profile.GetResource(ResourceTypes.Gas));
        parameters.Add("ige_gold_balance", profile.GetResource(ResourceTypes.Gold));

        Analytics.TrackEvent(eventName, parameters);

        // The audit's building transfer object comes from theEntity, which is the new entity in
        // placeholder mode.
        BuyBuildingAuditChange buyBuildingAuditChange = new BuyBuildingAuditChange();
        BuildingTO buildingTO = new BuildingTO();
        theEntity.PopulateToTransferObject(buildingTO);
        buyBuildingAuditChange.building = buildingTO;

        baseAuditChange.type = AuditChangeType.BUY_BUILDING;
        baseAuditChange.buyBuilding = buyBuildingAuditChange;
    }
}
