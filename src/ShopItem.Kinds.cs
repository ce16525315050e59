/*
 * Shop list entries, one subclass for each kind of thing the shop sells or gives. Each subclass
 * takes its data through a setter (a building template, an in-app purchase, a resource fill tier,
 * a shield, a reward token or a viral). The setter stores the data and calls Refresh, which fills
 * the labels, cost button, banner and image from that data and from the player profile held by
 * GameManager. Most OnClick handlers run their requirement check through
 * RequirementNotMetDialog.TryOperation before starting the purchase or claim. Shield and token
 * purchases run a command, close the panel and keep a loading panel up until cached audit changes
 * are sent. Shield and token clicks read the cost built by the last Refresh, so the setter must
 * run before OnClick.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;

//============================================================//
//-- Shop Item Base Classes
//============================================================//
public abstract partial class ShopItem : ScrollListerItem
{
	// The labels, buy button, banner and click handling are in ShopItem.cs, whose versions the
	// subclasses below are written against (CurrencyButtonSymbol buyButton, label, ClosePanel,
	// RefreshPanel, SetCrossBannerTexts(text, level, isCastleLevel)).
	public SimpleSpriteSymbol CheckmarkSymbol;
	public UILabel CrossBannerTxt;
	public UILabel SoldOutText;
}

/**
 * Shows a building with details on pricing, level etc.
 */
public class ShopItemBuilding : ShopItem
{
	public UILabel countLabel;
	public UILabel timeLabel;
	public SimpleLabelSymbol Rooster;
	public ItemPortraitSymbol Portrait;
	public GameObject ExpireContainer;
	public UILabel ExpireLabel;

	/// <summary>
	/// Set only through SetBuildingTemplate, and Refresh and OnClick read it without a null check,
	/// so that setter must run before either of them.
	/// </summary>
	private BuildingTemplate template;
	
	public BuildingTemplate GetBuildingTemplate() { return template; }
	
	public void SetBuildingTemplate(BuildingTemplate newtemplate)
	{
		template = newtemplate;
		BuildingTemplate templateForPortrait = template;
		// With the shopUseTopLvlImage tag, FindNextLevelTemplate is followed until it returns
		// null, and the last non-null result is kept. For example, levels 1, 2 and 3 chained
		// together end on level 3. Only the portrait uses that top-level template: name, counts
		// and cost still come from the template itself.
		if(template.HasTag(EntityTemplateTags.shopUseTopLvlImage))
		{
			BuildingTemplate currentTemplate = templateForPortrait;
			while(currentTemplate!=null)
			{
				currentTemplate = GameManager.instance.gameConfig.FindNextLevelTemplate(currentTemplate);
				if(currentTemplate!=null)
				{
					templateForPortrait = currentTemplate;
				}
			}
		}
		
		if(Portrait)
		{
			Portrait.SetTemplate(templateForPortrait, null, true);
		}
		
		// Expiry and the subclass hook both run before Refresh, so an override of
		// OnSetBuildingTemplate already sees the new template through GetBuildingTemplate.
		PopulateExpiry(newtemplate);
		
		OnSetBuildingTemplate();
		Refresh();
	}
	
	/// <summary>
	/// Empty here; subclasses use it for work done once per template set rather than on every
	/// Refresh.
	/// </summary>
	protected virtual void OnSetBuildingTemplate()
	{
	}
	
