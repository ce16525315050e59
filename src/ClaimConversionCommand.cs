/*
 * Claims the output of a conversion building. It sends analytics, fills a `ClaimConversion` audit
 * change with the building's parent id, and only then performs the claim on the component.
 */
using System.Collections.Generic;

using com.torvinex.panda.proto;

public class ClaimConversionCommand : AuditChangeCommand
{
	ConversionBuildingComponent building;
	private UserProfile profile;
	public ClaimConversionCommand(ConversionBuildingComponent building, UserProfile profile)
	{
		this.building = building;
		this.profile = profile;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// With no building, the audit change is left untouched and nothing is claimed.
		if (building != null)
		{
			// Analytics run before `DoClaimConversion`, so `GetClaimAmount` and the balances
			// describe the state just before the claim.
			SendClaimConversionAnalytics();

			ClaimConversionAuditChange claimConversionAudit = new ClaimConversionAuditChange();
			baseAuditChange.type = AuditChangeType.ClaimConversion;
			claimConversionAudit.buildingId = building.GetParent().GetId();
			baseAuditChange.ClaimConversion = claimConversionAudit;
			
			// The claim runs last, after the audit is filled.
			building.DoClaimConversion();
		}
	}
	
	void SendClaimConversionAnalytics()
	{
        Dictionary<string, object> dict = new Dictionary<string, object>();

        if (building != null)
        {
            int ige_essence_balance = profile.GetResource(ResourceTypes.Liquid);
            int ige_jade_balance = profile.GetResource(ResourceTypes.Solid);
            Cost conversionResult = building.GetClaimAmount();
            // The currency, amount and balance keys appear only when there is a claim amount.
            if(conversionResult != null)
            {
                dict.Add( "currency", conversionResult.resource);
                dict.Add( "amount",	conversionResult.amount);
                dict.Add( "ige_essence_balance", ige_essence_balance);
                dict.Add( "ige_jade_balance",    ige_jade_balance );
                dict.Add( "ige_gas_balance",    profile.GetResource(ResourceTypes.Gas));
				dict.Add( "ige_gold_balance", profile.GetResource(ResourceTypes.Gold));
            }

            // "currency_given_category" is always sent. It falls back to an empty string when the
            // parent or its template is missing.
            string building_type = string.Empty;
            if(building.GetParent() != null && building.GetParent().template != null)
            {
                building_type = building.GetParent().template.id;
            }

            dict.Add("currency_given_category", building_type);
            Analytics.TrackEvent( "ResourceCollect", dict );
        }
	}
}
