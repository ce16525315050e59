/*
 * Records a war weapon change and shows it as a chat-style feed message. Process passes the
 * notification's weapons to the current clan war, which returns the weapon that changed, and the
 * item is kept only when that result is non-null. CreateSideBarUi then builds a localized message
 * naming the owning clan, the node and the weapon. If any lookup fails, it falls back to the plain
 * message view.
 */
using UnityEngine;
using System.Collections.Generic;


public class FeedTerritoryWeaponChange : FeedMessageItem
{
	private com.torvinex.panda.proto.TerritoryNodeWeaponChangeNotificationTO ChangeTo;
	private com.torvinex.panda.proto.ActiveWarWeaponTO changedWeapon;

	public static BaseFeedItem CreateFromNotification(com.torvinex.panda.proto.NotificationTO notification) {
		return new FeedTerritoryWeaponChange {
			ChangeTo = notification.territoryNodeWeaponChange
		};
	}
	public override bool Process (bool isHistoric)
	{
		if (!isHistoric && !IsLoginPhase && ChangeTo != null) {
			UserProfile profile = GameManager.instance.profile;
			ClanWar clanWar = profile.GetClanWar();
			
			if( clanWar != null ) {
				changedWeapon = clanWar.UpdateWeapons(ChangeTo.weapons);
			}
		}
		// Also false for historic, login-phase or empty notifications, because changedWeapon then
		// stays null.
		return changedWeapon != null;
	}
	
	public override GameObject CreateSideBarUi (GameObject parentUi) {
		if(changedWeapon != null){
			com.torvinex.panda.proto.WarWeaponTemplate weaponTemplate = TerritoryWarHelper.FindWarWeaponById(changedWeapon.weaponId);
			if(weaponTemplate != null) {
				// A weapon marked hidden to others is only described when the local player's clan
				// owns it.
				if(changedWeapon.ownerClanId == GameManager.instance.profile.GetClanId() || !(weaponTemplate.hiddenToOthers)){
					com.torvinex.panda.proto.ClanWarRivalTO chanClan = TerritoryWarHelper.GetClanFromWarAndClanId(GameManager.instance.profile.GetClanWar(), changedWeapon.ownerClanId);
					if(chanClan != null) {
						string fromClanName = chanClan.clanName;
						TerritoryState territory = GameManager.instance.profile.TerritoryState;
						if (territory != null) {
							TerritoryNode node = territory.GetNode(changedWeapon.nodeId, true);
							
							if (node != null && node.Template != null) {
								Message = Lang.GetString("WarWeaponNot", new Dictionary<string, string>
								{
									{ "clan" , fromClanName},
									{ "node" , Lang.GetString(node.Template.name)},
									{ "weapon" , Lang.GetString(weaponTemplate.nameKey)}
								});
								// The message is already localized, so the view must not localize
								// it again.
								Localize = false;
								
								string clanChatPrefab = "UI/sidebar/FeedItems/ClanMessageFeedItemView";
								return CreateFeedItemView (parentUi, clanChatPrefab);
							}					
						}
					}

				}
			}
		}
		return base.CreateSideBarUi(parentUi);
	}

	public override bool CountsTowardsRooster() {
		return false;
	}
}