	/// <summary>
	/// A null template or an expireTimeMilliseconds of zero or less counts as no expiry and hides
	/// both the container and the label. Otherwise the label shows the span, for example 3600000 ms
	/// formatted as one hour by DateUtils.
	/// </summary>
	protected virtual void PopulateExpiry(BuildingTemplate temp)
	{
		long expireTime = 0L;
		if(temp!=null)
		{
			long templateExpire = temp.expireTimeMilliseconds;
			if(templateExpire>0)
			{
				expireTime = templateExpire;
			}
		}
		
		if(ExpireContainer!=null)
		{
			ExpireContainer.SetActive(expireTime>0);
		}
		
		if(ExpireLabel!=null)
		{
			if(expireTime>0)
			{
				ExpireLabel.gameObject.SetActive(true);
				TimeSpan timeToLive = TimeSpan.FromMilliseconds(expireTime);
				ExpireLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeToLive);
			}
			else
			{
				ExpireLabel.gameObject.SetActive(false);
			}
		}
	}

	public override void Refresh()
	{
		UserProfile profile = GameManager.instance.profile;
		
		label.text = template.GetLocalName();
		
		// The count label reads owned/cap, and the cap for this type depends on the current
		// command-centre level. For example, 2 owned against a cap of 4 shows "2/4".
		int entityCountOfTemplateType = profile.FindEntitiesCountOfType(template.type);
		int castleLevel = profile.GetCommandCenterLevel();
		int maxCountAllowedByType = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(template.type, castleLevel);
		countLabel.text = entityCountOfTemplateType+"/"+maxCountAllowedByType;

		RoosterTimes roosterTimes = GameManager.instance.profile.RoosterTimes;
		// The rooster badge shows the count only when it is positive and is blank otherwise. The
		// template is marked seen only after the count is read, so this refresh still shows the
		// count from before the marking.
		int count = roosterTimes.GetRoosterCountForBuildingTemplate(template, profile);
		if(Rooster)
		{
			Rooster.SetText(count>0?count.ToString():string.Empty);
		}
		roosterTimes.SetSeenBuildingTemplate(template, profile);
		
		// Only these four failure reasons grey the item out and set a cross banner. The
		// castle-level reason passes its required level, and the honour reason passes the honour
		// needed with the castle flag false. Success or any other reason leaves the item in colour
		// and enabled, and the buy button still receives the result either way.
		RequirementResult buyResult = RequirementChecker.CanBuyBuilding(profile, template);
		bool partialAvail = false;
		if(buyResult.reason is AbsoluteMaxReason)
		{
			partialAvail = true;
			SetCrossBannerTexts(Lang.GetString("Shop_req_capacity"),0,true);
		}
		else if(buyResult.reason is NoUnlockTokenReason)
		{
			partialAvail = true;
			SetCrossBannerTexts(Lang.GetString("Shop_req_mapunlock"),0,true);
		}
		else if(buyResult.reason is MaxLimitOfBuildingTypeReachedReason)
		{
			MaxLimitOfBuildingTypeReachedReason maxReason = buyResult.reason as MaxLimitOfBuildingTypeReachedReason;
			
			partialAvail = true;
			SetCrossBannerTexts(Lang.GetString("Shop_req_castle"),maxReason.reqLevel,true);
		}
		else if(buyResult.reason is NotEnoughHonourReason)
		{
			NotEnoughHonourReason honReason = buyResult.reason as NotEnoughHonourReason;
			
			partialAvail = true;
			SetCrossBannerTexts(Lang.GetString("Shop_req_honour"),honReason.honourRequired,false);
		}
		
		if(partialAvail)
		{
			if(Portrait)
			{
				// A template with a uiImage is drawn as a sprite and one without as a texture, so
				// black-and-white is applied to the matching portrait type.
				if(!string.IsNullOrEmpty(template.uiImage))
				{
					Portrait.ApplyBlackAndWhite(ItemPortraitSymbol.PortraitType.Sprite);
				}
				else
				{
					Portrait.ApplyBlackAndWhite(ItemPortraitSymbol.PortraitType.Texture);
				}
			}
			ToggleEnabled(false);
		}
		else
		{
			if(Portrait)
			{
				Portrait.ApplyAlphaClipShader();
			}
			// The description is filled only in the available branch; greyed items keep whatever
			// text the label already held.
			if(descLabel)
			{
				descLabel.text = template.GetLocalDesc();
			}
			ToggleEnabled(true);
		}

		buyButton.SetCostAndReqResult(template.purchaseCost, buyResult, false);
		
		if(timeLabel!=null && template!=null)
		{
			// A positive buildSec is shown as a duration; zero or less shows the instant text.
			if(template.buildSec > 0)
			{
				timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(template.buildSec);
			}
			else
			{
				//This means instant for now.
				timeLabel.text = Lang.GetString("ShopPanelInstant");
			}
		}
		
		UIUtils.SetHighlightPath(buyButton, template.type);
	}

	/**
	 * Shows the confirmation dialog for this building.
	 */
	public override void OnClick()
	{
		UserProfile profile = GameManager.instance.profile;
		// The lambdas are the requirement check, ClosePanel, RefreshPanel and the purchase action,
		// with null last. The purchase starts placing the building and then runs the base click
		// handling.
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanBuyBuilding(profile, template),
			() => ClosePanel(),
			() => RefreshPanel(),
			() => {
				EntityPlacementHelper.StartBuyingBuilding(template, null, profile);
				base.OnClick();
			},
			null
		);
	}
}

