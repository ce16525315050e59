/*
 * Maps a label icon type to a color: WarPoints and Donations have their own colors, and every
 * other type gets HonorColor.
 */
using UnityEngine;

public class IconColorsMap : MonoBehaviour
{
	public Color HonorColor;

	public Color DonationsColor;

	public Color WarPointColor;

	public Color GetColorForType(LabelWithIconType type)
	{
		if (type == LabelWithIconType.WarPoints)
		{
			return WarPointColor;
		}
		if (type == LabelWithIconType.Donations)
		{
			return DonationsColor;
		}
		return HonorColor;
	}
}
