/*
 * Lets a clan member donate Solid or Liquid resources to the clan war chest. Start fills the clan
 * and player resource bars and sets up a row of preset amount buttons for each resource; Update
 * then redraws the bars every frame. Clicking a button first checks that the profile can pay the
 * cost, then asks for confirmation and sends a DonateWarChestCommand. While the command is
 * pending, the loading objects swap visibility and the world is paused. The success callback
 * reports the outcome and rebuilds the buttons. The error callback reports failure and closes the
 * panel. Show creates the panel from a UI prefab and assigns the clan that Start reads.
 */
using System.Collections.Generic;
using System.Collections.Generic;

using UnityEngine;
using com.torvinex.panda.proto;


public class DonateWarChestPanel : MonoBehaviour
{
    public CurrencyBarSymbol SolidBar;
    public CurrencyBarSymbol LiquidBar;

    public CurrencyBarSymbol PlayerSolidBar;
    public CurrencyBarSymbol PlayerLiquidBar;

    public List<CurrencyButtonSymbol> SolidButtons;
    public List<CurrencyButtonSymbol> LiquidButtons;

    public List<GameObject> HideWhileLoading;
    public List<GameObject> ShowWhileLoading;

    /// <summary>
    /// When null, PopulateBars draws nothing and CalculateAmountForButton treats the war chest
    /// space as unlimited.
    /// </summary>
    public Clan clan;
    /// <summary>
    /// Read once in Start and used only in the success message.
    /// </summary>
    private string clanName;

    /// <summary>
    /// While true, CancelClicked does nothing, so the panel cannot be closed by cancel during a
    /// pending donation.
    /// </summary>
    private bool loading;

    void Start()
    {
        if(clan != null)
        {
            clanName = clan.GetName();
        }
        
        PopulateBars();

        PopulateButtons();

        SetLoading(false);
    }

    private void PopulateButtons()
    {
        if(SolidButtons != null)
        {
            SetUpButtons(SolidButtons, ResourceTypes.Solid);
        }

        if (LiquidButtons != null)
        {
            SetUpButtons(LiquidButtons, ResourceTypes.Liquid);
        }
    }

    private void SetUpButtons(List<CurrencyButtonSymbol> ButtonList, ResourceTypes resource)
    {
        // Holds the previous button's cost so that a button whose amount equals the one before it
        // is disabled.
        Cost prevCost = null;
        for (int i=0; i<ButtonList.Count; i++)
        {
            var button = ButtonList[i];
            if(button != null)
            {
                Cost cost = CalculateAmountForButton(i, resource);
                
                // A button is disabled when its amount is zero or equals the previous button's
                // amount. For example, if the caps cut both the first and second options down to
                // 5,000, the second button is disabled.
                if((prevCost != null && cost.amount == prevCost.amount) || cost.amount == 0)
                {
                    // Is disabled
                    button.SetEnabled(false);
                    // The first button has no previous cost, so it only reaches this branch when
                    // its amount is 0. That case is labelled as full.
                    if(i==0)
                    {
                        // But it's the full one!
                        button.SetCostUnchecked(new Cost(0, ResourceTypes.Solid));
                        button.SetText(Lang.GetString("WcDonFull"));
                    }
                    else
                    {
                        button.SetText(string.Empty);
                        button.SetCostUnchecked(new Cost(0, ResourceTypes.Solid));
                    }
                    
                }
                else
                {
                    button.SetEnabled(true);
                    button.SetCostUnchecked(cost);

                    button.SetText(Lang.GetString("WcDonButtons"));

                    // PopulateButtons runs again after every refresh and donation result, so old
                    // handlers are cleared before one for the new cost is attached.
                    button.ClearOnClick();
                    // The lambda captures cost, which is declared inside the loop, so each button
                    // donates its own amount.
                    button.OnClick += () =>
                    {
                        DoDonation(cost);
                    };
                }
                
                prevCost = cost;
            }
        }
    }

    private void DoDonation(Cost cost)
    {
        // Wraps the pay check in a lambda that reads the profile when the check is evaluated.
        // Close and Refresh are passed to TryOperation as callbacks, and Refresh rebuilds both the
        // bars and the buttons.
        var canPayCost = new RequirementCheck(() =>
        {
            return RequirementChecker.CanPayCost(GameManager.instance.profile, cost);
        });

        RequirementNotMetDialog.TryOperation(canPayCost, Close, Refresh,
            () => { DoDonationInternal(cost); } );
    }

    private void Refresh()
    {
        PopulateBars();
        PopulateButtons();
    }

