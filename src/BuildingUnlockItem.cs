/*
 * Fills one row for a building template with its name, an optional portrait, and either a "+N"
 * count gain or the template level. For example, oldCount 2 and newCount 5 show "+3" with its
 * background and hide the level.
 */
using System;
using UnityEngine;

public class BuildingUnlockItem : MonoBehaviour
{
	public UILabel label;

	public UILabel countLabel;

	public ItemPortraitSymbol portrait;

	public GameObject countBackground;

	public SimpleLabelSymbol levelLabel;

	private void Awake()
	{
	}

	private void Update()
	{
	}

	public void SetBuildingTemplate(EntityTemplate template, int oldCount, int newCount)
	{
		label.text = template.GetLocalName();
		if (newCount > oldCount)
		{
			if (countBackground != null)
			{
				countBackground.SetActive(true);
			}
			countLabel.text = "+" + (newCount - oldCount);
		}
		else
		{
			countLabel.text = string.Empty;
			if (countBackground != null)
			{
				countBackground.SetActive(false);
			}
		}
		if (levelLabel != null)
		{
			// The level shows only when the count is unchanged, so a drop in count leaves both the
			// count and the level blank.
			if (oldCount == newCount)
			{
				((Component)(object)levelLabel).gameObject.SetActive(true);
				levelLabel.SetText(string.Empty + template.level, false);
			}
			else
			{
				((Component)(object)levelLabel).gameObject.SetActive(false);
			}
		}
		if (portrait != null)
		{
			portrait.SetTemplate(template, null, true);
		}
	}
}
