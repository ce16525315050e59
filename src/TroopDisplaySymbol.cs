/*
 * A troop tile. SetTroop fills the name, the level (or a level-zero marker with a research
 * indicator), the portrait, the highlight path and the count. Lock greys the portrait and blocks
 * click callbacks. The donated and bonus variants replace the portrait, hide the texts, and open
 * an info panel without upgrade or variation switching. SetHero shows the troop that a hero maps
 * to, with the count cleared.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class TroopDisplaySymbol : SymbolDefinition
{
	public ItemPortraitSymbol troopHead;

	public UILabel nameLabel;

	public SimpleLabelSymbol levelLabel;

	public UILabel countLabel;

	public Action<TroopDisplaySymbol> OnClicked;

	public UISprite Background;

	public UISprite BackgroundLocked;

	public UIImageWithPathSymbol VariantIcon;

	public GameObject VariantHolder;

	public GameObject ResearchHolder;

	private bool hasSetTroopHead;

	private bool isLocked;

	private bool isBonusOrDonated;

	private EntityVariationTemplateWrapper variation;

	public TroopTemplate template
	{
		get;
		protected set;
	}

	public void Awake()
	{
		UIUtils.SetActiveIfExists(BackgroundLocked, false);
		UIUtils.SetActiveIfExists(VariantHolder, false);
	}

	public void Lock()
	{
		// Only OnClick checks this flag; InfoClick still works on a locked tile.
		isLocked = true;
		if ((bool)troopHead)
		{
			troopHead.ApplyBlackAndWhite(ItemPortraitSymbol.PortraitType.Sprite);
		}
		if (levelLabel != null)
		{
			levelLabel.SetText(string.Empty);
		}
		UIUtils.SetActiveIfExists(Background, false);
		UIUtils.SetActiveIfExists(BackgroundLocked, true);
	}

	public virtual void SetTroop(TroopTemplate troop, int count, string donator = null)
	{
		// Clearing the flag lets UpdateTroopHead draw the new template's portrait.
		hasSetTroopHead = false;
		template = troop;
		// An empty donator string counts as not donated here, so the count label is re-shown.
		isBonusOrDonated = !string.IsNullOrEmpty(donator);
		if (countLabel != null && !isBonusOrDonated)
		{
			countLabel.gameObject.SetActive(value: true);
		}
		if (nameLabel != null)
		{
			string text = template.GetLocalName();
			nameLabel.text = text;
		}
		if (levelLabel != null)
		{
			if (template.level == 0)
			{
				levelLabel.SetText(Lang.GetString("LevelZeroCorner"));
			}
			else
			{
				levelLabel.SetText(string.Empty + template.level);
			}
		}
		if (ResearchHolder != null)
		{
			if (template.level == 0)
			{
				ResearchHolder.SetActive(value: true);
			}
			else
			{
				ResearchHolder.SetActive(value: false);
			}
		}
		UpdateTroopHead();
		UIUtils.SetHighlightPath(base.gameObject, "troop:" + troop.type);
		SetCount(count, donator);
	}

	public void UpdateTroopHead()
	{
		// The portrait is set at most once per SetTroop. A donated or bonus image drawn afterwards
		// therefore survives later calls.
		if (!hasSetTroopHead)
		{
			hasSetTroopHead = true;
			if ((bool)troopHead)
			{
				troopHead.UseSmallTroopIcon = true;
				troopHead.SetTemplate(template);
			}
		}
	}

	protected void SetCount(int count, string donator = null)
	{
		if (!countLabel)
		{
			return;
		}
		Dictionary<string, string> tokens = new Dictionary<string, string>
		{
			{
				"count",
				string.Empty + count
			}
		};
		// The donator argument picks the string. Null gives the plain quantity. Empty gives the
		// donated string with only the "count" token. Any other value adds a "donator" token. For
		// example, count 5 with donator "Ann" uses "TroopQuantityDonatedWithDonator".
		if (donator != null)
		{
			if (string.IsNullOrEmpty(donator))
			{
				countLabel.text = Lang.GetString("TroopQuantityDonated", tokens);
				return;
			}
			tokens.Add("donator", donator);
			countLabel.text = Lang.GetString("TroopQuantityDonatedWithDonator", tokens);
		}
		else
		{
			countLabel.text = Lang.GetString("TroopQuantity", tokens);
		}
	}

	public void SetToDonatedTroopIcon()
	{
		HideTexts();
		if ((bool)troopHead)
		{
			troopHead.DrawUIImagePath("PandaUICharactersArt.Donated_S");
		}
		isBonusOrDonated = true;
	}

	public void SetToBonusTroopIcon()
	{
		HideTexts();
		if ((bool)troopHead)
		{
			troopHead.DrawUIImagePath("PandaUICharactersArt.Camp_S");
		}
		isBonusOrDonated = true;
	}

	public void OnClick()
	{
		if (!isLocked && OnClicked != null)
		{
			OnClicked(this);
		}
	}

	private void HideTexts()
	{
		if ((bool)levelLabel)
		{
			// The level text is cleared before the label is deactivated, so it is empty if the
			// label is shown again.
			levelLabel.SetText(string.Empty);
		}
		UIUtils.SetActiveIfExists(levelLabel, false);
		UIUtils.SetActiveIfExists(countLabel, false);
	}

	public void InfoClick()
	{
		if (isBonusOrDonated)
		{
			// The stored variation is only used for donated or bonus tiles.
			TroopInfoPanel.CreateWithoutUpgradeOrVariationSwitch(template, variation);
		}
		else
		{
			TroopInfoPanel.Create(template, null, TroopInfoPanel.TroopInfoSmithBehavior.FindSmithOfRequiredType);
		}
	}

	public void SetVariation(EntityVariationTemplateWrapper variation)
	{
		this.variation = variation;
		// The variant holder is shown only for a non-null variation, and only then is its icon
		// path set.
		UIUtils.SetActiveIfExists(VariantHolder, variation != null);
		if (VariantIcon != null && variation != null)
		{
			VariantIcon.SetPath(variation.icon);
		}
	}

	public void SetHero(HeroTemplate hero)
	{
		if (hero != null)
		{
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(hero.troopTemplateId, true);
			if (troopTemplate != null)
			{
				SetTroop(troopTemplate, 0);
			}
			// SetTroop writes a count of 0, which is blanked here. A null hero leaves the tile
			// unchanged.
			if (countLabel != null)
			{
				countLabel.text = string.Empty;
			}
		}
	}
}