//Extra variant
public class ShopItemBuildingExtra : ShopItemBuilding
{
	public UISprite BannerSprite;
	public UILabel RarityLabel;
	
	/// <summary>
	/// Fills the rarity banner once per template set instead of on every Refresh.
	/// </summary>
	protected override void OnSetBuildingTemplate()
	{
		PopulateRarityBanner();
	}
	
	/// <summary>
	/// Unlike the base version, this never touches ExpireContainer and joins up to two lines in one
	/// label. cooldownDurationSeconds is turned into milliseconds: an expiry of 7200000 with a
	/// cooldown of 600 gives a two-hour lasts line, a newline, then a recharge line for 600000 ms
	/// (ten minutes). When both are zero or less, the label is hidden.
	/// </summary>
	protected override void PopulateExpiry(BuildingTemplate temp)
	{
		long expireTime = 0L;
		long cooldownTime = 0L;
		if(temp!=null)
		{
			expireTime = temp.expireTimeMilliseconds;
			cooldownTime = temp.cooldownDurationSeconds*1000;
		}
		
		if(ExpireLabel!=null)
		{
			string text = string.Empty;
			if(expireTime>0)
			{
				TimeSpan timeToLive = TimeSpan.FromMilliseconds(expireTime);
				text = Lang.GetString("LastsTimeShopItem", new Dictionary<string, string>{{"time",""+DateUtils.CreateFriendlyTimeSpanString(timeToLive)}});
			}
			
			if(cooldownTime>0)
			{
				TimeSpan timeTillReady = TimeSpan.FromMilliseconds(cooldownTime);
				if(!string.IsNullOrEmpty(text))
				{
					text += "\n";
				}
				text += Lang.GetString("RechargeTimeShopItem", new Dictionary<string, string>{{"time",""+DateUtils.CreateFriendlyTimeSpanString(timeTillReady)}});
			}
			
			ExpireLabel.text = text;
			ExpireLabel.gameObject.SetActive( !(string.IsNullOrEmpty(text)) );
		}
	}
	
	private void PopulateRarityBanner()
	{
		BuildingTemplate temp = GetBuildingTemplate ();
		// A null template, or a rarity with no details, hides both the label and the banner
		// sprite. Otherwise the label gets the localised rarity name and the banner its tint
		// colour.
		RarityDetails details = temp!=null?RarityEnum.GetDetails(temp.rarity):null;
		if(details!=null)
		{
			if(RarityLabel!=null)
			{
				RarityLabel.text = Lang.GetString(details.langId);
			}
			
			if(BannerSprite!=null)
			{
				BannerSprite.color = details.tintColour;
			}
		}
		
		UIUtils.SetActiveIfExists(RarityLabel, details!=null);
		UIUtils.SetActiveIfExists(BannerSprite, details!=null);
	}
}

/**
 * Item for buying premium currency
 */
public class ShopItemCurrency : ShopItem
{	
	public UIImageWithPathSymbol ImageWithPath;

