/*
 * One row in the hero picker. SetHero stores the hero and fills the name, description and image
 * from its troop template. It also marks whether this is the profile's active hero and stores the
 * callback that OnClaimClicked invokes with the hero. Every frame, Update refreshes the recharge
 * and upgrade countdown labels, hiding each once its time reaches zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;


public class SwitchHeroItem : MonoBehaviour
{
    public UIImageWithPathSymbol Image;
    public UILabel NameLabel;
    public UILabel DescriptionLabel;
    public UILabel RechargeLabel;
    public UILabel UpgradeLabel;

    OwnedHero hero = null;
    Action<OwnedHero> onSelect = null;
    bool hasExpiry = false;
    public GameObject SelectedArea;
    public GameObject SelectableArea;
    void Update()
	{
        UpdateTimers();
    }

    void UpdateTimers()
    {
		// Relies on SetHero having set hero before Update first runs, since hero is read here
		// unchecked.
		if(RechargeLabel != null)
		{
			TimeSpan rechargeSpan = hero.GetTimeUntilRecharge();
			if(rechargeSpan > TimeSpan.Zero)
			{
				RechargeLabel.gameObject.SetActive(true);
				RechargeLabel.text = Lang.GetString("hero-select-recharge-time", new Dictionary<string, string> {
					{ "time", DateUtils.CreateFriendlyTimeSpanString(rechargeSpan,false) }
				});
			}
			else
			{
				RechargeLabel.gameObject.SetActive(false);
			}
		}

		if(UpgradeLabel != null)
		{
			TimeSpan upgradeSpan = hero.GetTimeUntilFinishedUpgrade();
			if(upgradeSpan > TimeSpan.Zero)
			{
				UpgradeLabel.gameObject.SetActive(true);
				UpgradeLabel.text = Lang.GetString("hero-select-upgrade-time", new Dictionary<string, string> {
					{ "time", DateUtils.CreateFriendlyTimeSpanString(upgradeSpan,false) }
				});
			}
			else
			{
				UpgradeLabel.gameObject.SetActive(false);
			}
		}
	}

    void UpdateFields()
    {
        // A missing hero, hero template or troop template leaves every field as it was.
        if (hero == null)
        {
            return;
        }

        HeroTemplate ht = hero.GetTemplate();

        if (ht == null)
        {
            return;
        }

        TroopTemplate tt = hero.GetTroopTemplate();
        if (tt == null)
        {
            return;
        }

        UIUtils.SetLabel(NameLabel, tt.GetLocalName());
        UIUtils.SetLabel(DescriptionLabel, tt.GetLocalDesc());

        if (Image != null)
        {
			Image.Path = tt.uiImage;
			if (tt.HasTag(EntityTemplateTags.smallTroopInfoImage))
			{
				// Halves the current size, so 200 wide becomes 100; each further call halves it
				// again.
				Image.Width = (int)(Image.Width * 0.5f);
				Image.Height = (int)(Image.Height * 0.5f);
			}
        }

        // check if hero is active, otherwise show this as selectable
        bool active = false;
        if (GameManager.instance != null && GameManager.instance.profile != null)
        {
            active = GameManager.instance.profile.IsOwnedHeroActive(hero);
        }

        // The active hero shows the selected area and the others show the selectable one. Without
        // a profile, every hero counts as inactive.
        if (SelectableArea != null) SelectableArea.SetActive(!active);
        if (SelectedArea != null) SelectedArea.SetActive(active);
    }

    public void SetHero(OwnedHero h, Action<OwnedHero> selectCallback)
    {
        hero = h;
        UpdateFields();
		UpdateTimers();
		onSelect = selectCallback;
    }

	
	public void OnClaimClicked()
	{
		// Does nothing until SetHero has supplied a callback.
		if(onSelect != null)
		{
			onSelect(hero);
		}
	}
}
