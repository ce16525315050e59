/*
 * Shows a confirmation panel that offers an amount of a resource in exchange for premium currency,
 * and carries out the purchase when it is confirmed. AddToRootUI creates the dialog prefab on top
 * of the root UI, fills its texts and button through Populate, then stores the analytics context
 * and item. BuyClicked recomputes the premium price from the amount to receive, checks that the
 * profile can pay it, then runs BuyResourceCommand and destroys the panel. CloseClicked only
 * destroys it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class BuyResourcePanel : GameUiPanel
{

	public DialogPaneSymbol dialog;
	public CurrencyButtonSymbol buyButton;

	public UILabel text;

	private Cost amountToPay;
	private Cost amountToReceive;

	private PurchaseAnalyticContext context;
	private string item;

	public static BuyResourcePanel AddToRootUI(Cost buying, Cost paying, PurchaseAnalyticContext context, string item)
	{
		GameObject panelObj = RootUI.AddPanelToTopOfRoot("UI/BuyResourceDialog").gameObject;	
		BuyResourcePanel panelComp = panelObj.GetComponent<BuyResourcePanel>();
		panelComp.Populate(buying, paying);
		// Context and item are set after Populate, which does not read them; BuyClicked needs them
		// for the payment check and the command.
		panelComp.context = context;
		panelComp.item = item;

		return panelComp;
	}

	void Awake ()
	{
	}

	void Update ()
	{
	}

	void Populate(Cost buying, Cost paying)
	{
		amountToPay = paying;
		amountToReceive = buying;

		// Placeholders shared by the BRBuy, BRHeading and BRText strings; the paying resource name
		// is looked up for its amount, and the buying names without one.
		Dictionary<string, string> replacements = new Dictionary<string, string> ();
		replacements ["payingQuantity"] = StringUtils.AddCommasToNumber(amountToPay.amount);
		replacements ["payingResource"] = ResourceTypesUtil.GetLocalizedResourceNameInDifferentContextForAmount(ResourceTypes.Premium, amountToPay.amount); 
		
		replacements ["buyingQuantity"] = StringUtils.AddCommasToNumber(amountToReceive.amount);
		replacements ["buyingResource"] = ResourceTypesUtil.GetLocalizedResourceNameInDifferentContext (amountToReceive.resource); 
		
		replacements ["resource"] = ResourceTypesUtil.GetLocalizedResourceNameInDifferentContext(amountToReceive.resource);
		replacements ["resourceUpperCase"] = ResourceTypesUtil.GetLocalizedResourceName(amountToReceive.resource).ToUpper();

		buyButton.SetCostUnchecked (paying);
		buyButton.SetText (Lang.GetString ("BRBuy", replacements));

		dialog.TitleBar.text = Lang.GetString ("BRHeading", replacements);
		
		text.text = Lang.GetString ("BRText", replacements);
	}

	public void BuyClicked()
	{
		// The price is recomputed rather than read from amountToPay, so the check uses
		// BuyResourceAlgorithm's current result for the same resource and amount.
		int cost = BuyResourceAlgorithm.GetCostToBuyResource (amountToReceive.resource, amountToReceive.amount);
		RequirementNotMetDialog.TryOperation(new RequirementCheck(() => {
			return RequirementChecker.CanPayCost (GameManager.instance.profile, new Cost(cost, ResourceTypes.Premium), false, context, item);
		}), null, null, () => {
			BuyResourceCommand command = new BuyResourceCommand (GameManager.instance.profile, amountToReceive.resource, amountToReceive.amount, context, item);
			command.execute ();
			close ();
		}, null);
	}

	public void CloseClicked()
	{
		close ();
	}

	private void close()
	{
		GameObject.Destroy (gameObject);
	}
}
