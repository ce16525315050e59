/*
 * Pays to finish a conversion building's work at once. It sends analytics, fills a SKIP_CONVERSION
 * audit change with the parent entity's id and a cost worked out from the time left, then applies
 * the skip locally with that same cost. With a null building or template, nothing is done and
 * nothing is logged.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SkipConversionCommand : AuditChangeCommand
{
    private ConversionTemplate temp;
    private ConversionBuildingComponent building;

    public SkipConversionCommand(ConversionBuildingComponent building, ConversionTemplate template)
    {
        this.building = building;
        this.temp = template;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        if (building != null && temp != null)
        {
            // Analytics: Compute analytics event for skip conversion
            SendSkipConversionAnalytics();

            SkipConversionAuditChange skipConvert = new SkipConversionAuditChange();
            baseAuditChange.type = AuditChangeType.SKIP_CONVERSION;
            // The building is a component, so the id sent is that of the tile entity that owns it.
            skipConvert.buildingId = building.GetParent().GetId();

            // The cost is worked out again here from the seconds left, not taken from
            // GetCostToSkip. This value is the one both reported and paid.
            Cost cost = ConversionBuildingAlgorithm.GetCostForTimeToSkip(building.GetSecondsRemaining());
            skipConvert.costToSkip = new ResourceTO();
            skipConvert.costToSkip.amount = cost.amount;
            skipConvert.costToSkip.resourceType = ResourceTypesUtil.ToTransferObject(cost.resource);
            baseAuditChange.SkipConversion = skipConvert;

            // The local skip runs last, after the seconds left have been read for the cost.
            building.DoSkipConversion(cost);
        }
    }

    private void SendSkipConversionAnalytics()
    {
        Dictionary<string, object> eventArgs = new Dictionary<string, object>();
        Cost cost = building.GetCostToSkip();

        // Cost and claim fields are added only when present, so the event can go out with nothing
        // but the purchase category.
        if (cost != null)
        {
            eventArgs.Add(Analytics.COST_PARAM, cost.amount);
            eventArgs.Add(Analytics.CURRENCY_PARAM, cost.resource);
        }

        eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, "PayToSkipProductionQueue");

        Cost claimAmount = building.GetClaimAmount();
        if (claimAmount != null)
        {
            eventArgs.Add(Analytics.QUANTITY_PARAM, claimAmount.amount);
            eventArgs.Add(Analytics.ITEM_ID_PARAM, claimAmount.resource);
        }

        Analytics.TrackEvent("PayToSkipProductionQueue", eventArgs);
    }
}
