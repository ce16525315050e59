/*
 * Shows one owned hero's name, description, portrait and stat rows, plus an upgrade button and a
 * countdown line. SetHero, usually through Create, stores the hero and fills everything. After
 * that, Update polls the hero every frame. A change in the hero's level rebuilds the whole panel.
 * Otherwise only the button visibility and countdown text are refreshed. A null hero at populate
 * time destroys the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HeroInfoPanel : GameUiPanel
{
	public UILabel DetailsLabel;
	public DialogPaneSymbol Dialog;
	public UIGrid Grid;
	public SimpleButtonSymbol UpgradeButton;
	public GameObject TimeRemainingContainer;
	public UILabel TimeRemainingLabel;
	public UIImageWithPathSymbol HeroImage;

	private OwnedHero hero;

	/// <summary>
	/// Level seen at the last Populate; Update compares against it to detect that an upgrade
	/// finished.
	/// </summary>
	private int heroLevel;
	
	private void Start()
	{
	}

	private void Update()
	{
		if(hero != null)
		{
			// Update only runs this check while a hero is set, so the null branch of Populate is
			// reached through SetHero(null) or Create(null).
			if(hero.GetHeroLevel() != heroLevel)
			{
				Populate();
			}
			else
			{
				UpdateUpgradeButton();
				UpdateTimeLabels();
			}
		}
	}

	public void SetHero(OwnedHero h)
	{
		hero = h;
		Populate();
	}

	private void Populate()
	{
		if(hero != null)
		{
			heroLevel = hero.GetHeroLevel();
			TroopTemplate troop = hero.GetTroopTemplate();

			if(troop != null)
			{
				if(Dialog != null) Dialog.SetTitleText(troop.GetLocalName());
				if(DetailsLabel != null) DetailsLabel.text = troop.GetLocalDesc();
				if(HeroImage != null)  HeroImage.SetTroopTemplate(troop);
				ShowInfo(troop);
			}

			UpdateUpgradeButton();
			UpdateTimeLabels();
		}
		else //This can happen when the hero is removed.
		{
			Close();
		}
	}

	private void ShowInfo(TroopTemplate troop)
	{
		if (troop == null || Grid == null) {
			return;
		}

		// Old rows are cleared first so that a rebuild after a level change does not stack a
		// second set of rows.
		UIUtils.RemoveAllChildren(Grid.gameObject);

		List<EntityInfoItem> infoList = InfoDisplayUtil.GenerateInfo(troop);

		if (infoList != null) {
			// One parameters object, built for the defence owner type, is shared by every row
			// created below.
			EntityParameters parameters = EntityParameters.Create(troop, OwnerType.Owner_Defence, null);

			foreach (EntityInfoItem infoItem in infoList) {
				if (infoItem != null && infoItem.IsValidForHeroes()) {
					EntityInfoRow.Create(Grid.gameObject, parameters, infoItem, infoItem);
				}
			}
		}

		// Runs even when no info list came back, so an emptied grid is still laid out again.
		Grid.Reposition();
	}

	private void UpdateTimeLabels()
	{
		bool show = false;
		string text = String.Empty;

		if(hero != null)
		{
			TimeSpan timeLeft;

			// An upgrade in progress takes precedence over recharging. When the hero is neither
			// upgrading nor short of charge, the text stays empty and the container is hidden.
			if(hero.IsCurrentlyUpgrading())
			{
				timeLeft = hero.GetTimeUntilFinishedUpgrade();
				text = Lang.GetString("HeroOverlayUpgrading", new Dictionary<string, string>{{"time", DateUtils.CreateFriendlyTimeSpanString(timeLeft)}});
				show = true;
			}
			else if(!hero.IsFullyCharged())
			{
				timeLeft = hero.GetTimeUntilRecharge();
				text = Lang.GetString("HeroOverlayHealing", new Dictionary<string, string>{{"time", DateUtils.CreateFriendlyTimeSpanString(timeLeft)}});
				show = true;
			}
		}
	
		if(TimeRemainingLabel != null)
		{
			TimeRemainingLabel.text = text;
		}

		if(TimeRemainingContainer != null)
		{
			TimeRemainingContainer.SetActive(show);
		}
	}

	private void UpdateUpgradeButton()
	{
		bool canUpgrade = false;

		if(hero != null)
		{
			canUpgrade = hero.CanUpgrade();
		}

		if(UpgradeButton != null)
		{
			UpgradeButton.gameObject.SetActive(canUpgrade);
		}
	}

	private void UpgradeClicked()
	{
		if(hero != null)
		{
			// The upgrade panel is opened before this panel destroys itself. A missing hero still
			// closes the panel.
			UpgradeHeroPanel.Create(hero);
		}
		Close();
	}
	
	private void Close()
	{		
		Destroy(gameObject);
	}
	
	public static HeroInfoPanel Create(OwnedHero hero)
	{
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot("UI/HeroInfoPanel");
		// If the prefab lacks this component, the result is null and no hero is set.
		HeroInfoPanel script = panel.GetComponent<HeroInfoPanel>();
		
		if(script != null)
		{
			script.SetHero(hero);
		}
		
		return script;
	}
	
}