    private void DoDonationInternal(Cost cost)
    {
        // Builds the confirmation text from the comma-formatted amount and the localized resource
        // name.
        string msg = Lang.GetString("WCD_Confirm",
            new Dictionary<string, string>
            {
                { "amount", StringUtils.AddCommasToNumber(cost.amount) },
                { "resource", ResourceTypesUtil.GetLocalizedResourceName(cost.resource) }
            });

        BasicDialog.Show(msg,
            Lang.GetString("WCD_OK"),
            Lang.GetString("WCD_Cancel"),
            delegate(bool ok)
            {
                if (ok)
                {
                    // Switches to the loading state before the command is sent, which hides the
                    // HideWhileLoading objects and pauses the world until a callback ends it.
                    SetLoading(true);

                    DonateWarChestCommand cmd = new DonateWarChestCommand(cost.resource, cost.amount);
                    // The wrapper passes the requested cost to the success handler along with the
                    // response.
                    cmd.onSuccess = delegate(BaseResp response)
                    {
                        OnDonateSuccess(cost, response);
                    };

                    cmd.onError = OnDonateError;

                    cmd.execute();
            }
        }, true);
    }

    private void OnDonateError(BaseResp response)
    {
        // Unity's overloaded equality makes this false once the panel has been destroyed, so a
        // late response does not touch a closed panel.
        if (this != null)
        {
            SetLoading(false);

            Logger.ErrorCh("comms", ErrorCode.DONATE_WARCHEST_ERROR, "Error donating to warchest: " + response.errorCode + " " + response.errorMessage);

            BasicDialog.Show(Lang.GetString("WCD_Error"));

            Close();
        }
    }

    private void OnDonateSuccess(Cost oldCost, BaseResp response)
    {
        if (this != null)
        {
            SetLoading(false);

            // The buttons are rebuilt only when the response carries a war chest donation result.
            if(response != null && response.respDonateWarChest != null)
            {
                if (response.respDonateWarChest.result == WarChestDonationResult.NO_CLAN)
                {
                    BasicDialog.Show(Lang.GetString("WCD_NotInClan"));
                }
                else
                {
                    // When resourceTaken is missing, the amount stays 0 and the resource stays the
                    // requested one, which leads to the "full" message.
                    int amount = 0;
                    ResourceTypes resource = oldCost.resource;

                    if (response.respDonateWarChest.resourceTaken != null)
                    {
                        amount = response.respDonateWarChest.resourceTaken.amount;
                        resource = ResourceTypesUtil.FromTransferObject(response.respDonateWarChest.resourceTaken.resourceType);
                    }

                    if (amount == 0)
                    {
                        BasicDialog.Show(Lang.GetString("WCD_Full"));
                    }
                    else if (resource == oldCost.resource)
                    {
                        string msg = Lang.GetString("WCD_Done",
                            new Dictionary<string, string>
                            {
                                { "amount", StringUtils.AddCommasToNumber(amount) },
                                { "resource", ResourceTypesUtil.GetLocalizedResourceName(resource) },
                                { "clan", clanName }
                            });

                        BasicDialog.ShowWithImage(msg, Lang.GetString("DialogOKButton"), "s3/WcDonateConfirm");
                    }
                }
                
                PopulateButtons();
            }
        }
    }

    /// <summary>
    /// Takes the option amount for this button, caps it at the player's resource cap, then at the
    /// remaining war chest space, then raises it to at least 0. For example, with an option of
    /// 25,000 and only 10,000 space left, the result is 10,000. When the chest already holds more
    /// than its cap, the space is negative and the result becomes 0.
    /// </summary>
    private Cost CalculateAmountForButton(int index, ResourceTypes resource)
    {
        // Max
        int max = GameManager.instance.profile.GetResourceCap(resource);
        int ret = GetAmountForIndexAndTotal(index, max, resource);

        // Never above max
        if (ret > max)
        {
            ret = max;
        }

        // Can we max the warchest out?
        long clanWarchestSpace = long.MaxValue;
        if (clan != null)
        {
            long cap = WarchestHelper.GetMyWarchestCap(resource);
            clanWarchestSpace = cap - WarchestHelper.GetMyWarchest(resource);
        }

        if (ret > clanWarchestSpace)
        {
            ret = (int)clanWarchestSpace;
        }

        if(ret < 0)
        {
            ret = 0;
        }

        return new Cost(ret, resource);
    }

