/*
 * Runs a shop screen that shows one of two content states: a category list, or the item list of a
 * single category. Each state is built by instantiating a prefab under a placeholder after
 * destroying the previous one. Start ties the currency bars to the player's profile and hides bars
 * according to feature flags. It then either lets a ShopLocation target navigate the panel or
 * falls back to the category list. activeCategory records which state is shown and drives back
 * navigation and content reuse, while the resource buttons and the virality button all route
 * through GotoCategory.
 */
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// A simple UI panel that handles the shop.
/// </summary>
public class ShopPanel : GameUiPanel
{
    private const string HeaderLangKey = "Shop_header";

    //
    // EVENTS
    //

    /// <summary>
    /// When the shop closes (e.g not just objects being deleted).
    /// </summary>
	public System.Action onClosed;

    //
    // UI ELEMENTS
    //

    /// <summary>
    /// The solid resource wall item.
    /// </summary>
	public CurrencyBarSymbol solidBar;
	
    /// <summary>
    /// The liquid resource wall item
    /// </summary>
	public CurrencyBarSymbol liquidBar;
	
    /// <summary>
    /// The premium resource wall item
    /// </summary>
	public CurrencyBarSymbol premiumBar;
    
    public CurrencyBarSymbol onyxBar;
    
    public CurrencyBarSymbol goldBar;

    /// <summary>
    /// The main content holder.
    /// </summary>
	public GameObject ContentPlaceholder;

    /// <summary>
    /// Empty viral content holder. Shown in the viral category
    /// when there are no viral actions available.
    /// </summary>
    public GameObject emptyViralContentHolder;
	
    /// <summary>
    /// The shop categories GO prefab.
    /// </summary>
	public GameObject ShopCategoriesPrefab;
	
    /// <summary>
    /// Shop items GO prefab.
    /// </summary>
	public GameObject ShopItemsPrefab;

    /// <summary>
    /// Supplies the title, back text and back button; its OnBack is bound to OnDialogBack in Start.
    /// </summary>
    public DialogPaneSymbol Dialog;
	
	/// <summary>
	/// The prefab instance currently shown, either categories or items; it is destroyed before
	/// every swap.
	/// </summary>
	private GameObject content;
	/// <summary>
	/// Null while the category list is shown; otherwise the key of the category whose items are
	/// loaded.
	/// </summary>
	private string activeCategory;

    /// <summary>
    /// When set before Start runs, Start calls Target.Goto(this) instead of showing the category
    /// list.
    /// </summary>
    public ShopLocation Target
    {
        get;
        set;
    }
    
    /// <summary>
    /// Both factories load the same panel resource and differ only in the RootUI call used; Target
    /// is assigned during creation, before Start runs on the new panel.
    /// </summary>
    public static ShopPanel CreateAndQueueToUI(ShopLocation linkTarget)
    {
        var go = RootUI.QueuePanelOnRoot("UI/ShopPanel").gameObject;
        if (linkTarget != null)
        {
            var shopPanel = go.GetComponent<ShopPanel>();
            shopPanel.Target = linkTarget;
        }
        return go.GetComponent<ShopPanel>();
    }
    
    public static ShopPanel CreateAndAddToUI(ShopLocation linkTarget)
    {
        var go = RootUI.AddPanelToTopOfRoot("UI/ShopPanel").gameObject;
        if (linkTarget != null)
        {
            var shopPanel = go.GetComponent<ShopPanel>();
            shopPanel.Target = linkTarget;
        }
        return go.GetComponent<ShopPanel>();
    }
	
	void Start ()
    {
        Dialog.OnBack = OnDialogBack;

        UserProfile myProfile = GameManager.instance.profile;

        // These three bars are used without null checks, so they must be assigned; the onyx and
        // gold bars are optional.
        solidBar.AutoUpdateForProfile(myProfile);
        liquidBar.AutoUpdateForProfile(myProfile);
        premiumBar.AutoUpdateForProfile(myProfile);
        if(onyxBar != null) onyxBar.AutoUpdateForProfile(myProfile);
        if(goldBar != null)
        {
            if(GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.GoldCurrency))
            {
                goldBar.AutoUpdateForProfile(myProfile);
            }
            else
            {
                goldBar.gameObject.SetActive(false);
            }
        }