	/// <summary>
	/// Written by Refresh, not by the setter: Premium when the purchase gives diamonds, Gas
	/// otherwise. Until Refresh runs with a template, it keeps its default value.
	/// </summary>
	ResourceTypes resourceType;
	public ResourceTypes ResourceType
	{
		get { return resourceType; }
	}

	InAppPurchaseTemplate inAppPurchaseTemplate;

	public CurrencyLabelSymbol CurrencyLabel;

	public void SetInAppPurchaseTemplate(InAppPurchaseTemplate config)
	{
		inAppPurchaseTemplate = config;		
		Refresh();
	}

	public override void Refresh()
	{
		// Without a template, Refresh leaves every label untouched.
		if(inAppPurchaseTemplate != null)
		{
			PurchaseUtil purchaseUtil = PurchaseUtil.GetInstance();

			string key = inAppPurchaseTemplate.id;
			label.text = purchaseUtil.GetNameOfPurchase(key);

			// The button shows the store's localised price string rather than an in-game currency.
			// Its currency icon is therefore hidden, and ForceDisplay is set.
			string localisedPrice = purchaseUtil.GetCostString(key);
			buyButton.SetText(localisedPrice);
			buyButton.HideCurrencyIcon();

			buyButton.ForceDisplay = true;
			
			// A positive diamond value takes precedence; only otherwise is the onyx value shown,
			// labelled as ResourceTypes.Gas.
			int diamondValue = purchaseUtil.GetDiamondValueOfPurchase(key);
			if(diamondValue>0)
			{
				resourceType = ResourceTypes.Premium;
				CurrencyLabel.SetCost(new Cost(diamondValue, ResourceTypes.Premium));
				
			}
			else
			{
				resourceType = ResourceTypes.Gas;
				int onyxValue = purchaseUtil.GetOnyxValueOfPurchase(key);
				CurrencyLabel.SetCost(new Cost(onyxValue, ResourceTypes.Gas));
			}
			
			// The banner key is the template's nameKey plus "_merch", looked up with an
			// empty-string second argument.
			string langKey= inAppPurchaseTemplate.nameKey +"_merch";
			SetCrossBannerTexts(Lang.GetString(langKey, string.Empty), 0, true);
			
			if(ImageWithPath)
			{
				ImageWithPath.SetPath(inAppPurchaseTemplate.shopSprite);
			}
		}
	}

	public override void OnClick()
	{		
		// ClosePanel is handed to the purchase helper as its callback.
		BuyPremiumCurrencyHelper.GetInstance ().BuyCurrency (inAppPurchaseTemplate.id, ClosePanel);
	}
}

/**
 * Item for buying standard currency
 */
public class ShopItemResource : ShopItem
{
	public UIImageWithPathSymbol ImageWithPath;

	public ResourceTypes buyResource
	{
		get;
		private set;
	}

	/// <summary>
	/// buyPercent is the fraction of the storage gap to buy (for example 0.5), and buyTier is the
	/// number used in the label and image key. Both are set by SetCurrencyPurchase.
	/// </summary>
	float buyPercent = 0;
	int buyTier = 0;

	public string AtlasPathPrefix = string.Empty;

	public CurrencyLabelSymbol CurrencyLabel;
	public UIImageWithPathSymbol CoinBackground;
	public UIImageWithPathSymbol EssenceBackground;

	public void SetCurrencyPurchase(ResourceTypes resource, float percent, int tierNumber)
	{
		buyResource = resource;
		buyPercent = percent;
		buyTier = tierNumber;
		Refresh();
	}

