/*
 * Shows one selectable variant of an entity, filled either from the base template or from a
 * variation. A click passes the symbol itself to the callback given when it was filled, and
 * SetSelected toggles the selection marker.
 */
using System;
using UnityEngine;

public class VariantItemSymbol : SymbolDefinition
{
	public UIImageWithPathSymbol Image;

	public SimpleLabelSymbol LevelLabel;

	public GameObject Selected;

	public UIImageWithPathSymbol VariantIcon;

	private System.Action<VariantItemSymbol> clickCallback;

	public EntityVariationTemplateWrapper variation { get; private set; }

	public void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// This is the base entry: no level is shown and the highlight path is variant:null.
	/// </summary>
	public virtual void SetFromTemplate(EntityTemplate template, System.Action<VariantItemSymbol> cb)
	{
		if (LevelLabel != null)
		{
			LevelLabel.SetText(string.Empty, false);
		}
		if ((bool)Image)
		{
			Image.SetPath(template.variantImage);
		}
		if ((bool)VariantIcon)
		{
			VariantIcon.SetPath(template.variantIcon);
		}
		clickCallback = cb;
		UIUtils.SetHighlightPath(base.gameObject, "variant:null");
	}

	public virtual void SetFromVariation(EntityVariationTemplateWrapper variation, bool owned, System.Action<VariantItemSymbol> cb)
	{
		this.variation = variation;
		if (LevelLabel != null)
		{
			// A level shows only for an owned variation above level 0, so an owned level 2 shows 2
			// and an unowned one shows nothing.
			LevelLabel.SetText((owned && variation.level > 0) ? variation.level.ToString() : string.Empty, false);
		}
		if ((bool)Image)
		{
			Image.SetPath(variation.image);
		}
		if ((bool)VariantIcon)
		{
			VariantIcon.SetPath(variation.icon);
		}
		clickCallback = cb;
		UIUtils.SetHighlightPath(base.gameObject, "variant:" + ((variation != null) ? variation.type : "null"));
	}

	public void OnClick()
	{
		if (clickCallback != null)
		{
			clickCallback(this);
		}
	}

	public void SetSelected(bool selected)
	{
		Selected.SetActive(selected);
	}
}