        // This runs after the onyx bar was set to auto update, so with VisibleOnyx off the bar is
        // updated but hidden.
        UIUtils.SetActiveIfExists(onyxBar, GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.VisibleOnyx));

        if (Target != null)
        {
            Target.Goto(this);
        }
        else
        {
            GotoCategories();
        }
    }
    
    public void OnFullyShown()
    {
        GameManager.instance.navigation.SetContext(StateContext.ShopPanelContext);
    }

    private void OnDialogBack()
    {
        // When a territory map is current, back closes the whole shop instead of returning to the
        // category list.
        if (TerritoryMap.Current != null)
        {
            Close();
        }
        else
        {
            GotoCategories();
        }
    }

    public void GotoCategories()
    {
        // Unity's overloaded comparison reports a destroyed component as null, so this skips the
        // rebuild on a panel that is already gone.
        if (this != null)
        {
            if ((bool)Dialog)
            {
                Dialog.SetTitleText(Lang.GetString(HeaderLangKey));
            }

            activeCategory = null;
            if ((bool)Dialog)
            {
                Dialog.SetBackButtonShown(false);
            }

            RemoveCurrentContent();
            UIUtils.SetActiveIfExists(emptyViralContentHolder, false);


            content = NGUITools.AddChild(ContentPlaceholder, ShopCategoriesPrefab);
            if ((bool)content)
            {
                // The categories component gets this panel's GameObject as its callback target;
                // OnShopCategoryClicked takes a category key and opens that category.
                var shopCategories = content.GetComponent<ShopCategories>();
                if ((bool)shopCategories)
                {
                    shopCategories.OnShopCategoryCallbackTarget = gameObject;
                }
            }
        }
    }

    private bool ShouldUseDefaultViral()
    {
        bool shouldUseDefaultViral = false;

        ViralsGameService viralsGameService = GameServiceManager.GetService<ViralsGameService>();
        if (viralsGameService != null)
        {
            var defaultViral = viralsGameService.GetDefaultViral();
            var numberOfAvailableVirals = GetNumberOfAvailableVirals();
            // Example: with exactly one available viral and a default from the service, the
            // virality button runs it directly; with zero or two available, the viral category
            // opens instead.
            shouldUseDefaultViral = numberOfAvailableVirals == 1 && defaultViral != null;
        }

        return shouldUseDefaultViral;
    }

    private int GetNumberOfAvailableVirals()
    {
        int numberOfViralsAvailable = 0;

        numberOfViralsAvailable = GameManager.instance.profile.FindNumberOfAvailableVirals();
        return numberOfViralsAvailable;
    }

    public void OnShopCategoryClicked(string categoryKey)
    {
        GotoCategory(categoryKey);
    }

    public ShopPanelItems GotoCategory(string categoryKey)
    {
        // Requesting the active category returns the existing items component without rebuilding,
        // which GotoResourceBuy relies on to tell reuse from a fresh load.
        if (activeCategory == categoryKey)
        {
            return content.GetComponent<ShopPanelItems>();
        }

        Dialog.SetBackButtonShown(true);
        Dialog.SetTitleText(Lang.GetString(categoryKey));
        Dialog.SetBackText(Lang.GetString(HeaderLangKey));

        activeCategory = categoryKey;

        RemoveCurrentContent();
        content = NGUITools.AddChild(ContentPlaceholder, ShopItemsPrefab);

        var thisPanel = content.GetComponent<ShopPanelItems>();

        // Lets the items list close the whole shop through Close, so onClosed still fires.
        thisPanel.OnClose = Close;
        thisPanel.PopulateForCategory(categoryKey);

        // Uses the item count only after population, so it reflects what this category actually
        // produced.
        UpdateEmptyViralContentHolder(categoryKey, thisPanel.NumberOfShopItems);

        return thisPanel;
    }

    private void UpdateEmptyViralContentHolder(string categoryKey, int numberOfShopItems)
    {
        bool shouldEnableEmptyViral = false;

        // Only "catViral" can show the empty holder. For example, catViral with 0 items shows it,
        // while catPrem with 0 items hides it.
        if (categoryKey == "catViral")
        {
            shouldEnableEmptyViral = numberOfShopItems == 0;
        }

        UIUtils.SetActiveIfExists(emptyViralContentHolder, shouldEnableEmptyViral);
    }

    public void GotoResourceBuy(ResourceTypes resourceType)
    {
        // Captured before GotoCategory replaces content; the two are the same object only when
        // "catPrem" was already active, and ScrollToResource is told so.
        var previousContent = content;

        var thisPanel = GotoCategory("catPrem");

        var isItemsSelectAlreadyLoaded = previousContent == thisPanel.gameObject;
        thisPanel.ScrollToResource(resourceType, isItemsSelectAlreadyLoaded);
    }

    private void RemoveCurrentContent()
    {
        if ((bool)content)
        {
            // Unity destroys the object later in the frame, so content is cleared right away and
            // the following content checks see nothing.
            Destroy(content);
            content = null;
        }
    }

    /// <summary>
    /// Solid add button clicked.
    /// </summary>
	public void AddSolidButtonClicked()
    {
        GotoResourceBuy(ResourceTypes.Solid);
    }

    /// <summary>
    /// Liquid add button clicked.
    /// </summary>
	public void AddLiquidButtonClicked()
    {
        GotoResourceBuy(ResourceTypes.Liquid);
    }
	
    /// <summary>
    /// Premium add button clicked.
    /// </summary>
	public void AddPremiumButtonClicked()
    {
        GotoResourceBuy(ResourceTypes.Premium);
    }

    /// <summary>
    /// Gas (Fuel) add button clicked
    /// </summary>
    public void AddGasButtonClicked()
    {
        GotoResourceBuy(ResourceTypes.Gas);
    }
    /// <summary>
    /// Close button clicked.
    /// </summary>
	public void Close()
    {
		// Listeners run before the panel's GameObject is destroyed.
		if(onClosed != null)
        {
			onClosed();
		}

		// Close can be reached from several callbacks, so destruction is skipped if the panel is
		// already gone.
		if( this != null && this.gameObject != null )
		{
			Destroy( this.gameObject );
		}
	}

    public void OnViralityButtonClicked()
    {
        // The service is fetched again here, so a missing service only logs a warning rather than
        // falling back to the viral category.
        if (ShouldUseDefaultViral())
        {

            ViralsGameService viralsGameService = GameServiceManager.GetService<ViralsGameService>();
            if (viralsGameService != null)
            {
                viralsGameService.DoViralAction(viralsGameService.GetDefaultViral());
            }
            else
            {
                Logger.WarnCh("Tapjoy", "Couldn't do default viral as there is no viral service.");
            }
        }
        else
        {
            GotoViralityPanel();
        }
    }


    private void GotoViralityPanel()
    {
        GotoCategory("catViral");
    }

	public void AndroidBackClicked()
	{
        // Mirrors OnDialogBack, but when the category list is already showing it closes the shop
        // instead of rebuilding the list.
        if(TerritoryMap.Current != null)
        {
            Close();
        }
        else if (activeCategory != null)
        {
            GotoCategories();
        }
        else
        {
            Close();
        }
	}
}
