/*
 * Buys up to a requested amount of one resource with the premium currency. The purchase is capped
 * at the storage left for that resource. `execute` trims `amountToBuy` before handing off to the
 * base command. `executeAndPopulateAuditForRemote` applies the purchase to the profile, fills in
 * the audit change and sends one purchase analytics event. That event reports the balances read
 * after the purchase.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class BuyResourceCommand : AuditChangeCommand
{
	private UserProfile userProfile;
	private ResourceTypes resourceType;
	private int amountToBuy;

	private PurchaseAnalyticContext context;
	private string item;

	public BuyResourceCommand(UserProfile userProfile, ResourceTypes resourceType, int amountToBuy, PurchaseAnalyticContext context, string item)
	{	
		this.userProfile = userProfile;
		this.amountToBuy = amountToBuy;
		this.resourceType = resourceType;

		this.context = context;
		this.item = item;
	}

	public override void execute()
	{
		// Free storage is the cap minus what is held. For example, a cap of 1000 with 800 held
		// leaves 200.
		int remainingResourceCapacity = userProfile.GetResourceCap(resourceType) - userProfile.GetResource(resourceType);
		// Overwrites the field, so the audit and the analytics "quantity" report the trimmed
		// amount. A request for 300 with 200 free becomes 200.
		amountToBuy = UnityEngine.Mathf.Min(remainingResourceCapacity, amountToBuy);

		base.execute();
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// The value returned by `BuyResource` is reported as the analytics "cost". The audit only
		// carries the amount bought and the resource type.
		int amountSpent = userProfile.BuyResource(resourceType, amountToBuy);

		BuyResourceAuditChange buyResourceAudit = new BuyResourceAuditChange ();
		buyResourceAudit.amountToBuy = this.amountToBuy;
        buyResourceAudit.resourceType = ResourceTypesUtil.ToTransferObject(resourceType);
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.BuyResource;
		baseAuditChange.buyResource = buyResourceAudit;

		// Analytics
		int ige_essence_balance = userProfile.GetResource(ResourceTypes.Liquid);
		int ige_jade_balance = userProfile.GetResource(ResourceTypes.Solid);

	    Dictionary<string, object> values = new Dictionary<string, object>
	    {
	        {"item_id", string.Empty + resourceType},
	        {"currency", "premium"},
	        {"cost", amountSpent},
	        {"quantity", amountToBuy},
	        {"purchase_category", "BuyResource"},
	        {"ige_essence_balance", ige_essence_balance},
	        {"ige_jade_balance", ige_jade_balance},
	        {"ige_gas_balance", userProfile.GetResource(ResourceTypes.Gas)},
	        {"ige_gold_balance", userProfile.GetResource(ResourceTypes.Gold)},
	    };

	    // The optional keys are added only when a context or an item was given. Otherwise the
	    // event carries just the fixed keys.
	    if (context != PurchaseAnalyticContext.None)
	    {
	        values["purchase_context"] = context;
	    }
        
	    if (!string.IsNullOrEmpty(item))
	    {
	        values["purchase_item"] = item;
	    }

        Analytics.TrackEvent(Analytics.BUY_RESOURCE_EVENT, values);
	}
}