	public override void Refresh()
	{
		string key;

		if(buyResource == ResourceTypes.Liquid)
		{
			key = "Liquid";
		}
		else
		{
			key = "Solid";
		}

		// Builds the key as Fill, then Liquid or Solid, then the tier number; Liquid at tier 2
		// gives "FillLiquid2". Any resource other than Liquid uses Solid. The same key is the
		// label's language key and, after AtlasPathPrefix, the image path.
		key = "Fill"+key+buyTier;
		label.text = Lang.GetString(key);

		int amountToBuy = GetAmountToBuy();
		CurrencyLabel.SetCost(new Cost(amountToBuy, buyResource));

		// The label shows the amount to be bought, and the button shows its Premium price from
		// BuyResourceAlgorithm.
		int totalCost = BuyResourceAlgorithm.GetCostToBuyResource(buyResource, amountToBuy);
		buyButton.SetCostUnchecked(new Cost(totalCost, ResourceTypes.Premium));

		SetCrossBannerTexts(null, 0, true);

		if(ImageWithPath)
		{
			ImageWithPath.SetPath(AtlasPathPrefix+key);
		}

		UpdateBackgroundForResourceType();
	}

	private void UpdateBackgroundForResourceType()
	{
		bool bResourceIsOnyx = false;
		bool bResourceIsGas = false;

		// Only Liquid and Solid pick a background; any other resource hides both.
		switch(buyResource)
		{
			case ResourceTypes.Liquid:
				bResourceIsOnyx = true;
				break;
			case ResourceTypes.Solid:
				bResourceIsGas = true;
				break;
		}

		UIUtils.SetActiveIfExists(EssenceBackground, bResourceIsOnyx);
		UIUtils.SetActiveIfExists(CoinBackground, bResourceIsGas);
	}

	private int GetAmountToBuy()
	{
		UserProfile profile = GameManager.instance.profile;
		int amountOfResourceRequiredToFillStorage = profile.GetAmountOfResourceRequiredToFillStorage(buyResource);

		// Takes the given percentage of the fill amount, rounded, but never more than cap minus
		// current stock. For example, with cap 1000, stock 400, fill amount 600 and percent 0.5,
		// the result is min(600, 300) = 300. At full storage the result is zero or less, which
		// OnClick treats as nothing to buy.
		int remainingAmountOfTypeRequiredToBringCapToMax = profile.GetResourceCap(buyResource) - profile.GetResource(buyResource);

		int amountToBuyFromPercent = Mathf.RoundToInt(amountOfResourceRequiredToFillStorage * buyPercent);

		return Mathf.Min(remainingAmountOfTypeRequiredToBringCapToMax, amountToBuyFromPercent);
	}

	public override void OnClick()
	{
		// The amount is worked out again at click time, so it reflects any stock change since
		// Refresh. The analytics context string is the percent value followed by "_percent".
		int amountToBuy = GetAmountToBuy();
		if(amountToBuy > 0)
		{
			BuyResourceHelper helper = new BuyResourceHelper();
			
			helper.ShowExactBuyResourceUI(
				GameManager.instance.profile,
				new Cost(amountToBuy, buyResource),
				PurchaseAnalyticContext.BuyResource,
				buyPercent+"_percent"
			);
		}
	}
}

/// <summary>
/// Shield entry, priced from the template's currency string and amount, and greyed out with a
/// countdown while the profile's shield cooldown runs.
/// </summary>
public class ShopItemShield : ShopItem
{
	public UIImageWithPathSymbol ImageWithPath;
	
	ShieldTemplate shieldTemplate;
	Cost cost;

	public void SetTemplate(ShieldTemplate config)
	{
		shieldTemplate = config;
		Refresh();
	}

	public override void Refresh()
	{
		if(shieldTemplate != null)
		{			
			label.text = Lang.GetString(shieldTemplate.nameKey);
			descLabel.text = Lang.GetString(shieldTemplate.descKey);
			
			cost = new Cost();
			
			// The currency string is compared in lower case. Anything other than liquid or solid
			// is priced in Premium.
			if(shieldTemplate.currency.ToLower() == "liquid")
			{
				cost.resource = ResourceTypes.Liquid;
			}
			else if(shieldTemplate.currency.ToLower() == "solid")
			{
				cost.resource = ResourceTypes.Solid;
			}
			else
			{
				cost.resource = ResourceTypes.Premium;
			}
			
			cost.amount = shieldTemplate.amount;

			buyButton.SetCostUnchecked(cost);
			// The cost label is forced visible after the cost is set.
			buyButton._CostLabel.gameObject.SetActive(true);

			if(ImageWithPath)
			{
				ImageWithPath.SetPath(shieldTemplate.spriteName);
			}

			UpdateShieldCooldown();
		}
	}

