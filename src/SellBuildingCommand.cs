/*
 * Sells a building locally and reports the sale to the server. It credits the template's sell cost
 * to the profile, destroys the entity, plays a sound and sends analytics with the new balances. It
 * then fills a SELL audit change with the earned resource and the building id. A building without
 * a structure component, or whose template forbids selling, is logged and skipped, and the audit
 * change is left unfilled.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SellBuildingCommand : AuditChangeCommand
{
	private UserProfile profile;
	private TileEntity entity;

	// --------------------------------------------
	// PUBLIC METHODS
	// --------------------------------------------
	public SellBuildingCommand(UserProfile profile, TileEntity entity)
	{
		this.profile = profile;
		this.entity = entity;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		StructureTileEntityComponent structureComponent = entity.StructureComponent;

		if (structureComponent == null || !structureComponent.template.CanBeSold())
		{
			Logger.ErrorCh(LogChannels.Comms, ErrorCode.GAMELOGIC_ERROR, "Trying to sell an invalid building: " + entity + (entity != null ? entity.template.id + " @ " + entity.GetId() : string.Empty));
			return;
		}

		Cost sellCost = structureComponent.template.sellCost;

		// The profile is credited before the balances below are read, so the analytics report the
		// balances after the sale.
		profile.AddResource(sellCost);
		entity.Destroy();

        SoundEngine.PostEvent("building_sell");

		int liquidResource = profile.GetResource(ResourceTypes.Liquid);
		int solidResource = profile.GetResource(ResourceTypes.Solid);

        // Analytic: BuildingSold
        Analytics.TrackEvent(
            "BuildingSold",
            new System.Collections.Generic.Dictionary<string, object>
                {
                    { "item_id", entity.template.id},
                    { "currency", sellCost.resource.ToString().ToLower() },
                    { "cost", sellCost.amount},
                    { "ige_essence_balance", liquidResource},
                    { "ige_jade_balance", solidResource},
                    { "ige_gas_balance", profile.GetResource(ResourceTypes.Gas)},
                    { "ige_gold_balance", profile.GetResource(ResourceTypes.Gold) }
                });

		// create resource transfer object
		ResourceTO resource = new ResourceTO();
		// The earned resource mirrors the template's sell cost, with its type converted to the
		// transfer-object form.
		resource.amount = sellCost.amount;
		resource.resourceType = ResourceTypesUtil.ToTransferObject(sellCost.resource);
		SellBuildingAuditChange sellBuilding = new SellBuildingAuditChange();
		sellBuilding.resourceEarned = resource;
		sellBuilding.buildingID = entity.GetId();

		baseAuditChange.type = AuditChangeType.SELL;
		baseAuditChange.sellBuilding = sellBuilding;
	}
}
