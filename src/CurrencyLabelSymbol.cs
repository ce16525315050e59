/*
 * Shows an amount with a resource icon. SetCost fills Amount and ResourceType, then calls
 * OnSymbolUpdated. That method writes the formatted amount and the icon sprite, lets stored
 * override text replace the amount, and can lay the icon and label out side by side, centred on
 * zero. SetOverrideText changes the label without redrawing.
 */
using UnityEngine;


public class CurrencyLabelSymbol : SymbolDefinition  
{
	public int 						Amount;
	public ResourceTypes			ResourceType = ResourceTypes.Liquid;

	public UILabel					_CostLabel;
	public UISprite					_Icon;
	public float					paddingBetweenIconAndText = 1f;
	private string					overrideText;
	public string					OverrideIcon;
	public bool                     autoCenter = false;

	public void OnSymbolUpdated()
    {
        _CostLabel.text = UIUtils.FormatCurrency(Amount);
		if (!string.IsNullOrEmpty(OverrideIcon))
		{
			_Icon.spriteName = OverrideIcon;
		}
		else
		{
			_Icon.spriteName = ResourceTypesUtil.GetIconName(ResourceType);
		}

		// The override is applied after formatting, so it wins on every later update until it is
		// set to null.
		if(overrideText != null)
			_CostLabel.text = overrideText;

		if(autoCenter)
		{
			float iconWidth = _Icon.gameObject.transform.localScale.x + paddingBetweenIconAndText;
			float textWidth = _CostLabel.relativeSize.x* _CostLabel.gameObject.transform.localScale.x;
			float totalWidth = iconWidth + textWidth;
			_Icon.pivot = UIWidget.Pivot.Left;
			_CostLabel.pivot = UIWidget.Pivot.Left;
			// The icon's left edge starts at minus half the total. For example, icon 20 plus
			// padding 1 plus text 40 gives 61, which puts the icon at -30.5 and the label at -9.5.
			_Icon.transform.localPosition = new Vector3(-totalWidth/2f, _Icon.transform.localPosition.y, _Icon.transform.localPosition.z);
			_CostLabel.transform.localPosition = new Vector3(-totalWidth/2f + iconWidth, _CostLabel.transform.localPosition.y,  _CostLabel.transform.localPosition.z);
		}
	}

	public void SetCost(Cost cost)
	{
		if(cost  == null)
		{
            // A null cost is shown as zero of the Solid resource.
            cost = new Cost(0, ResourceTypes.Solid);
		}

		this.Amount = cost.amount;
		this.ResourceType =	cost.resource;
		OnSymbolUpdated();
	}

	public void SetOverrideText(string text)
	{
		overrideText = text;
		_CostLabel.text = text;
	}

	public float GetTotalWidth()
	{
		float textWidth = _CostLabel.relativeSize.x* _CostLabel.gameObject.transform.localScale.x;

		// Span from the icon's position to the end of the label text.
		return _CostLabel.gameObject.transform.localPosition.x - _Icon.gameObject.transform.localPosition.x + textWidth;
	}
}