	/// <summary>
	/// Unity calls Update every frame, so the countdown and the enabled state are re-evaluated
	/// while the item is active.
	/// </summary>
	public void Update()
	{
		UpdateShieldCooldown();
	}

	public void UpdateShieldCooldown()
	{
		// A positive time left disables the item, hides the description and shows the cooldown
		// caption and the remaining time. Zero or less re-enables the item and hides both
		// requirement labels.
		TimeSpan cooldownTimeLeft = GameManager.instance.profile.GetTimeUntilCanBuyShield(shieldTemplate);
		if (cooldownTimeLeft.CompareTo(TimeSpan.Zero) > 0)
		{
			ToggleEnabled(false);
			UIUtils.SetActiveIfExists(descLabel, false);
			if (RequirementTopLabel != null)
			{
				RequirementTopLabel.text = Lang.GetString("ShieldCooldown");
			}
			if (RequirementBottomLabel != null)
			{
				RequirementBottomLabel.text = DateUtils.CreateFriendlyTimeSpanString(cooldownTimeLeft);
			}
		}
		else
		{
			ToggleEnabled(true);
			UIUtils.SetActiveIfExists(descLabel, true);
			UIUtils.SetActiveIfExists(RequirementTopLabel, false);
			UIUtils.SetActiveIfExists(RequirementBottomLabel, false);
		}
	}
	
	public override void OnClick()
	{
		// No break or refresh callbacks are passed. When the check passes, a confirmation dialog
		// shows the shield name and price, and OnConfirmClosed handles the answer.
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanBuyShield(GameManager.instance.profile, shieldTemplate, cost),
			null,
			null,
			() => {
				Dictionary<string, string> subs = new Dictionary<string, string>();
				subs["shield"]= Lang.GetString(shieldTemplate.nameKey);
				subs["price"]  = cost.GetLocalString();
				BasicDialog.Show(
					Lang.GetString("BuyShieldConfirm", subs),
					Lang.GetString("BuyShieldConfirmOK"),
					Lang.GetString("BuyShieldConfirmCancel"),
					OnConfirmClosed
				);
			},
			null
		);
	}
	
	private void OnConfirmClosed(bool clickedok)
	{
		if(clickedok)
		{
			LoadingPanel.Show(Lang.GetString("PurchaseShieldLoading"));
			BuyShieldCommand buycmd = new BuyShieldCommand(
				GameManager.instance.profile,
				shieldTemplate,
				cost);
			// The command runs and the panel closes before the audit send, leaving only the
			// loading panel visible.
			buycmd.execute();
			
			ClosePanel();
			
			//Audit any changes ASAP.
			bool sent = false;
			if(GameManager.instance.AuditChangeManager != null)
			{
				// The same handler is passed as both callbacks, so the loading panel is hidden
				// whichever way the send ends. If nothing was sent, or there is no audit manager,
				// it is hidden at once.
				sent = GameManager.instance.AuditChangeManager.SendCachedAuditChanges(OnAuditFinished, OnAuditFinished);
			}
			
			//If no changes were sent close the loading panel immediately.
			if(!sent)
			{
				OnAuditFinished(null);
			}
		}
	}
	
	private void OnAuditFinished(BaseResp response)
	{
		LoadingPanel.Hide();
	}
}

public class ShopItemToken : ShopItem
{	
	public UIImageWithPathSymbol ImageWithPath;
	
	RewardTokenTemplate template;
	Cost cost;
	
	public RewardTokenTemplate GetTokenTemplate() { return template; }

	public void SetTemplate(RewardTokenTemplate config)
	{
		template = config;
		Refresh();
	}

