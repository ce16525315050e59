/*
 * Refills a trap's charges, charges the player for it, and records a REFILL_TRAP audit with the
 * charge counts before and after. The cost is read first for analytics, then the profile pays and
 * the entity refills.
 */
using System;
using System.Collections.Generic;

public class RefillTrapCommand : AuditChangeCommand
{
    TileEntity entity;
    UserProfile profile;

    public RefillTrapCommand(UserProfile profile, TileEntity entity)
    {
        this.entity = entity;
        this.profile = profile;
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        EntityVariationTemplateWrapper wrapper = entity.Variation;
        // Stays empty when the entity has no variation, so the event always carries a
        // variation_param.
        string variation = string.Empty;
        if (wrapper != null)
        {
            variation = wrapper.id;
        }
        Cost cost = entity.GetCostToRefillTrap();
        string eventName = "BuildingStarted";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();
        
        eventParams.Add("item_id", entity.template.id);
        
        // The resource enum's name is lowercased, so a value named Gold would be sent as "gold".
        eventParams.Add("currency", cost.resource.ToString().ToLower());
        eventParams.Add("cost", cost.amount);
        eventParams.Add("quantity", 1);
        eventParams.Add("variation_param", variation);
        eventParams.Add("purchase_category", "RefillTrap");

        Analytics.TrackEvent(eventName, eventParams);

        global::com.torvinex.panda.proto.RefillTrapAuditChange trap = new global::com.torvinex.panda.proto.RefillTrapAuditChange();
        trap.trapId = entity.GetId();
        trap.trapRefId = entity.template.id;
        // set up before server apply
        trap.trapChargesRemainingBefore = entity.trapChargesAvailable;
        // Payment comes before the refill, and both happen between the two charge snapshots.
        profile.PayToRefillTrap(entity);
        entity.RefillTrap();
        // after server apply
        trap.trapChargesRemainingAfter = entity.trapChargesAvailable;
        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.REFILL_TRAP;
        baseAuditChange.refillTrap = trap;
    }
}
