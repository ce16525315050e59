/*
 * Drives the HUD special-offer button for the profile's active pack. Start subscribes to purchase,
 * pack-unlock and SKU-update events, each of which rebuilds the button through
 * ResetSpecialOfferButton or OnOfferPurchased, and OnDestroy removes those handlers.
 * ResetSpecialOfferButton clears the cached template and times, then runs set, check and update in
 * that order. FixedUpdate periodically calls UpdateSpecialOfferButton, which refreshes the
 * countdown, pops the offer panel when its pop time passes and swaps out an expired offer. The
 * offer panel opens through TryShowSpecialOfferPanel, which refuses to open a duplicate of the
 * pack already on top.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class StarterPackUIManager : MonoBehaviour
{
    public SimpleButtonSymbol SpecialOfferButton;
    public UILabel SpecialOfferCountdown;
    public UILabel SpecialOfferName;
    public UISprite SpecialOfferImage;
    /// <summary>
    /// Separate from SpecialOfferButton: Start hides this UIButton's object, and
    /// SetSpecialOfferTemplate shows it once the template has SKU data.
    /// </summary>
    public UIButton SpecialOfferUIButton;

    private InAppPurchaseTemplate specialOfferTemplate;
    private UserProfile userProfile;
    private PurchaseUtil purchaseUtil;
    /// <summary>
    /// MinValue marks a time as not yet computed; SetUpValidAndExpiryTimes fills these values
    /// lazily, and resets set them back to MinValue.
    /// </summary>
    private DateTime validUntil = DateTime.MinValue;
    /// <summary>
    /// The moment the offer panel should pop automatically; it stays MinValue when the profile's
    /// pop time equals validUntil, so no separate pop is scheduled.
    /// </summary>
    private DateTime expiryPopAt = DateTime.MinValue;

    private const float LabelUpdateDelay = 1.0f;
    /// <summary>
    /// Starts at zero so the first FixedUpdate updates the button at once.
    /// </summary>
    private float labelUpdateRemaining = 0;

    private void Start()
    {
        userProfile = GameManager.instance.profile;
        userProfile.OnMadePurchase += this.OnOfferPurchased;
        userProfile.OnUnlockStarterPack += this.ResetSpecialOfferButton;
        purchaseUtil = PurchaseUtil.GetInstance();
        purchaseUtil.OnSkuDataUpdated += this.HandleSkuDataUpdated;
        SpecialOfferUIButton.gameObject.SetActive(false);
        ResetSpecialOfferButton();
    }

    private void HandleSkuDataUpdated()
    {
        Logger.DebugCh("UI", "PurchaseUtils informed us SKU Data has been updated. Resetting special offer button.");
        this.ResetSpecialOfferButton();
    }

    private void SetUpValidAndExpiryTimes()
    {
        // Runs only while validUntil is unset, so the times are read from the profile once per
        // template until a reset clears them.
        if (validUntil == DateTime.MinValue && userProfile != null)
        {
            if (specialOfferTemplate != null)
            {
                validUntil = userProfile.GetTimePackValidUntil(specialOfferTemplate);

                if (expiryPopAt.CompareTo(DateTime.MinValue) == 0)
                {
                    DateTime tempExpiry = userProfile.GetTimeUntilPackPop(specialOfferTemplate);

                    // A pop time equal to the end of validity is treated as no pop.
                    if (tempExpiry.CompareTo(validUntil) != 0)
                        expiryPopAt = tempExpiry;
                }
            }
            else
            {
                validUntil = DateTime.MinValue;
                expiryPopAt = DateTime.MinValue;
            }
        }
    }

   
    private void FixedUpdate()
    {
        // Each call takes 0.1 off a budget of 1.0, so the button updates about every tenth
        // FixedUpdate call, counted in calls rather than in elapsed time.
        labelUpdateRemaining -= 0.1f;
        if (labelUpdateRemaining <= 0f)
        {
            labelUpdateRemaining = LabelUpdateDelay;
            UpdateSpecialOfferButton();
        }
    }

    /// <summary>
    /// Guarded on userProfile, which is set in Start, so a manager destroyed before Start
    /// unsubscribes nothing.
    /// </summary>
    private void OnDestroy()
    {
        if (userProfile != null)
        {
            userProfile.OnMadePurchase -= this.OnOfferPurchased;
            userProfile.OnUnlockStarterPack -= this.ResetSpecialOfferButton;
            purchaseUtil.OnSkuDataUpdated -= this.HandleSkuDataUpdated;
        }
    }

    /// <summary>
    /// Falls back to GameManager's profile when none is passed, and returns null if there is no
    /// profile.
    /// </summary>
    static private InAppPurchaseTemplate GetSpecialOfferTemplate(UserProfile userProfileIn = null)
    {
        UserProfile userProfile = userProfileIn != null ? userProfileIn : GameManager.instance.profile;
        return userProfile != null ? userProfile.GetActivePackTemplate() : null;
    }

    private void ResetSpecialOfferButton()
    {
        specialOfferTemplate = null;
        validUntil = DateTime.MinValue;
        expiryPopAt = DateTime.MinValue;

        StartSpecialOfferButton();
    }


    /// <summary>
    /// Order matters: the template must be fetched before it is checked, and checked before the
    /// countdown uses it.
    /// </summary>
    private void StartSpecialOfferButton()
    {
        SetSpecialOfferTemplate();
        CheckSpecialOfferTemplate();
        UpdateSpecialOfferButton();
    }

    private void SetSpecialOfferTemplate()
    {
        // Fetches only when nothing is cached, so calling this without a reset keeps the current
        // template.
        if (specialOfferTemplate == null)
        {
            specialOfferTemplate = GetSpecialOfferTemplate(userProfile);
            Logger.DebugCh("UI", "specialOfferTemplate is now '" + (specialOfferTemplate != null ? specialOfferTemplate.id :  null) + "'.");

            if (specialOfferTemplate != null)
            {
                // This method only ever turns the UIButton on, and only when SKU data exists for
                // the pack.
                if (purchaseUtil.DoesSkuDataExist(specialOfferTemplate))
                {
                    Logger.DebugCh("UI", "SpecialOfferUIButton SetActive true");
                    SpecialOfferUIButton.gameObject.SetActive(true);
                }
                else
                {
                    Logger.InfoCh("UI", "Didn't enable special offer button for special offer template '" + specialOfferTemplate.id + "' didn't have SKU data.");
                }
            }
        }
    }

    private void CheckSpecialOfferTemplate()
    {
        bool SpecialOfferButtonShouldBeOn = false;

        if (SpecialOfferButton != null)
        {
            // Set up the special offer button if the user has one available for purchase.
            if (specialOfferTemplate != null)
            {
                if (purchaseUtil.DoesSkuDataExist(specialOfferTemplate))
                {
                    SpecialOfferButtonShouldBeOn = true;

                    if (SpecialOfferImage != null)
                        SpecialOfferImage.spriteName = specialOfferTemplate.starterPackIcon;

                    SpecialOfferButton.gameObject.SetActive(true);
                    SpecialOfferButton.AddShine();

                    string evt = Analytics.STARTER_PACK_SHOWN;
                    // Every check that finds SKU data sends a shown event, so the event repeats on
                    // each reset, such as after each SKU update or pack unlock.
                    Dictionary<string, object> ps = new Dictionary<string, object> { { Analytics.STARTER_PACK_ID, specialOfferTemplate.id }, { "local_currency", specialOfferTemplate.USDAmount } };
                    Analytics.TrackEvent(evt, ps);

                    // For prompting specific users to buy a specified special offer.
                    //   -PackWasUnlockedThisSession enables this functionality
                    if (userProfile.PackWasUnlockedThisSession(specialOfferTemplate))
                    {
                      // The unlocked-this-session mark is cleared before the panel is shown, so
                      // the automatic pop happens once per unlock.
                      userProfile.ResetUnlockedThisSession(specialOfferTemplate);
                      TryShowSpecialOfferPanel(specialOfferTemplate, false);
                    }

                }
                else
                {
                    Logger.InfoCh("UI", "Didn't enable special offer button as offer template '" + specialOfferTemplate.id + "' didn't have SKU data.");
                }
            }

            // If they don't have a purchase available, or the SKUs weren't ready, don't show the button.
            if (!SpecialOfferButtonShouldBeOn)
            {
                SpecialOfferButton.gameObject.SetActive(false);
                SpecialOfferButton.StopShine();
            }
        }
    }

    private void UpdateSpecialOfferButton()
    {
        if (specialOfferTemplate != null)
        {
            if (!purchaseUtil.DoesSkuDataExist(specialOfferTemplate))
            {
                return;
            }

            SetUpValidAndExpiryTimes();

            DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();

            // Be sure to calculate the expired state first. It may cause us to change the state of the label/button.
            TimeSpan expiresIn = validUntil - currentTime;
            // Worked case: with validUntil at 10:00 and server time at 09:58:30, 1:30 remains and
            // is written to the countdown; at or after 10:00 the offer is treated as expired.
            if (expiresIn > TimeSpan.Zero)
            {
                // Update offer countdown label.
                if (SpecialOfferCountdown)
                {
                    SpecialOfferCountdown.text = DateUtils.GetHMSTimeDigitString(expiresIn);
                }

                // If cycling special offers, swap to a new offer (if anything else to swap to).
                if (expiryPopAt.CompareTo(DateTime.MinValue) != 0)
                {
                    // expiresIn is reused here and now holds the time until the pop moment, not
                    // until expiry.
                    expiresIn = expiryPopAt - currentTime;
                    if (expiresIn <= TimeSpan.Zero)
                    {
                        // Shouldn't pop again until next server response changes.
                        expiryPopAt = DateTime.MinValue;

                        if (userProfile != null)
                        {
                            userProfile.UpdatePackPopUpTime(specialOfferTemplate);

                            TryShowSpecialOfferPanel(specialOfferTemplate, false);
                        }
                    }
                }
            }
            else
            {
                // Turn off expired special offer and look for another to fill its spot.
                Logger.WarnCh("UI", "Special offer '" + specialOfferTemplate.id + "' expired. Updating button.");
                // Reuses the purchase handler to clear the cached times and take the profile's
                // next active pack, hiding the button if there is none.
                OnOfferPurchased();
            }
        }
    }

    /// <summary>
    /// The button is shown only if the profile still has an active pack. It clears the cached
    /// countdown times so the next pack computes its own.
    /// </summary>
    private void OnOfferPurchased()
    {
        if (SpecialOfferButton != null)
        {
            // With no cached template, the button is hidden without asking the profile for a new
            // pack.
            if (specialOfferTemplate == null)
            {
                SpecialOfferButton.gameObject.SetActive(false);
            }
            else
            {
                validUntil = DateTime.MinValue;
                expiryPopAt = DateTime.MinValue;
                specialOfferTemplate = userProfile != null ? userProfile.GetActivePackTemplate() : null;
                SpecialOfferButton.gameObject.SetActive(specialOfferTemplate != null);
            }
        }
    }

    public void SpecialOfferClicked()
    {
        // A false result means no pack is available or the same pack's panel is already on top; in
        // both cases the player is told the offer is gone and the button is hidden.
        if (!TryShowSpecialOfferPanel(specialOfferTemplate, true))
        {
            if (SpecialOfferButton)
            {
                BasicDialog.Show(Lang.GetString("OfferNoLongerAvailable"));
                SpecialOfferButton.gameObject.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Static, so callers with no cached template can pass null and let the method look up the
    /// active pack from GameManager's profile.
    /// </summary>
    static private bool TryShowSpecialOfferPanel(InAppPurchaseTemplate offerTemplateIn, bool userDriven)
    {
        InAppPurchaseTemplate offerTemplate = offerTemplateIn;

        if (offerTemplate == null)
        {
            offerTemplate = GetSpecialOfferTemplate();
            if (offerTemplate == null)
            {
                return false;
            }
        }

        if (RootUI.HasPanels)
        {
            GameUiPanel panel = RootUI.GetCurrentPanel();
            // Only the topmost panel is compared: a matching id blocks a second panel for the same
            // pack, while a panel for a different pack gets a new panel added on top.
            if (panel != null && panel is StarterPackPanel)
            {
                StarterPackPanel starterPackPanel = panel as StarterPackPanel;

                string existingPackId = starterPackPanel.PurchaseTemplateId;

                if (!String.IsNullOrEmpty(existingPackId))
                {
                    if (starterPackPanel.PurchaseTemplateId == offerTemplate.id)
                    {
                        return false;
                    }
                }
            }
        }

        // userDriven selects the analytics event: automatic pops send the triggered event keyed by
        // purchase_id, and clicks send the clicked event keyed by the starter-pack id.
        if (!userDriven)
        {
            string evt = Analytics.STARTER_PACK_TRIGGERED;
            Dictionary<string, object> ps = new Dictionary<string, object> { { "purchase_id", offerTemplate.id }, { "local_currency", offerTemplate.USDAmount } };
            Analytics.TrackEvent(evt, ps);
        }
        else
        {
            string evt = Analytics.STARTER_PACK_CLICKED;
            Dictionary<string, object> ps = new Dictionary<string, object> { { Analytics.STARTER_PACK_ID, offerTemplate.id }, { "local_currency", offerTemplate.USDAmount } };
            Analytics.TrackEvent(evt, ps);
        }

        // Show the special offer purchase panel.
        StarterPackPanel.Show(offerTemplate);

        return true;
    }
}