	public override void Refresh()
	{
		if(template != null)
		{
			label.text = Lang.GetString(template.shopNameKey);
			descLabel.text = Lang.GetString(template.shopDescKey);
			
			cost = new Cost();
			// The resource comes from the template's purchaseResource string, and the button
			// reflects whether the profile can pay.
			cost.resource = ResourceTypesUtil.ResourceFromString(template.purchaseResource);
			cost.amount = template.purchasePrice;
			RequirementResult result = RequirementChecker.CanPayCost(GameManager.instance.profile, cost);
			buyButton.SetCostAndReqResult(cost, result, false);
			buyButton._CostLabel.gameObject.SetActive(true);
			
			// A profile that already holds this token gets a disabled button, whatever the
			// affordability result was.
			if(GameManager.instance.profile.HasRewardToken(template.id))
			{
				buyButton.SetDisabled();
			}

			if(ImageWithPath)
			{
				ImageWithPath.SetPath(template.shopImage);
			}
		}
	}

	public override void OnClick()
	{
		// Only affordability is checked again at click time, using the cost built by the last
		// Refresh.
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanPayCost(GameManager.instance.profile, cost),
			null,
			null,
			() => {
				Dictionary<string, string> subs = new Dictionary<string, string>();
				subs["price"]  = cost.GetLocalString();
				BasicDialog.Show(
					Lang.GetString(template.shopConfirmKey, subs),
					Lang.GetString("BuyTokenConfirmOK"),
					Lang.GetString("BuyTokenConfirmCancel"),
					OnConfirmClosed
				);
			},
			null
		);
	}
	
	private void OnConfirmClosed(bool clickedok)
	{
		if(clickedok)
		{
			LoadingPanel.Show(Lang.GetString("PurchaseTokenLoading"));
			BuyTokenCommand buycmd = new BuyTokenCommand(
				GameManager.instance.profile,
				template,
				cost);
			// As with shields, the panel closes and the loading panel stays up until the audit
			// send finishes or is skipped.
			buycmd.execute();
			
			ClosePanel();
			
			//Audit any changes ASAP.
			bool sent = false;
			if(GameManager.instance.AuditChangeManager != null)
			{
				sent = GameManager.instance.AuditChangeManager.SendCachedAuditChanges(OnAuditFinished, OnAuditFinished);
			}
			
			//If no changes were sent close the loading panel immediately.
			if(!sent)
			{
				OnAuditFinished(null);
			}
		}
	}
	
	private void OnAuditFinished(BaseResp response)
	{
		LoadingPanel.Hide();
	}
}

/**
 * Item for claiming special offers (virals).
 */
public class ShopItemViral : ShopItem
{
	public UIImageWithPathSymbol ImageWithPath;
	public CurrencyLabelSymbol RewardLabel;
	public SimpleButtonSymbol ViralButton;

	private ViralTemplate viralTemplate;

	public void SetTemplate(ViralTemplate config)
	{
		viralTemplate = config;
		Refresh();
	}

	//Returns an id for the viral
	public string ViralId
	{
		get
		{
			string id = null;
			if(viralTemplate != null)
			{
				id = viralTemplate.id;
			}

			return id;
		}
	}

	public override void Refresh()
	{
		if(viralTemplate != null)
		{
			if(label != null)
			{
				label.text = Lang.GetString(viralTemplate.nameKey);
			}

			if(descLabel != null)
			{
				descLabel.text = Lang.GetString(viralTemplate.descKey);
			}

			if(RewardLabel != null)
			{
				// The reward label shows only when the service exists and returns a reward cost.
				// Without the service, a warning is logged and the label is hidden.
				Cost rewardCost = null;
				ViralsGameService service = GameServiceManager.GetService<ViralsGameService>();
				if(service != null)
				{
					rewardCost = service.GetRewardFromViralAsCost(viralTemplate);
					if(rewardCost != null)
					{
						RewardLabel.SetCost(rewardCost);
					}
				}
				else
				{
					Logger.WarnCh("Virals", "Couldn't set viral cost as there is no viral service.");
				}

				UIUtils.SetActiveIfExists(RewardLabel, rewardCost != null);
			}

			if(ViralButton != null && viralTemplate != null)
			{
				// Text and enabled state are set only when the template has a buttonKey; otherwise
				// the button keeps its earlier state.
				if(!string.IsNullOrEmpty(viralTemplate.buttonKey))
				{
					ViralButton.SetText(viralTemplate.buttonKey, true);

					bool canClaimViral = CanClaimViral(viralTemplate);
					ViralButton.SetEnabled(canClaimViral);
				}
			}

			if(ImageWithPath)
			{
				ImageWithPath.SetPath(viralTemplate.spriteName);
			}
			
			// The cross banner holder is hidden for every viral.
			if(CrosBannerHolder)
			{
				CrosBannerHolder.SetActive(false);
			}
		}
	}

