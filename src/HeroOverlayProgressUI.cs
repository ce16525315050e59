/*
 * Shows a hero building's upgrade or recharge progress as a label and a slider. SetHeroBuilding
 * takes the building's current hero and subscribes to its hero changes. SetHero moves the status
 * subscription from the old hero to the new one and then repopulates. Populate chooses which
 * holders show and the slider colour, then calls Update. Update also runs every frame to write the
 * time text and the slider value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroOverlayProgressUI : MonoBehaviour
{
	private HeroBuildingComponent building;
	private OwnedHero hero;
	public UILabel Label;
	public UISlider Slider;
	public GameObject InProgressHolder;
	public UISprite BackgroundBox;
	public UISprite BackgroundArrow;
	public UISprite SliderForeground;
	/// <summary>
	/// Green slider colour for upgrades; healColour is the orange used while recharging.
	/// </summary>
	Color upgradeColour = new Color(0, 0.68627451f, 0, 1);
	Color healColour = new Color(1.0f, 0.68627451f, 0.023529412f, 1);

	void Start()
	{
	
	}

	public void SetHeroBuilding(HeroBuildingComponent hBuilding)
	{
		building = hBuilding;
		SetHero(building.GetOwnedHero());
		building.OnHeroChanged += SetHero;
	}

	private void SetHero(OwnedHero h)
	{
		// Unsubscribing the previous hero first stops a replaced hero's status changes from
		// repopulating this overlay.
		if (hero != null)
		{
			hero.OnHeroStatusChanged -= Populate;
		}

		hero = h;

		if (hero != null)
		{
			hero.OnHeroStatusChanged += Populate;
		}

		Populate();
	}

	private void Populate()
	{
		if(Label != null)
		{
			Label.gameObject.SetActive(false);
			if (hero != null)
			{
				if(!hero.IsFullyCharged() || hero.IsCurrentlyUpgrading())
				{
					Label.gameObject.SetActive(true);
				}
			}
		}

		if (hero != null)
		{
			if(!hero.IsFullyCharged() || hero.IsCurrentlyUpgrading())
			{	
				UIUtils.SetActiveIfExists(InProgressHolder, true);
				UIUtils.SetActiveIfExists(BackgroundBox, true);
				UIUtils.SetActiveIfExists(BackgroundArrow, true);

				if(SliderForeground)
				{
			 		// A hero that is recharging gets the heal colour even if it is also upgrading.
			 		// Only a fully charged hero that is upgrading gets the upgrade colour.
			 		if(!hero.IsFullyCharged())
			 		{
			 			SliderForeground.color = healColour;
			 		}
			 		else
			 		{
			 			SliderForeground.color = upgradeColour;
			 		}
				}
			}
			else
			{
				UIUtils.SetActiveIfExists(InProgressHolder, false);
				UIUtils.SetActiveIfExists(BackgroundBox, false);
				UIUtils.SetActiveIfExists(BackgroundArrow, false);
			}
		}
		else
		{
			UIUtils.SetActiveIfExists(InProgressHolder, false);
			UIUtils.SetActiveIfExists(BackgroundBox, false);
			UIUtils.SetActiveIfExists(BackgroundArrow, false);
		}
		Update();
	}

	public virtual void Update()
	{
		// This stays empty when there is no hero or when neither branch applies, which clears the
		// label.
		string updateText = string.Empty;
		if (hero != null)
		{
			bool showUI = false;
			// Upgrading takes precedence over recharging for both the text and the slider.
			if(hero.IsCurrentlyUpgrading())
			{
				showUI = true;
				TimeSpan time = hero.GetTimeUntilFinishedUpgrade();
				updateText = Lang.GetString("HeroOverlayUpgrading", new Dictionary<string, string>{{"time", DateUtils.CreateFriendlyTimeSpanString(time, false)}});

				int totalSeconds = hero.GetTotalSecondsForUpgrade();
				if(Slider)
				{
					// The slider shows the fraction done: with 300 of 1200 seconds left, 1 -
					// 300/1200 = 0.75.
					Slider.sliderValue = 1f - ((float)time.TotalSeconds / totalSeconds);
				}
			}
			else if(!hero.IsFullyCharged())
			{
				showUI = true;
				TimeSpan time = hero.GetTimeUntilRecharge();
				updateText = Lang.GetString("HeroOverlayHealing", new Dictionary<string, string>{{"time", DateUtils.CreateFriendlyTimeSpanString(time, false)}});
				if(Slider)
				{
					// For recharging, the fraction comes from HeroRechargeAlgorithm, using the
					// hero's template and the whole seconds left.
					Slider.sliderValue = HeroRechargeAlgorithm.GetPercentFromSeconds(hero.GetTemplate(), (int)time.TotalSeconds);
				}
			}

			// An upgrade or a recharge keeps the holders shown, as Populate set them; once neither
			// runs they are hidden.
			UIUtils.SetActiveIfExists(InProgressHolder, showUI);
			UIUtils.SetActiveIfExists(BackgroundBox, showUI);
			UIUtils.SetActiveIfExists(BackgroundArrow, showUI);
		}
		if(Label != null)
		{
			Label.text = updateText;
		}
	}
}
