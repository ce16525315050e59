/*
 * Sidebar tab that shows the player's war chest of solid and liquid resources, refreshing its
 * bars, labels, donate button and image on Start and again every frame. UpdateResources fills the
 * bars only when Clan is set, and then UpdateCurrencyLabel counts how many war weapons of each
 * resource the chest amount could buy. UpdateButton sets the donate button's state, and that same
 * decision picks the chest image. SetHeight positions the bottom marker and the clipping area to
 * match the height it is given.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.torvinex.panda.proto;

public class SideBarWarchestTab : MonoBehaviour, ISideBarTabContents {
    public GameObject bottomMarker;
    public UIPanel ClippingPanel;
    public CurrencyBarSymbol SolidBar;
    public CurrencyBarSymbol LiquidBar;

    public Clan Clan;

    public SimpleButtonSymbol DonateButton;

    public UILabel HeaderLabel, DescLabel, SolidLabel, LiquidLabel;

    public UIImageWithPathSymbol Image;

    // Use this for initialization
    void Start() {
        UpdateResources();
        UpdateButton();
        UpdateText();
    }

    private void UpdateText() {
        bool iwtWarActive = GameManager.instance.profile.IsInActiveTerritoryWar();
        if (HeaderLabel) {
            if (!iwtWarActive) {
                HeaderLabel.text = Lang.GetString("SideWarchestTitle");
            } else {
                HeaderLabel.text = Lang.GetString("SideWarchestTitleD");
            }
        }
        if (DescLabel) {
            if (!iwtWarActive) {
                DescLabel.text = Lang.GetString("SideWarchestDesc");
            } else {
                DescLabel.text = Lang.GetString("SideWarchestDescD");
            }
        }
    }

    // Update is called once per frame
    void Update() {
        UpdateResources();
        UpdateButton();
        UpdateText();
    }

    private void UpdateButton() {
        // This stays false when there is no donate button, so the image then always shows the full
        // chest.
        bool didBeforeEnableDonateButton = false;
        if (DonateButton != null) {
            // The checks run in priority order: feature disabled, then an active territory war,
            // then a full chest; donating is enabled only when none of them apply.
            if (!TerritoryWarHelper.IsWarChestDonatingEnabled()) {
                DonateButton.SetEnabled(false);
                DonateButton.SetText(Lang.GetString("SideWarchestDonateFeatureDisabled"));
            }
            else if (GameManager.instance.profile.IsInActiveTerritoryWar()) {
                DonateButton.SetEnabled(false);
                DonateButton.SetText(Lang.GetString("SideWarchestDonateD"));
            } else if (IsWarchestFull()) {
                DonateButton.SetEnabled(false);
                DonateButton.SetText(Lang.GetString("SideWarchestDonateFull"));
            } else {
                didBeforeEnableDonateButton = true;
                DonateButton.SetEnabled(true);
                DonateButton.SetText(Lang.GetString("SideWarchestDonate"));
            }
        }

        if (Image != null) {
            if (didBeforeEnableDonateButton) {
                // An empty-chest image goes with an enabled button, and the full image with every
                // disabled state.
                Image.SetPath("s3/WcEmpty");
            }
            else {
                Image.SetPath("s3/WcFull");
            }
        }
    }

    private bool IsWarchestFull() {
        // Both resources must be at or above their caps; if either still has room, donating stays
        // enabled.
        return IsWarchestResourceFull(ResourceTypes.Liquid) && IsWarchestResourceFull(ResourceTypes.Solid);
    }

    private bool IsWarchestResourceFull(ResourceTypes res) {
        return WarchestHelper.GetMyWarchest(res) >= WarchestHelper.GetMyWarchestCap(res);
    }

    /// <summary>
    /// The donate panel opens only when a clan has been set.
    /// </summary>
    public void WarchestClicked() {
        if (Clan != null) {
            DonateWarChestPanel.Show(Clan);
        }
    }

    public void InfoClicked() {
        GameManager.instance.Triggers.ShowPrompt("warchestSlide");
    }

    public void UpdateResources() {
        bool warIsActive = GameManager.instance.profile.IsInActiveTerritoryWar();

        if (Clan != null) {
            if (SolidBar != null) {
                long mySolid = WarchestHelper.GetMyWarchest(ResourceTypes.Solid);
                // The bar's maximum comes from the global settings, while its text shows the raw
                // amount with commas.
                int solidCap = GameManager.instance.gameConfig.globalSettings.warChestCapSolid;

                SolidBar.SetResource(ResourceTypes.Solid);
                SolidBar.SetValue(mySolid, solidCap);
                SolidBar.SetTextDirectly(StringUtils.AddCommasToNumber(mySolid));

                if (SolidLabel) {
                    string labelKey = "WC_solidProgress";
                    if (warIsActive) {
                        labelKey = "WC_solidRemaining";
                    }
                    // During an active war the "remaining" key is used and the counts reflect the
                    // clan's weapon usage so far.
                    UpdateCurrencyLabel(SolidLabel, mySolid, ResourceTypes.Solid, labelKey, warIsActive);
                }
            }

            if (LiquidBar != null) {

                long myLiquid = WarchestHelper.GetMyWarchest(ResourceTypes.Liquid);
                int liquidCap = GameManager.instance.gameConfig.globalSettings.warChestCapLiquid;

                LiquidBar.SetResource(ResourceTypes.Liquid);
                LiquidBar.SetValue(myLiquid, liquidCap);
                LiquidBar.SetTextDirectly(StringUtils.AddCommasToNumber(myLiquid));

                if (LiquidLabel) {
                    string labelKey = "WC_liquidProgress";
                    if (warIsActive) {
                        labelKey = "WC_liquidRemaining";
                    }
                    UpdateCurrencyLabel(LiquidLabel, myLiquid, ResourceTypes.Liquid, labelKey, warIsActive);
                }
            }
        }
    }

    private void UpdateCurrencyLabel(UILabel label, long amount, ResourceTypes resource, string key, bool warActive) {
        // -1 means the usage count must be looked up for each weapon type; outside a war 0 is
        // used, so only first-use templates are compared.
        int usageNumber = -1;
        if (!warActive) {
            //this always give the inital cost for the first usage of each weapon no WcBonus
            usageNumber = 0;
        }

        //get all weapons of this resource type that should e counted in the warchestfills
        List<WarWeaponTemplate> weaponsOfCurrentResource = new List<WarWeaponTemplate>();
        foreach (var e in GameManager.instance.gameConfig.warWeapons) {
            // Only templates whose purchase resource matches and that are flagged for the war
            // chest UI are counted.
            if (ResourceTypesUtil.ResourceFromString(e.purchaseResource) == resource && e.countedOnWcUi) {
                weaponsOfCurrentResource.Add(e);
            }
        }

        //Generate Possible buys with cost usage bonuses etc.
        List<WarWeaponTemplate> possibleAffordablesWeapons = new List<WarWeaponTemplate>();
        foreach (var w in weaponsOfCurrentResource) {
            // The count is read for each weapon's own type. If the own clan is not found it stays
            // -1 and all templates pass.
            int typeUsageNumber = usageNumber;
            if (typeUsageNumber == -1) { /* per weapon type */
                ClanWarRivalTO ownWarClan = TerritoryWarHelper.GetClanFromWarAndClanId(GameManager.instance.profile.GetClanWar(), GameManager.instance.profile.GetClanId());
                if (ownWarClan != null) {
                    typeUsageNumber = TerritoryWarHelper.GetNumTimesWeaponTypeUsedByClan(ownWarClan, w.weaponType);
                }
            }
            // A template is kept when its usage number is at least the times its type has been
            // used; for example, after 2 uses, templates numbered 0 and 1 are dropped and 2 and 3
            // are kept.
            if (w.usageNumber >= typeUsageNumber) {
                possibleAffordablesWeapons.Add(w);
            }
        }
        //sort by cost, because in the end we are only interrestd in the max amount can buy in one specific order
        possibleAffordablesWeapons.Sort(WeaponSorter);

        int numAffordable = 0;
        // The total counts every matching template, including those filtered out by usage.
        int numTotal = weaponsOfCurrentResource.Count;
        long runningSum = 0;
        foreach (var e in possibleAffordablesWeapons) {
            runningSum += e.purchasePrice;
            // Example: with an amount of 100 and sorted prices 30, 40 and 50, the sums are 30, 70
            // and 120, so 2 are affordable; once the sum goes over the amount, later items add to
            // it and are not counted either.
            if (runningSum <= amount) {
                numAffordable++;
            }
        }
        
        label.text = Lang.GetString(key, new Dictionary<string, string>{{"afford", ""+numAffordable}, {"amount", ""+numTotal}});
    }

    private int WeaponSorter(WarWeaponTemplate x, WarWeaponTemplate y) {
        // Sorts by price in ascending order; the price difference is cast to int.
        return (int)(x.purchasePrice - y.purchasePrice);
    }

    public void SetHeight(int height) {
        if (bottomMarker) {
            // The marker is placed height units below the tab's origin.
            bottomMarker.transform.localPosition = new Vector3(0f, -height);
        }
        if (ClippingPanel) {
            // The clip region is centred at minus half the height with its full height as w, so it
            // covers the span from 0 down to -height; for example, 300 gives y = -150 and w = 300,
            // with integer division.
            int halfHeight = height / 2;
            Vector4 range = ClippingPanel.clipRange;
            range.w = height;
            range.y = -halfHeight;
            ClippingPanel.clipRange = range;
        }
    }

    public void RefreshContents() {
    }
}
