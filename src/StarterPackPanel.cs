/*
 * Presents one in-app purchase offer. Show picks the plain prefab or the bonus prefab depending on
 * whether the template lists bonus bundles, adds it on top of the root UI and calls Populate.
 * Populate fills the title, description, images, discount text, localized price and any bonus
 * items. Update rewrites the countdown from the profile each frame. The purchase click, cancel and
 * success each send an analytics event, plus a lottery-pack event when the template has lottery
 * A/B groups; a successful purchase and the cancel button destroy the panel, while a failed
 * purchase leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using com.torvinex.panda.proto;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

public class StarterPackPanel : GameUiPanel
{
    #region GUI Links
    //Text type elements
    public UILabel TitleLabel;
    public UILabel DescLabel;
    public UILabel PercentageLabel;
    public UIImageWithPathSymbol ImageSymbol;
    public UIImageWithPathSymbol BackgroundImageSymbol;
    public SimpleButtonSymbol PurchaseButton;
    public UILabel CountdownLabel;
    public UILabel PriceLabel;
    #endregion

    #region Private Variables
    /// <summary>
    /// Horizontal spacing, in local units, between neighbouring bonus items laid out by
    /// PopulateBonuses.
    /// </summary>
    private const float BUNDLE_WIDTH = 140;

    /// <summary>
    /// Set by Populate; the click and purchase handlers read its id.
    /// </summary>
    private InAppPurchaseTemplate template;

    public GameObject BundlesPanel;
    public UISprite DiscountScroll;

    /// <summary>
    /// Public so StarterPackUIManager can compare it with an offer id and avoid stacking a second
    /// panel for the same pack.
    /// </summary>
    public string PurchaseTemplateId;
    #endregion

    #region Lifecycle
    private void Start()
    {

    }
    #endregion

    #region Click Callback
    public void OnOKClicked()
    {
        string eventName = Analytics.STARTER_PACK_PURCHASE_CLICK;
        Dictionary<string, object> ps = new Dictionary<string, object>{ { Analytics.STARTER_PACK_ID, template.id } };
        Analytics.TrackEvent(eventName, ps);
        if (!String.IsNullOrEmpty(template.lotteryPackAbGroups))
        {
            string evt = Analytics.LOTTERY_PACK_PURCHASE_CLICK;
            ps = new Dictionary<string, object>{ { Analytics.STARTER_PACK_ID, template.id } };
            Analytics.TrackEvent(evt, ps);
        }

        // BuySuccess and BuyFail are handed to the purchase helper as callbacks, and the helper
        // decides which one runs.
        BuyPremiumCurrencyHelper.GetInstance().BuyCurrency(template.id, BuySuccess, BuyFail);
    }

    /// <summary>
    /// Only reports the cancel; unlike success, this handler does not close the panel.
    /// </summary>
    private void BuyFail()
    {
        string eventName = Analytics.STARTER_PACK_PURCHASE_CANCEL;
        Dictionary<string, object> ps = new Dictionary<string, object>{ { Analytics.STARTER_PACK_ID, template.id } };
        Analytics.TrackEvent(eventName, ps);
        if (!String.IsNullOrEmpty(template.lotteryPackAbGroups))
        {
            string evt = Analytics.LOTTERY_PACK_PURCHASE_CANCEL;
            ps = new Dictionary<string, object>{ { Analytics.STARTER_PACK_ID, template.id } };
            Analytics.TrackEvent(evt, ps);
        }
    }

    private void BuySuccess()
    {
        string eventName = Analytics.STARTER_PACK_PURCHASE_COMPLETE;
        Dictionary<string, object> ps = new Dictionary<string, object>{ { Analytics.STARTER_PACK_ID, template.id } };
        Analytics.TrackEvent(eventName, ps);
        if (!String.IsNullOrEmpty(template.lotteryPackAbGroups))
        {
            string evt = Analytics.LOTTERY_PACK_PURCHASE_COMPLETE;
            ps = new Dictionary<string, object>{ { Analytics.STARTER_PACK_ID, template.id } };
            Analytics.TrackEvent(evt, ps);
        }
        Close();
    }
    
    public void Close() 
    {
        // Unity's overloaded bool check skips Destroy when this component has already been
        // destroyed.
        if (this)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    

    public void CancelClicked()
    {
        Close();
    }
    #endregion

    public void Update()
    {
        if (CountdownLabel && template != null)
        {
            TimeSpan span = GameManager.instance.profile.GetTimeToPurchaseStarterPack(template);
            // Once the remaining time reaches zero or below, the countdown is replaced by the
            // last-chance text.
            if (span > TimeSpan.Zero)
            {
                CountdownLabel.text = DateUtils.GetHMSTimeDigitString(span);
            }
            else
            {
                CountdownLabel.text = Lang.GetString("StarterPackLastChance");
            }
        }
    }

    private void Populate(InAppPurchaseTemplate purchase)
    {
        template = purchase;
        if (template != null)
        {
            PurchaseTemplateId = template.id;

            if (TitleLabel)
            {
                TitleLabel.text = Lang.GetString(template.nameKey);
            }

            if (DescLabel)
            {
                DescLabel.text = Lang.GetString(template.descKey);
            }

            if (ImageSymbol)
            {
                ImageSymbol.SetPath(template.shopSprite);
            }

            if (BackgroundImageSymbol)
            {
                BackgroundImageSymbol.SetPath(template.starterPackImage);
            }
            if (PercentageLabel)
            {
            
                // The discount text is built in layers: the percent string is placed into the
                // generic StarterPackDiscount text, and that result is passed as the second
                // argument when looking up the pack-specific key StarterPackDiscount_ followed by
                // the template id.
                String percentString = Lang.GetString("StarterPackDiscountPercent", string.Empty);

                String discountedPercentString = Lang.GetString("StarterPackDiscount", new Dictionary<string, string> {{"percentage", percentString}});


                String extendedPercentString = Lang.GetString("StarterPackDiscount_" + template.id, discountedPercentString);
                PercentageLabel.text = extendedPercentString;

            }


            // The price string is fetched once by purchase id and shared by the button and the
            // price label.
            String costString = PurchaseUtil.GetInstance().GetCostString(purchase.id);


            if (PurchaseButton)
            {
                PurchaseButton.SetText(costString, false);
            }
           
            if (PriceLabel)
            {
                PriceLabel.text = costString;
            }

            PopulateBonuses();
        }
    }

    private void PopulateBonuses()
    {
        // Nothing is laid out unless the template lists bonus bundle ids and a BundlesPanel is
        // linked, even if it has currency or onyx amounts.
        if (!String.IsNullOrEmpty(template.bonusBundleIds) && BundlesPanel != null)
        {

            GameObject prefab = ResourcesCache.Load("UI/BonusBundleItem") as GameObject;

            String[] ids = StringUtils.SplitByComma(template.bonusBundleIds);
            List<BonusBundleTemplate> templates = new List<BonusBundleTemplate>();
            // Ids that match no bonus bundle are skipped, so there can be fewer items than ids.
            foreach (var id in ids)
            {
                BonusBundleTemplate bonusTemplate = GameManager.instance.gameConfig.FindBonusBundleTemplate(id);

                if (bonusTemplate != null)
                {
                    templates.Add(bonusTemplate);
                }


            }

            List<GameObject> gos = new List<GameObject>();

            // Order in the row: diamonds first, then onyx, then bundle templates in id order, each
            // a child of BundlesPanel built from the same prefab.
            if (template.currencyAmount > 0)
            {
                GameObject spawn = NGUITools.AddChild(BundlesPanel, prefab);
                BonusBundleItem item = spawn.GetComponent<BonusBundleItem>();
                item.PopulateWithDiamonds(template.currencyAmount, template.shopSprite);
                gos.Add(spawn);
            }
            if (template.onyxAmount > 0)
            {
                GameObject spawn = NGUITools.AddChild(BundlesPanel, prefab);
                BonusBundleItem item = spawn.GetComponent<BonusBundleItem>();
                item.PopulateWithOnyx(template.onyxAmount, template.shopSprite);
                gos.Add(spawn);
            }


            int bundleCount = templates.Count;
            for (int i = 0; i < bundleCount ; i++)
            {
                BonusBundleTemplate bTempl = templates[i];
                GameObject spawn = NGUITools.AddChild(BundlesPanel, prefab);
                BonusBundleItem item = spawn.GetComponent<BonusBundleItem>();
                item.Populate(bTempl);
                gos.Add(spawn);
            }

            if (gos.Count > 0)
            {
                // Items are centred on x = 0: with 3 items mid is 1, so the positions are -140, 0
                // and 140. Above 4 items the row shifts one more width left; with 5 items mid is 2
                // and x starts at -420 instead of -280.
                float mid = (gos.Count/2f)-0.5f;
                float xPos = mid*-1*BUNDLE_WIDTH;

                if (gos.Count > 4)
                {
                    xPos -= BUNDLE_WIDTH;
                }

                foreach (var go in gos)
                {
                    go.transform.localPosition = new Vector3(xPos, 0, 0);
                    xPos += BUNDLE_WIDTH;
                }
               
            }


        }

    }

    /// <summary>
    /// Returns null when the added panel is not a StarterPackPanel, and in that case nothing is
    /// populated.
    /// </summary>
    public static StarterPackPanel Show(InAppPurchaseTemplate purchase)
    {

        string prefab = "UI/StarterPackPanel";
        if (!String.IsNullOrEmpty(purchase.bonusBundleIds))
        {
            prefab = "UI/StarterPackWithBonus";
         }

        StarterPackPanel panel = RootUI.AddPanelToTopOfRoot(prefab) as StarterPackPanel;
        if (panel != null)
        {
            panel.Populate(purchase);
            
        }

        return panel;
    }

}
