/*
 * Shows a number or a piece of text next to an icon for one of three types. Set picks the sprite
 * from the static map; for war points in play mode, when the player has a clan, it uses
 * ContestHelper's sprite instead. It then refits the sprite if a ScaleToFitUISprite is present,
 * writes the text and tints the label's effect color from an IconColorsMap.
 */
using System.Collections.Generic;
using UnityEngine;

public class LabelWithIconSymbol : SymbolDefinition
{
	private static readonly Dictionary<LabelWithIconType, string> TypeToSpriteNameMap = new Dictionary<LabelWithIconType, string>
	{
		{
			LabelWithIconType.Honor,
			"Icon_Honor"
		},
		{
			LabelWithIconType.Donations,
			"IconTroopsDonated"
		},
		{
			LabelWithIconType.WarPoints,
			"Icon_WarPoint"
		}
	};

	public UILabel Label;

	public UISprite Sprite;

	public IconColorsMap ColorMap;

	public LabelWithIconType IconType;

	public void Set(LabelWithIconType type, int value)
	{
		// Formats the number with StringUtils.AddCommasToNumber before delegating to the string
		// overload.
		Set(type, StringUtils.AddCommasToNumber(value));
	}

	public void Set(LabelWithIconType type, string value)
	{
		if ((bool)Sprite)
		{
			if (type == LabelWithIconType.WarPoints && Application.isPlaying && GameManager.instance.profile != null && GameManager.instance.profile.GetClan() != null)
			{
				Sprite.spriteName = ContestHelper.GetWarIconSprite();
			}
			else
			{
				// A type missing from the map makes the dictionary indexer throw
				// KeyNotFoundException.
				Sprite.spriteName = TypeToSpriteNameMap[type];
			}
			ScaleToFitUISprite component = Sprite.GetComponent<ScaleToFitUISprite>();
			if ((bool)component)
			{
				component.ScaleToFit();
			}
		}
		if ((bool)Label)
		{
			Label.text = value;
			if (!ColorMap && (bool)Sprite)
			{
				// Falls back to a map on the sprite when one is assigned.
				ColorMap = Sprite.GetComponent<IconColorsMap>();
			}
			if ((bool)ColorMap)
			{
				Label.effectColor = ColorMap.GetColorForType(type);
			}
		}
	}

	public virtual void OnSymbolUpdated()
	{
		// Refreshes using the configured IconType with the value 0.
		Set(IconType, 0);
	}
}
