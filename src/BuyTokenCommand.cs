/*
 * Buys a reward token: it spends the given cost, adds the token to the profile, records a
 * `BuyRewardToken` audit change and sends a purchase analytics event.
 */
using com.torvinex.panda.proto;

public class BuyTokenCommand : AuditChangeCommand
{
	private UserProfile profile;
	private RewardTokenTemplate tokenTemplate;
	private Cost tokenCost;
	
	public BuyTokenCommand(UserProfile userProfile, RewardTokenTemplate template, Cost cost)
	{
		profile = userProfile;
		tokenTemplate = template;
		tokenCost = cost;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// When either the cost or the template is null, nothing is spent. The passed audit change
		// is then left exactly as it was received.
		if (tokenCost == null || tokenTemplate == null)
		{
			return;
		}
		
		// The cost is paid first, then the token is added under the template id.
		profile.SpendResource(tokenCost);
		profile.AddRewardToken(tokenTemplate.id);

		BuyRewardTokenAuditChange buyTokenAudit = new BuyRewardTokenAuditChange();
		buyTokenAudit.RewardTokenId = tokenTemplate.id;
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.BuyRewardToken;
		baseAuditChange.buyRewardToken = buyTokenAudit;

		Analytics.TrackEvent( Analytics.BUY_TOKEN_EVENT, new System.Collections.Generic.Dictionary<string, object> { 
			{ "item_id",                tokenTemplate.id 	},
			{ "currency",               tokenTemplate.purchaseResource },
			{ "cost",                 	tokenTemplate.purchasePrice },
			{ "quantity",               1 						},
			{ "purchase_category",      "BuyToken" 				}
		} );
	}
}
