/*
 * Skips a troop camp's cooldown by paying a cost. It applies the skip on the local
 * TroopCampComponent, fills the audit change with the building id and the cost, then logs a
 * purchase analytics event. If the entity or the cost is null, it logs an error and leaves the
 * audit change unfilled.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SkipCampCooldownCommand : AuditChangeCommand
{
    private TileEntity entity;
    private Cost cost;

    public SkipCampCooldownCommand(TileEntity entity, Cost costToSkip)
    {
        this.entity = entity;
        this.cost = costToSkip;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // Both arguments are needed: the entity supplies the component and the id, and the cost is
        // both paid and reported.
        if (entity != null && cost != null)
        {
            // Execute change locally
            TroopCampComponent tempComponent = entity.FindComponentType<TroopCampComponent>();

            if (tempComponent != null)
            {
                // An entity without a TroopCampComponent gets no local change, yet the audit
                // change is still built and sent.
                tempComponent.DoSkipCooldown(cost);
            }

            // Create audit change object for remote
            SkipCampCooldownAuditChange skipCampCooldown = new SkipCampCooldownAuditChange();
            baseAuditChange.type = AuditChangeType.SKIP_CAMP_COOLDOWN;
            skipCampCooldown.buildingId = entity.GetId();
            // The same cost object that was paid locally is the one reported, so the client and
            // the remote see the same amount.
            skipCampCooldown.costToSkip = cost.ToResourceTransferObject();
            baseAuditChange.skipCampCooldown = skipCampCooldown;

            // Analytics: Compute analytics event for camp cooldown skip
            SendCampCoolDownAnalytics();
        }
        else
        {
            Logger.ErrorCh(LogChannels.Audit, ErrorCode.CAMP_COOLDOWN_ERROR, "Error with parameters in skip camp cooldown command");
        }
    }

    /// <summary>
    /// Repeats the null check, so it does nothing if called on its own with missing data. The item
    /// id comes from the entity's template, not from its instance id.
    /// </summary>
    private void SendCampCoolDownAnalytics()
    {
        // Analytics: Compute analytics event for camp cooldown skip
        if (cost != null && entity != null)
        {
            Dictionary<string, object> eventArgs = new Dictionary<string, object>();
            eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, "PayToSkipProductionQueue");
            eventArgs.Add(Analytics.COST_PARAM, cost.amount);
            eventArgs.Add(Analytics.CURRENCY_PARAM, cost.resource);
            eventArgs.Add(Analytics.ITEM_ID_PARAM, entity.template.id);
            Analytics.TrackEvent("PayToSkipBuildingRecharge", eventArgs);
        }
    }
}