    /// <summary>
    /// Picks the template with the smallest nonzero playerHasLessThan that is at least total. A
    /// template with 0 is a fallback, used only while no nonzero match has been taken. For example,
    /// with thresholds 50,000, 200,000 and 0 and a total of 120,000, the 200,000 template is
    /// chosen.
    /// </summary>
    private int GetAmountForIndexAndTotal(int index, int total, ResourceTypes resource)
    {
        // Find the Data set where 'PlayerHasLessThan' is the lowest but higher than total

        int playerHasLessThan = 0;
        WarchestOptionTemplate found = null;

        List<WarchestOptionTemplate> list = GameManager.instance.gameConfig.warchestOptions;
        foreach(WarchestOptionTemplate template in list)
        {
            if (total <= template.playerHasLessThan || template.playerHasLessThan == 0)
            {
                if (playerHasLessThan == 0 || (template.playerHasLessThan != 0 && template.playerHasLessThan < playerHasLessThan))
                {
                    playerHasLessThan = template.playerHasLessThan;
                    found = template;
                }
            }
        }

        if(found == null)
        {
            // With no matching template, the amount steps by 100,000 per button: index 0 gives
            // 100,000 and index 1 gives 200,000.
            return (index + 1) * 100000;
        }

        // Now we have a value
        float percLow;

        // Index 0 uses option1, index 1 uses option2, and every higher index uses option3.
        if(index ==0)
        {
            percLow = found.option1;
        }
        else if(index == 1)
        {
            percLow = found.option2;
        }
        else
        {
            percLow = found.option3;
        }


        // The option values are percentages of the profile's cap for this resource, which is the
        // same value the caller passed in as total.
        float perc = percLow / 100.0f;

        int playerMax = GameManager.instance.profile.GetResourceCap(resource);
        int out1 = Mathf.FloorToInt(perc * (float)playerMax);

        // Amounts above 1,000 are rounded down to whole thousands; for example, 25% of 150,000 is
        // 37,500, which becomes 37,000. Amounts of 1,000 or less are returned unchanged.
        if (out1 > 1000)
        {
            return Mathf.FloorToInt(((float)out1) / 1000.0f) * 1000;
        }

        return out1;
    }

    void PopulateBars()
    {
        // All four bars, including the player's own, are drawn only when a clan is set.
        if (clan != null)
        {
            if (SolidBar != null)
            {
                long currentAmount = WarchestHelper.GetMyWarchest(ResourceTypes.Solid);
                long max = WarchestHelper.GetMyWarchestCap(ResourceTypes.Solid);
                SolidBar.SetResource(ResourceTypes.Solid);
                SolidBar.SetValue(currentAmount, max);
                SolidBar.SetTextDirectly(StringUtils.AddCommasToNumber((float)currentAmount));
            }

            if (LiquidBar != null)
            {
                long currentAmount = WarchestHelper.GetMyWarchest(ResourceTypes.Liquid);
                long max = WarchestHelper.GetMyWarchestCap(ResourceTypes.Liquid);
                LiquidBar.SetResource(ResourceTypes.Liquid);
                LiquidBar.SetValue(currentAmount, max);
                LiquidBar.SetTextDirectly(StringUtils.AddCommasToNumber((float)currentAmount));
            }

            if(PlayerSolidBar != null)
            {
                int currentAmount = GameManager.instance.profile.GetResource(ResourceTypes.Solid);
                int max = GameManager.instance.profile.GetResourceCap(ResourceTypes.Solid);
                PlayerSolidBar.SetResource(ResourceTypes.Solid);
                PlayerSolidBar.SetValue(currentAmount, max);
                PlayerSolidBar.SetTextDirectly(StringUtils.AddCommasToNumber(currentAmount) + " / " + StringUtils.AddCommasToNumber(max));
            }

            if (PlayerLiquidBar != null)
            {
                int currentAmount = GameManager.instance.profile.GetResource(ResourceTypes.Liquid);
                int max = GameManager.instance.profile.GetResourceCap(ResourceTypes.Liquid);
                PlayerLiquidBar.SetResource(ResourceTypes.Liquid);
                PlayerLiquidBar.SetValue(currentAmount, max);
                PlayerLiquidBar.SetTextDirectly(StringUtils.AddCommasToNumber(currentAmount) + " / " + StringUtils.AddCommasToNumber(max));
            }

        }
    }

    /// <summary>
    /// Redraws the bars every frame so that they follow changes to the resources.
    /// </summary>
    private void Update()
    {
        PopulateBars();
    }

    public void CancelClicked()
    {
        if (!loading)
        {
            Close();
        }
    }

    public void Close()
    {
        // Unity's bool conversion skips Destroy when the object is already gone, for example when
        // the error callback arrives after the panel has closed.
        if (this)
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Shows or hides the two object lists in opposite states and pauses or resumes the world to
    /// match the loading flag.
    /// </summary>
    private void SetLoading(bool loading)
    {
        this.loading = loading;

        if(HideWhileLoading != null)
        {
            foreach(GameObject go in HideWhileLoading)
            {
                go.SetActive(!loading);
            }
        }

        if(ShowWhileLoading != null)
        {
            foreach (GameObject go in ShowWhileLoading)
            {
                go.SetActive(loading);
            }
        }

        // Also pause the game if loading (for disconnects)
        GameManager.instance.profile.world.Pause(loading);
    }

    /// <summary>
    /// Creates the panel from the DonateWarChest UI prefab at the top of the root and hands it the
    /// clan.
    /// </summary>
    public static void Show(Clan clan)
    {
        GameUiPanel panel = RootUI.AddPanelToTopOfRoot("UI/DonateWarChest");
        DonateWarChestPanel dlg = panel.GetComponent<DonateWarChestPanel>();
        dlg.clan = clan;
    }
}
