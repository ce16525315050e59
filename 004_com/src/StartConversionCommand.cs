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
        Cost cost = building.GetCostToStartConverting();

        if (cost != null)
        {
            eventArgs.Add(Analytics.COST, cost.amount);
            eventArgs.Add(Analytics.CURRENCY, cost.resource);
        }
        eventArgs.Add(Analytics.PURCHASE_CATEGORY, "Convert");

        Cost claimAmount = building.GetClaimAmount();
        if (claimAmount != null)
        {
            eventArgs.Add(Analytics.QUANTITY, claimAmount.amount);
            eventArgs.Add(Analytics.ITEM_ID, claimAmount.resource);
        }

        Analytics.TrackEvent(Analytics.CONVERT_STARTED_EVENT, eventArgs);
    }
}
