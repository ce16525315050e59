/*
 * Builds an audit change telling the server that a conversion has started at a building, then
 * starts the conversion locally and sends an analytics event about it. The audit change carries
 * only the building id; no cost or timing is sent with it.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class StartConversionCommand : AuditChangeCommand
{
    private ConversionBuildingComponent building;

    public StartConversionCommand(ConversionBuildingComponent building)
    {
        this.building = building;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // A null building does nothing at all, with no log.
        if (building != null)
        {
            StartConversionAuditChange startConvert = new StartConversionAuditChange();
            baseAuditChange.type = AuditChangeType.START_CONVERSION;
            // The id comes from the component's parent entity, not from the component itself.
            startConvert.buildingId = building.GetParent().GetId();
            baseAuditChange.StartConversion = startConvert;

            // The conversion starts after the audit change is built; analytics follow, so getters
            // read the state after the start.
            building.DoStartConversion();

            SendStartConvertAnalytics();
        }
    }

    private void SendStartConvertAnalytics()
    {
        Dictionary<string, object> eventArgs = new Dictionary<string, object>();
        // Cost and currency are added only when the building reports a start cost; otherwise the
        // event goes out without them.
        Cost cost = building.GetCostToStartConverting();

        if (cost != null)
        {
            eventArgs.Add(Analytics.COST_PARAM, cost.amount);
            eventArgs.Add(Analytics.CURRENCY_PARAM, cost.resource);
        }
        eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, "Convert");

        // One claim amount supplies two fields: its amount becomes the quantity and its resource
        // becomes the item id.
        Cost claimAmount = building.GetClaimAmount();
        if (claimAmount != null)
        {
            eventArgs.Add(Analytics.QUANTITY_PARAM, claimAmount.amount);
            eventArgs.Add(Analytics.ITEM_ID_PARAM, claimAmount.resource);
        }

        Analytics.TrackEvent(Analytics.START_CONVERSION, eventArgs);
    }
}
