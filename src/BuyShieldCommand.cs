
/*
 * Buys a shield for the player: it applies the template and cost to the profile, records the
 * shield id in a `BuyShield` audit change and sends a purchase analytics event.
 */
using com.torvinex.panda.proto;

public class BuyShieldCommand : AuditChangeCommand
{
	private UserProfile profile;
	private ShieldTemplate shieldTemplate;
	private Cost shieldCost;
	
	public BuyShieldCommand(UserProfile userProfile, ShieldTemplate template, Cost cost)
	{
		profile = userProfile;
		shieldTemplate = template;
		shieldCost = cost;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// The purchase is applied before the audit is built. So the balances read for analytics
		// below already reflect what was spent.
		profile.BuyShield(shieldTemplate, shieldCost);
        
		BuyShieldAuditChange buyShieldAudit = new BuyShieldAuditChange();
		buyShieldAudit.shieldId = shieldTemplate.id;
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.BuyShield;
		baseAuditChange.buyShield = buyShieldAudit;

		// Analytics
		int ige_essence_balance = profile.GetResource(ResourceTypes.Liquid);
		int ige_jade_balance = profile.GetResource(ResourceTypes.Solid);

		// The currency and cost reported here come from the shield template, not from the `Cost`
		// passed to the constructor. Quantity is always 1.
		Analytics.TrackEvent( Analytics.BUY_SHIELD_EVENT, new System.Collections.Generic.Dictionary<string, object> { 
			{ "item_id",                shieldTemplate.id 	},
			{ "currency",               shieldTemplate.currency },
			{ "cost",                 	shieldTemplate.amount },
			{ "quantity",               1 						},
			{ "purchase_category",      "BuyShield" 				},
			{ "ige_essence_balance", 	ige_essence_balance 	},
			{ "ige_jade_balance", 		ige_jade_balance 		}
		} );
	}
}
