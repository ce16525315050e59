
/// <summary>
/// Works out how much of a resource to buy and, when buying it costs premium currency, puts the
/// purchase through a requirement check before opening the buy panel. ShowBuyResourceUI buys enough
/// to fill storage, while ShowExactBuyResourceUI buys exactly the given amount. Both store the
/// profile, type, analytics context and item in fields that ShowDialogue and its callbacks read. A
/// computed cost of zero or less shows nothing.
/// </summary>
public class BuyResourceHelper
{
	UserProfile profile;
	ResourceTypes type;
	int amountToBuy;

	private PurchaseAnalyticContext context;
	private string item;

	public void ShowBuyResourceUI(UserProfile profile, ResourceTypes type, PurchaseAnalyticContext context, string item)
	{
		this.profile = profile;
		this.type = type;
		this.context = context;
		this.item = item;

		amountToBuy = profile.GetAmountOfResourceRequiredToFillStorage(type);

		ShowDialogue();
	}

	public void ShowExactBuyResourceUI(UserProfile userProfile, Cost costToBuy, PurchaseAnalyticContext context, string item) {

		this.profile = userProfile;
		this.type = costToBuy.resource;
		this.context = context;
		this.item = item;

		amountToBuy = costToBuy.amount;

		ShowDialogue();
			
	}

	private void ShowDialogue()
	{
		int cost = BuyResourceAlgorithm.GetCostToBuyResource (type, amountToBuy);

		if (cost > 0) {
			Cost paying = new Cost(cost, ResourceTypes.Premium);
			RequirementNotMetDialog.TryOperation(new RequirementCheck(() => {
				return RequirementChecker.CanPayCost (profile, paying, false, context, item);
			}), null, null, () => {
				BuyResourcePanel.AddToRootUI(new Cost(amountToBuy, type), paying, context, item);
			}, null);
		}
	}
}
