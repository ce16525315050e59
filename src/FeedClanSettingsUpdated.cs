/*
 * Turns alliance settings updates into a message-of-the-day feed entry. Process ignores historic
 * items. For locally created fakes it re-registers the current clan message. For real updates it
 * copies the settings into the clan, then registers a changed message or clears an empty one,
 * raising OnMoDChanged or OnMoDCleared for listeners.
 */
using UnityEngine.UI;
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class FeedClanSettingsUpdated : FeedMessageItem {

	public AllianceSettings ClanSettings;

	public bool isMotdBump;

	bool isFakeMotdBump;

	public FeedClanSettingsUpdated() {
		headerText = "CSClanMOTDLabel";
		this.Localize = false;
	}

	public event Action OnMoDChanged;
	public event Action OnMoDCleared;

	public override bool Process(bool isHistoric) 
	{
		if (isHistoric){
			return false;
		} 

		if (isFakeMotdBump){
			Profile.ClanFeedState.RegisterMoD(this);
			// The message goes through CharUtil.RemoveUtf16 before it is set, as in the live path
			// below.
			ClanSettings.clanMotD = CharUtil.RemoveUtf16(ClanSettings.clanMotD);
			SetClanMessage(ClanSettings.clanMotD);
			return true;
		}

		Clan clan = GameManager.instance.profile.GetClan();
		if (clan != null && ClanSettings != null){
			// The old message is captured before PopulateClanSettingsFrom replaces it, so the
			// comparison below can detect a change. An unchanged non-empty message returns false
			// without re-registering.
			string oldClanMotd = clan.ClanSettings != null ? clan.ClanSettings.clanMotD : null;
			clan.PopulateClanSettingsFrom(ClanSettings);

			ClanSettings.clanMotD = CharUtil.RemoveUtf16(ClanSettings.clanMotD);
			if (!string.IsNullOrEmpty(ClanSettings.clanMotD)){
				if (oldClanMotd != ClanSettings.clanMotD) {
					SetClanMessage(ClanSettings.clanMotD);
					Profile.ClanFeedState.RegisterMoD(this);
					return true;
				}
			} else {
				Profile.ClanFeedState.RemoveClanMoD();

				if (OnMoDCleared != null){
					OnMoDCleared();
				}

				return false;
			}
		}

		return false;
	}

	public void SetClanMessage(string clanMessage){
		if (clanMessage != null) { 
			Message = clanMessage;
			Timestamp = ServerTime.GetInstance().GetCurrentTime();
			if (OnMoDChanged != null){
				OnMoDChanged();
			}
		}	
	}

	public void SetClanSetting(AllianceSettings setting) {
		this.ClanSettings = setting;
	}

	public override bool CountsTowardsRooster(){
		return !isMotdBump;
	}

	public override GameObject CreateSideBarUi(GameObject parentUi)
	{
		return CreateFeedItemView(parentUi, "UI/sidebar/FeedItems/ClanSettingFeedItemView");
	}

	/// <summary>
	/// Requires the player to be in a clan, since the result of GetClan() is used without a null
	/// check.
	/// </summary>
	public static FeedClanSettingsUpdated CreateLocalFake(){
		return new FeedClanSettingsUpdated{ 
			ClanSettings = GameManager.instance.profile.GetClan().ClanSettings,
			isFakeMotdBump = true
		};
	}

	public static BaseFeedItem CreateFromNotification(NotificationTO notification) 
	{

		ClanSettingsUpdatedNotificationTO to = notification.clanSettingsUpdated;
		return new FeedClanSettingsUpdated 
		{ 
			ClanSettings = new AllianceSettings(to.clanSettings)
		};
	}
}