	//Gets the availability of the viral for grayed out UI.
	private bool CanClaimViral(ViralTemplate viral)
	{
		bool canClaim = false;
		ViralsGameService service = GameServiceManager.GetService<ViralsGameService>();
		if(service != null)
		{
			canClaim = service.CanUserClaimViral(GameManager.instance.profile, viral); 
		}
		else
		{
			Logger.WarnCh("Virals", "Couldn't set viral availability as there is no viral service.");
		}

		return canClaim;
	}

	public override void OnClick()
	{
		// The break, refresh and cancel callbacks only log; the claim runs when
		// RequirementChecker.CanClaimViral passes.
		RequirementNotMetDialog.TryOperation(
			() => RequirementChecker.CanClaimViral(GameManager.instance.profile, viralTemplate),
			() => Debug.Log("Viral On Click - Break Callback."),
			() => Debug.Log("Viral On Click - Refresh Callback."),
			() => { ClaimViralOffer(); },
			() => Debug.Log("Viral On Click - Cancel Callback.")
		);
	}

	//Returns whether the claim could be claimed.
   	private bool ClaimViralOffer()
   	{
		bool claimSuccess = false;
		ViralsGameService viralsService = GetViralService();
		if(viralsService != null)
		{
			claimSuccess = viralsService.DoViralAction(viralTemplate);
		}

		// After a successful action, the reward is handled and the button state is recomputed.
		if(claimSuccess)
		{
			ClaimViral (viralTemplate);

			//Set viral as available/unavailable to reflect change in grayed appearance.
			if(ViralButton != null)
			{
				bool canClaimViral = CanClaimViral(viralTemplate);
				ViralButton.SetEnabled(canClaimViral);
			}
		}

		return claimSuccess;
	}

	public void ClaimViral(ViralTemplate viralTemplate)
	{
		ViralsGameService service = GetViralService();
		if(service != null)
		{
			// A viral that has a reward cost is claimed through a delayed dialog; one without is
			// claimed at once.
			if(service.GetRewardFromViralAsCost(viralTemplate) != null)
			{
				StartCoroutine(ShowClaimRewardDialogue());
			}
			else
			{
				service.ClaimReward(viralTemplate);
			}
		}
	}

	private IEnumerator ShowClaimRewardDialogue ()
	{
		// Waits one second before the dialog opens. The dialog callback claims the reward whatever
		// clickedOk is, using the item's own viralTemplate field rather than ClaimViral's
		// parameter, and then refreshes the item.
		yield return new WaitForSeconds(1f);

		string messsage 	= Lang.GetString("TEXT_CLAIM_VIRAL_OFFER_DIALOGUE_MESSAGE");
		string button 		= Lang.GetString("TEXT_CLAIM_VIRAL_OFFER_DIALOGUE_BUTTON");

		BasicDialog.Show(
			messsage,
			button,
			(bool clickedOk) => {
				ViralsGameService service = GetViralService();
				if(service != null)
				{
					service.ClaimReward(viralTemplate);
				}

				Refresh();
			}
		);
	}

	private ViralsGameService GetViralService()
	{
		return GameServiceManager.GetService<ViralsGameService>();
	}
}
