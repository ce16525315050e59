/*
 * Boosts a building and reports it. It records a "BuildingBoosted" analytics event with the boost
 * cost and the variation id, then charges the profile and boosts the entity. The audit is filled
 * with the BUILDING_BOOST type and the building id. It runs inside AuditChangeCommand.execute, so
 * resource snapshots bracket the payment.
 */
using com.torvinex.panda.proto;
using com.torvinex.network.proto;
using System.Collections.Generic;
using com.torvinex.network;

public class BuildingBoostCommand : AuditChangeCommand
{
    private TileEntity entity;
    private UserProfile profile;

    public BuildingBoostCommand(UserProfile profile, TileEntity entity)
    {
        this.entity = entity;
        this.profile = profile;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        EntityVariationTemplateWrapper variation = entity.Variation;
        // Falls back to the template id when the entity has no variation.
        string variationId = entity.template.id;
        if (variation != null)
        {
            variationId = variation.id;
        }
        // The cost is read before paying and boosting, so analytics reports the cost as it stood
        // before the boost.
        Cost cost = entity.GetCostToBoostBuilding();
        string eventName = "BuildingBoosted";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("item_id", entity.template.id);
        parameters.Add("currency", cost.resource.ToString().ToLower());
        parameters.Add("cost", cost.amount);
        parameters.Add("quantity", 1);
        parameters.Add("variation_param", variationId);
        parameters.Add("purchase_category", "BoostBuilding");

        Analytics.TrackEvent(eventName, parameters);

        BoostBuildingAuditChange boostBuildingAuditChange = new BoostBuildingAuditChange();
        boostBuildingAuditChange.buildingId = entity.GetId();

        // The profile pays first, then the entity boosts; both happen between the base class's
        // before and after snapshots.
        profile.PayToBoostBuilding(entity);
        entity.BoostBuilding();

        baseAuditChange.type = AuditChangeType.BUILDING_BOOST;
        baseAuditChange.boostBuilding = boostBuildingAuditChange;
    }
}
