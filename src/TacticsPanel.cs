/*
 * Lets a clan pick one of two war weapons to place on a territory node. Show picks a left or right
 * prefab from the node's map side, adds it to the UI, and sets clan, weapons, node and side; Start
 * then fills warchest bars and weapon rows, zooms the map to the node and hides map UI. A weapon
 * click checks warchest funds, then PurchaseWeapon checks usage limits, duplicates on the node and
 * reach before asking for confirmation. It then tracks analytics and sends PlaceWarWeaponCommand.
 * On success it updates the war's weapons, charges the warchest only for a placed result, and
 * closes, restoring zoom and map UI.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class TacticsPanel : GameUiPanel {

	public UILabel TacticsDesc;
	public UILabel Heading;
	public CurrencyBarSymbol SolidBar;
	public CurrencyBarSymbol LiquidBar;
	public CurrencyButtonSymbol Button1;
	public CurrencyButtonSymbol Button2;
	public SimpleButtonSymbol DisabledButton1;
	public SimpleButtonSymbol DisabledButton2;
	public UILabel WeaponName1;
	public UILabel WeaponName2;
	public UILabel WeaponDesc1;
	public UILabel WeaponDesc2;
	public UIImageWithPathSymbol WeaponImage1;
	public UIImageWithPathSymbol WeaponImage2;

	private WarWeaponTemplate weapon1;
	private WarWeaponTemplate weapon2;
	private TerritoryNode node;
	private Clan clan;
	/// <summary>
	/// Zoom read right after ZoomToNode; Close zooms back to it when nonzero, and 0 means Start
	/// never zoomed.
	/// </summary>
	private float prevZoom = 0f;
	/// <summary>
	/// Set by Show: false when the map reports the node on the right, which also selects the
	/// left-hand prefab.
	/// </summary>
	private bool onRight;

	/// <summary>
	/// Relies on Show having set clan, weapons, node and onRight; Unity calls Start after the
	/// instantiation in Show has returned, so those assignments are in place.
	/// </summary>
	void Start () {
		PopulateBars();
		PopulateWeapons();

		if (TacticsDesc != null)
		{
			TacticsDesc.text = Lang.GetString("TacticsDesc");
		}

		if (Heading != null && node != null)
		{
			Heading.text = Lang.GetString(node.Template.name);
		}

		if (node != null && TerritoryMap.Current != null)
		{
			// A node on the right gives onRight false and an offset of -7; otherwise +7.
			int offset = 7;
			if (!onRight)
			{
				offset *= -1;
			}

			TerritoryMap.Current.ZoomToNode(node, offset);
			prevZoom = TerritoryMap.Current.GetCurrentZoom();

			if (TerritoryMap.Current.UI != null)
			{
				TerritoryMap.Current.UI.HideAll();
			}
		}
	}

	private void PopulateWeapons()
	{
		Populate(weapon1, Button1, DisabledButton1, WeaponName1, WeaponDesc1, WeaponImage1);
		Populate(weapon2, Button2, DisabledButton2, WeaponName2, WeaponDesc2, WeaponImage2);
	}

	/// <summary>
	/// A null template leaves the row as the prefab built it. The button state is only set when the
	/// buy button is assigned: an exhausted weapon swaps in the disabled button with a per-type
	/// "SpentAll" text. Otherwise the price is cast to int with its resource parsed from the
	/// template's string.
	/// </summary>
	private void Populate(WarWeaponTemplate template, CurrencyButtonSymbol button, SimpleButtonSymbol disabledButton, UILabel weaponName, UILabel weaponDesc, UIImageWithPathSymbol weaponImage)
	{
		if (template != null)
		{
			if (button)
			{
				if (HasExceededMaxUsagesOfWeapon(template))
				{
					UIUtils.SetActiveIfExists(disabledButton, true);
					UIUtils.SetActiveIfExists(button, false);
					disabledButton.SetEnabled(false);
					disabledButton.SetText(Lang.GetString("SpentAll" + template.weaponType));
				}
				else
				{
					UIUtils.SetActiveIfExists(disabledButton, false);
					UIUtils.SetActiveIfExists(button, true);
					button.SetCost(new Cost((int)template.purchasePrice, ResourceTypesUtil.ResourceFromString(template.purchaseResource)));
				}
			}

			if (weaponName)
			{
				weaponName.text = Lang.GetString(template.nameKey);
			}

			if (weaponDesc)
			{
				weaponDesc.text = Lang.GetString(template.descKey);
			}

			if (weaponImage)
			{
				weaponImage.SetPath(template.uiSprite);
			}
		}

	}

	private void PopulateBarForResource(CurrencyBarSymbol bar, ResourceTypes resource)
	{
		if (bar != null)
		{
			bar.SetResource(resource);
			// Shows the clan warchest amount for the resource against its cap.
			bar.SetValue(WarchestHelper.GetMyWarchest(resource), WarchestHelper.GetMyWarchestCap(resource));
		}
	}

	private void PopulateBars()
	{
		// With no clan the bars keep their prefab values.
		if (clan != null)
		{
			PopulateBarForResource(SolidBar, ResourceTypes.Solid);
			PopulateBarForResource(LiquidBar, ResourceTypes.Liquid);
		}
	}

	/// <summary>
	/// Nothing happens without a clan. The check is strict, so holding exactly the price passes:
	/// holding 400 against a cost of 500 shows a dialog with have 400 and need 500.
	/// </summary>
	private void WeaponClicked(WarWeaponTemplate weapon)
	{
		if (clan != null)
		{
			Cost cost = new Cost((int)weapon.purchasePrice, ResourceTypesUtil.ResourceFromString(weapon.purchaseResource));
			long currentAmountInWarchest = WarchestHelper.GetMyWarchest(cost.resource);
			if (currentAmountInWarchest < cost.amount)
			{
				string msgKey = "TW_CantAffordWeapon";
				string msg = Lang.GetString(msgKey, new Dictionary<string, string>(){
					{ "currency", ResourceTypesUtil.GetLocalizedResourceName(cost.resource)},
					{ "have", StringUtils.AddCommasToNumber((float) currentAmountInWarchest, 0) },
					{ "need", StringUtils.AddCommasToNumber(cost.amount)},
					{ "weapon", TerritoryWarHelper.GetLocalisedWeaponName(weapon)}
				});
				BasicDialog.Show(msg);
			}
			else
			{
				PurchaseWeapon(weapon);
			}
		}
	}

	/// <summary>
	/// Counts how often the panel clan used this weapon type in the player's current war. A null
	/// weapon, or a clan not found in the war, counts as exceeded, so the row shows the disabled
	/// button. With usageNumber 2, 2 uses gives false and 3 gives true.
	/// </summary>
	private bool HasExceededMaxUsagesOfWeapon(WarWeaponTemplate weapon)
	{
		if (weapon != null)
		{
			ClanWarRivalTO to = TerritoryWarHelper.GetClanFromWarAndClanId(GameManager.instance.profile.GetClanWar(), clan.clanId);
			if (to != null)
			{
				int numUsed = TerritoryWarHelper.GetNumTimesWeaponTypeUsedByClan(to, weapon.weaponType);
				return numUsed > weapon.usageNumber;
			}
		}

		return true;
	}

	/// <summary>
	/// Checks run in order: usage limit, same type already on the node, reach; the first that fails
	/// shows its dialog, and only a weapon passing all three gets the confirm dialog. Without a
	/// profile or war nothing is shown.
	/// </summary>
	private void PurchaseWeapon(WarWeaponTemplate weapon) {
		if (weapon != null)
		{
			UserProfile profile = GameManager.instance.profile;
			if (profile != null)
			{
				ClanWar war = profile.GetClanWar();
				if (war != null) {
					if (HasExceededMaxUsagesOfWeapon(weapon))
					{
						string msgKey = "TW_WeaponExceededMaxUses";
						string msg = Lang.GetString(msgKey, new Dictionary<string, string>()
						{
							{ "weapon", TerritoryWarHelper.GetLocalisedWeaponName(weapon) }
						});
						BasicDialog.Show(msg);	
					}
					else if (WeaponTypeExistsOnNode(weapon))
					{
						string msgKey = "TW_WeaponAlreadyOnNode";
						string msg = Lang.GetString(msgKey, new Dictionary<string, string>()
						{
							{ "weapon", TerritoryWarHelper.GetLocalisedWeaponName(weapon) },
							{ "node", Lang.GetString(node.Template.name)}
						});
						BasicDialog.Show(msg);
					}
					else if (NodeNotReachable(weapon))
					{
						string msgKey = "TW_WeaponOutOfReach";
						string msg = Lang.GetString(msgKey, new Dictionary<string, string>()
						{
							{ "weapon", TerritoryWarHelper.GetLocalisedWeaponName(weapon) },
							{ "node", Lang.GetString(node.Template.name)}
						});
						BasicDialog.Show(msg);
					}
					else
					{
						string msgKey = "TW_WeaponConfirm";
						string msg = Lang.GetString(msgKey, new Dictionary<string, string>()
						{
							{ "weapon", TerritoryWarHelper.GetLocalisedWeaponName(weapon) },
							{ "node", Lang.GetString(node.Template.name)}
						});

						string yes = Lang.GetString("TW_WeaponConfirmYes");
						string no = Lang.GetString("TW_WeaponConfirmNo");
						BasicDialog.Show(msg, yes, no, delegate (bool ok)
						{	
							if (ok)
							{
								// Analytics are sent on confirmation, before the placement request
								// runs.
								Dictionary<string, object> itemUsedParams = TerritoryWarHelper.GetAnalyticParams(true, node.Template.id, true, true, true, true, false, null);
								itemUsedParams["cost"] = weapon.purchasePrice;
								itemUsedParams["purchase_category"] = weapon.weaponType;
								itemUsedParams["currency"] = weapon.purchaseResource;
								Analytics.TrackEvent(Analytics.CLAN_ITEM_USED, itemUsedParams);

								// When the clan already has this weapon type placed on some node,
								// a cancellation event is tracked for that node too.
								string placedNodeId = TerritoryWarHelper.GetNodeWherePlayerClanHasPlacedWeaponOfType(weapon.weaponType);
								if (!string.IsNullOrEmpty(placedNodeId))
								{
									Dictionary<string, object> itemCancelledParams = TerritoryWarHelper.GetAnalyticParams(true, placedNodeId, true, true, true, true, false, null);
									itemCancelledParams["purchase_category"] = weapon.weaponType;
									Analytics.TrackEvent(Analytics.CLAN_ITEM_CANCELLED, itemCancelledParams);
								}

								string loadingMsgKey = "TW_PlacingWeapon";
								string loadingMsg = Lang.GetString(loadingMsgKey, new Dictionary<string, string>(){
									{ "weapon", TerritoryWarHelper.GetLocalisedWeaponName(weapon)}
								});
								// Stays up until the success or error handler hides it.
								LoadingPanel.Show(loadingMsg, null, false);
								PlaceWarWeaponCommand command = new PlaceWarWeaponCommand(weapon.id, node.Template.id, war.id);
								// OnPlaceWeaponSuccess runs first and closes the panel; the charge
								// that follows uses only static helpers and happens only for a
								// PLACED result.
								command.onSuccess += delegate(BaseResp response) {
									OnPlaceWeaponSuccess(response);

									// deduct resource once the weapon is placed
									if (response != null && response.respPlaceWarWeapon != null && response.respPlaceWarWeapon.placementResult == WarWeaponPlaceResult.WAR_WEAPON_PLACE_PLACED)
									{
										SpendCostFromWarchest(weapon);
									}
								};
								command.onError += delegate(BaseResp response) {
									OnPlaceWeaponFail(response);
								};
								command.execute();
							}
						}, true);
					}
				}
			}
		}
	}

	private void SpendCostFromWarchest(WarWeaponTemplate weapon)
	{
		if (weapon != null)
		{
			Cost cost = new Cost((int)weapon.purchasePrice, ResourceTypesUtil.ResourceFromString(weapon.purchaseResource));
			WarchestHelper.SpendFromMyWarchest(cost);
		}
	}

	/// <summary>
	/// Only weapons limited to adjacent territories can be out of reach; it uses the player's own
	/// clan from the profile, and with no clan returns false.
	/// </summary>
	private bool NodeNotReachable(WarWeaponTemplate weapon)
	{
		if (weapon.onlyAdjacentTerritories)
		{
			Clan clan = GameManager.instance.profile.GetClan();
			if (clan != null)
			{
				return !node.CanClanAttack(clan.clanId);
			}
		}

		return false;
	}

	private bool WeaponTypeExistsOnNode(WarWeaponTemplate weapon)
	{
		// Weapons whose template can't be found are skipped; a match is by weapon type only.
		List<ActiveWarWeaponTO> weaponTOs = TerritoryWarHelper.GetAllWeaponsOnNode(node, GameManager.instance.profile.GetClanWar());
		foreach(ActiveWarWeaponTO to in weaponTOs)
		{
			WarWeaponTemplate template = TerritoryWarHelper.FindWarWeaponById(to.weaponId);
			if (template != null &&	template.weaponType == weapon.weaponType)
			{
				// if weapon is unique per node then simply check that there is no weapon of that type on the node
				if (weapon.exclusivePerNode)
				{
					return true;
				}
				// the local player clan already has a weapon of this type on the node
				else if (to.ownerClanId == GameManager.instance.profile.GetClanId())
				{
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Any non-placed result shows its error, but the weapons list from the response is still
	/// applied and the panel still closes.
	/// </summary>
	private void OnPlaceWeaponSuccess(BaseResp response)
	{
		if (response != null)
		{
			RespPlaceWarWeapon r = response.respPlaceWarWeapon;
			if (r != null)
			{
				WarWeaponPlaceResult result = r.placementResult;
				if (result != WarWeaponPlaceResult.WAR_WEAPON_PLACE_PLACED)
				{
					ShowPlaceWeaponError(result);
				}

				ClanWar clanWar = GameManager.instance.profile.GetClanWar();
				if (clanWar != null)
				{
					clanWar.UpdateWeapons(r.activeWarWeapons);
				}
			}
		}

		LoadingPanel.Hide();
		Close();
	}

	private void ShowPlaceWeaponError(WarWeaponPlaceResult result)
	{
		// The dialog key is the prefix plus the enum member's name.
		string combinedKey = "TW_PlaceWeaponFail_" + result.ToString();
		string msg = Lang.GetString(combinedKey);
		BasicDialog.Show(msg);
	}

	/// <summary>
	/// Unlike success, this leaves the panel open so the player can try again or cancel.
	/// </summary>
	private void OnPlaceWeaponFail(BaseResp response)
	{
		LoadingPanel.Hide();
		string msg = Lang.GetString("TW_PlaceWeaponFailGeneric");
		BasicDialog.Show(msg);
	}

	public void Weapon1Clicked()
	{
		WeaponClicked(weapon1);
	}

	public void Weapon2Clicked()
	{
		WeaponClicked(weapon2);
	}

	public void CancelClicked()
	{
		Close();
	}

	public void Close()
	{
		if (TerritoryMap.Current != null)
		{
			if (prevZoom != 0)
			{
				TerritoryMap.Current.ZoomToLevel(prevZoom);
			}

			if (TerritoryMap.Current.UI != null)
			{
				TerritoryMap.Current.UI.ShowAll();
			}
		}

		// Unity's bool conversion is false for a destroyed component, so its gameObject is not
		// touched after destruction.
		if (this)
		{
			DestroyObject(gameObject);
		}
	}

	public override bool ShouldHideBackground()
	{
		return true;
	}

	private void InfoClick()
	{
		GameManager.instance.Triggers.ShowPrompt("warchestSlide");
	}

	/// <summary>
	/// The right-side prefab is the default; the fields are assigned straight after the panel is
	/// added, ahead of Start.
	/// </summary>
	public static void Show(Clan clan, WarWeaponTemplate weapon1, 
	                        WarWeaponTemplate weapon2, TerritoryNode node)
	{
		bool onRight = true;
		string panelAsset = "UI/TwTacticSelect";
		if (TerritoryMap.Current && TerritoryMap.Current.IsNodeOnRight(node))
		{
			onRight = false;
			panelAsset = "UI/TwTacticSelectLeft";
		}

		GameUiPanel panel = RootUI.AddPanelToTopOfRoot(panelAsset);
		TacticsPanel tp = panel.GetComponent<TacticsPanel>();
		tp.clan = clan;
		tp.weapon1 = weapon1;
		tp.weapon2 = weapon2;
		tp.node = node;
		tp.onRight = onRight;
	}
}
