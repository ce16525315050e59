/*
 * Turns server notification batches into feed items and keeps the current list of them.
 * AddHistoryFeed and AddLiveFeed both go through AddFeeds, which filters the batch, builds each
 * item with the per-type factory from the static map filled by RegisterAllTypes, sorts the items
 * and hands each one to Add. Add drops duplicates and lets the item's Process decide whether it is
 * stored; a stored item raises OnNewFeedItem and OnChanged and may be queued for a canvas dialog.
 * PopQueuedCanvasDialog later shows queued dialogs oldest first, and the clear methods trim the
 * list and the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.panda.proto;

public class FeedCollection
{

	/// <summary>
	/// Raised from Add only for items that passed both duplicate checks and whose Process returned
	/// true, before the dialog queue is updated.
	/// </summary>
	public event NewFeedItem OnNewFeedItem;

	public readonly List<BaseFeedItem> FeedItems = new List<BaseFeedItem>();
	/// <summary>
	/// Items waiting for PopQueuedCanvasDialog, oldest at index 0; Add caps its length at the
	/// configured maxNotifications when that value is positive.
	/// </summary>
	private List<BaseFeedItem> queuedCanvasDialogFeeds = new List<BaseFeedItem>();

	/// <summary>
	/// Raised last in Add, after the item is stored and the dialog queue is capped.
	/// </summary>
	public event OnChanged OnChanged;


	public FeedCollection()
	{
		RegisterAllTypes();
	}

	/// <param name="startTime">milliseconds since epoch</param>
	/// <param name="endTime">milliseconds since epoch</param>
	public void ClearRange(long startTime, long endTime)
	{
		// Half-open range: with startTime 1000 and endTime 2000, an item at 1000 is removed and
		// one at 2000 is kept. The same predicate is applied to the dialog queue, so a removed
		// item cannot still pop up later.
		Predicate<BaseFeedItem> match = (BaseFeedItem item) => {
			return item.TimestampMs >= startTime && item.TimestampMs < endTime;
		};
		queuedCanvasDialogFeeds.RemoveAll(match);
		FeedItems.RemoveAll(match);
	}

	/// <summary>
	/// Clear the whole feeds
	/// </summary>
	public void Clear()
	{
		// Empties the dialog queue and all non-chat items; alliance chat items survive through
		// ClearFeeds.
		ClearClan();

		UserProfile profile = GameManager.instance.profile;
		if (profile != null)
		{
			// Emptying unclaimed rewards also removes their keys from the second duplicate check
			// in Add.
			profile.unclaimedRewards.Clear();
		}
	}

	/// <summary>
	/// Clear clan events
	/// </summary>
	public void ClearClan()
	{
		queuedCanvasDialogFeeds.Clear();

		ClearFeeds();
	}

	/// <summary>
	/// Static, so shared by every FeedCollection; each constructor re-registers, and the indexer in
	/// RegisterNotificationType replaces an existing entry instead of throwing on a repeated key.
	/// </summary>
	private static Dictionary<NotificationType, PopulateFromTOType> notificationTypesMap = new Dictionary<NotificationType, PopulateFromTOType>();
	/// <summary>
	/// Types listed here are the only ones AddFeeds accepts from a history batch outside the login
	/// phase, and the only stored items ClearFeeds keeps.
	/// </summary>
	private static List<NotificationType> historicIgnoreList = new List<NotificationType>();

	public delegate BaseFeedItem PopulateFromTOType(NotificationTO to);

	private void RegisterAllTypes()
	{
		// Registered so unknown types log at debug level and yield no item, instead of reaching
		// the warning path in CreateItemFromNotification.
		RegisterNotificationType(NotificationType.NOTIF_UNKNOWN, (NotificationTO to) => {
			Logger.DebugCh("Notifications", "Unknown notification type (probably a newer unknown API)");
			return null;
		});

		RegisterNotificationType(NotificationType.RESOURCE_REWARD, ResourceRewardNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.BUILDING_REWARD, BuildingRewardNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.BUILDING_UPGRADE_REWARD, BuildingUpgradeRewardNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.ADMIN_TOPUP_REWARD, AdminTopupNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.ADMIN_TROPHY_ADJUST, AdminTrophyAdjustNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.ADMIN_SKILL_POINTS, AdminSkillPointNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.ADMIN_RESET_SKILLS, AdminRespecNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.PERK_VERSION_MISMATCH, ForcedRespecDueToPerksVersionMismatchNotification.PopulateFromTOCall);
		RegisterNotificationType (NotificationType.VIDEO_REWARD, VideoRewardNotification.PopulateFromTOCall);

		RegisterNotificationType (NotificationType.CONTEST_REWARD, ContestRewardItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.INDIVIDUAL_TOURNAMENT_REWARD, PersonalTournamentRewardItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.BONUS_CARD, BonusBundleRewardItem.CreateFromNotification);

		RegisterNotificationType (NotificationType.MEMBERSHIP_CHANGE, FeedMembershipChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.MEMBERSHIP_CHANGE_V2, FeedMembershipChangeV2.CreateFromNotification);

		RegisterNotificationType (NotificationType.CHAT_MESSAGE, FeedMessageItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.ROLE_CHANGED, ClanRoleChangedItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_LEVEL_UP, FeedClanLevelUpItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_WAR_DECLARED, FeedClanWarDeclaredItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_WAR_STARTED, FeedClanWarStartedItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_WAR_FINISHED, FeedClanWarFinishedItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.ALLIANCE_CONTEST_STARTED, FeedAllianceContestStartedItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_CONTEST_FINISHED, FeedClanContestFinished.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_CONTEST_RESULT, FeedClanContestResult.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_CHAT_MESSAGE, FeedChatMessageItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.ALLIANCE_CHAT_MESSAGE, FeedGlobalChatMessageItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_JOIN_REQUEST, FeedClanJoinRequestItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_JOIN_REQUEST_RESULT, ClanJoinRequestResultItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.SHARE_REPLAY, FeedShareReplayItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_TROPHY_CHANGE, FeedClanTrophyChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_CONTEST_CHANGE, FeedClanContestChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_WAR_FLAG_CHANGE, FeedClanWarFlagChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_XP_CHANGE, FeedClanXpChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_CASTLE_LEVEL_CHANGE, FeedClanCastleLevelChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_RECRUIT_CHANGE, FeedClanRecruitmentChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_DONATION_REQUEST, FeedTroopRequestItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_DONATION_UPDATED, FeedTroopDonationUpdateItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_SETTINGS_UPDATED, FeedClanSettingsUpdated.CreateFromNotification);
		RegisterNotificationType (NotificationType.PERSONAL_TOURNAMENT_ENDED, FeedPersonalTournamentEnded.CreateFromNotification);
		RegisterNotificationType (NotificationType.PERSONAL_TOURNAMENT_ENDED_V2, FeedPersonalTournamentEndedV2.CreateFromNotification);
		RegisterNotificationType (NotificationType.PLAYER_ONLINE_STATUS, FeedPlayerOnlineStatus.CreateFromNotification);
		RegisterNotificationType (NotificationType.TERRITORY_NODE_CHANGE, FeedTerritoryNodeChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.ATTACKER_WAR_CHEST_CHANGE, FeedWarChestChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.TERRITORY_WEAPONS_CHANGE, FeedTerritoryWeaponChange.CreateFromNotification);
		RegisterNotificationType (NotificationType.TERRITORY_WAR_STARTED, FeedTerritoryWarStartedItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.TERRITORY_WAR_FINISHED, FeedTerritoryWarFinishedItem.CreateFromNotification);
		RegisterNotificationType (NotificationType.LEAGUE_STARTED, FeedLeagueStarted.CreateFromNotification);
		RegisterNotificationType (NotificationType.LEAGUE_ENDED, FeedLeagueEnded.CreateFromNotification);
		RegisterNotificationType (NotificationType.CLAN_TOURNAMENT_ENDED, FeedClanTournamentEnded.CreateFromNotification);

		// Alliance chat is the only type added here, so it is the one kept by ClearFeeds and let
		// through in non-login history loads.
		historicIgnoreList.Add (NotificationType.ALLIANCE_CHAT_MESSAGE);
	}

	private void RegisterNotificationType(NotificationType type, PopulateFromTOType populate)
	{
		notificationTypesMap[type] = populate;
	}

	private BaseFeedItem CreateItemFromNotification(NotificationTO notification)
	{
		if (notificationTypesMap.ContainsKey(notification.notificationType)) {
			// A factory may return null; such a result skips PopulateBaseNotification and AddFeeds
			// drops it.
			BaseFeedItem feedItem = notificationTypesMap[notification.notificationType].Invoke(notification);
			if (feedItem != null) {
				feedItem.PopulateBaseNotification(notification);
			}
			return feedItem;
		} else {
			// Types with no registered factory end here and produce no feed item.
			Logger.WarnCh("Notifications", "Failed to create notification for type " + notification.notificationType);
		}
		return null;
	}

	public void AddHistoryFeed(NotificationsTO feedsTo, bool isLoginPhase = false) {
		AddFeeds(feedsTo, true, isLoginPhase);
	}

	public void AddLiveFeed(NotificationsTO feedsTo, bool isLoginPhase = false) {
		AddFeeds(feedsTo, false, isLoginPhase);
	}

	private void AddFeeds(NotificationsTO notifications, bool isHistoric, bool isLoginPhase) {
		List<BaseFeedItem> newlyCreatedFeeds = new List<BaseFeedItem>();
		foreach (NotificationTO n in notifications.notifications) {
			// Outside the login phase a history batch only adds listed types: a historic
			// CLAN_CHAT_MESSAGE is skipped, while a historic ALLIANCE_CHAT_MESSAGE is built.
			// During the login phase every type is built.
			if (isHistoric && !isLoginPhase && !historicIgnoreList.Contains(n.notificationType)) {
				continue;
			}
			BaseFeedItem feed = CreateItemFromNotification(n);
			if (feed != null) {
				// Set before Add so the item's Process can read it, as FeedGlobalChatMessageItem
				// does.
				feed.IsLoginPhase = isLoginPhase;
				newlyCreatedFeeds.Add(feed);
			}
		}

		// Sort then add feeds (so that feeds are stored in order)
		newlyCreatedFeeds.Sort(delegate (BaseFeedItem i1, BaseFeedItem i2) {
			// Culture-sensitive comparison of sortableString, so the batch is added, and appended
			// to FeedItems, in this order regardless of its order in the notification list.
			return String.Compare(i1.sortableString, i2.sortableString);
		});
		newlyCreatedFeeds.ForEach(delegate(BaseFeedItem feed) {
			Add(feed, isHistoric);
		});
	}

	private void ClearFeeds() {
		// Keep the chat history
		List<BaseFeedItem> keepItems = new List<BaseFeedItem>();
		foreach (BaseFeedItem i in FeedItems) {
			// Matches on each stored item's own notificationType, not on the source notification.
			if (historicIgnoreList.Contains(i.notificationType)) {
				keepItems.Add(i);
			}
		}

		// Refilled in place because FeedItems is readonly and cannot be replaced with a new list.
		FeedItems.Clear();
		FeedItems.AddRange(keepItems);
	}

	public void Add(BaseFeedItem feedItem, bool isHistoric)
	{

		if (!isHistoric) {
			Logger.Debug("Notifications", "FeedCollection.Add sequencedTimestamp=" + feedItem.sequencedTimestamp + " type=" + feedItem.notificationType);
		}

		// InitBase runs before the duplicate checks and Process, including for items that are then
		// dropped.
		feedItem.InitBase(GameManager.instance.profile, this);

		// isDuplicate is used as a predicate and tested against every stored item.
		bool duplicate = FeedItems.Exists(feedItem.isDuplicate);

		if (!duplicate) {
			UserProfile profile = GameManager.instance.profile;
			// Second duplicate test: an item whose sequencedTimestamp is already a key of the
			// profile's unclaimed rewards is dropped; a null or empty timestamp skips this test.
			if ((profile != null) && (profile.unclaimedRewards != null) && !string.IsNullOrEmpty(feedItem.sequencedTimestamp)) {
				duplicate = profile.unclaimedRewards.ContainsKey(feedItem.sequencedTimestamp);
			}
		}

		if (!duplicate) {
			// Process both applies the item's effects and decides storage; false means its effects
			// ran but nothing is stored, queued or announced.
			bool keep = feedItem.Process(isHistoric);
			if (keep) {
				FeedItems.Add(feedItem);

				if (OnNewFeedItem != null) {
					OnNewFeedItem(feedItem);
				}

				// Asked only after Process, so an item such as FeedMembershipChange can decide
				// from state set there.
				if (feedItem.ShouldQueueForCanvasDialog(isHistoric)) {
					queuedCanvasDialogFeeds.Add(feedItem);
				}
				int maxCanvase = GameManager.instance.gameConfig.globalSettings.maxNotifications;
				// At most one entry, the oldest, is dropped per call: with maxNotifications 3 and
				// three queued, a fourth makes the count 4 and index 0 is removed. Zero or less
				// means no cap.
				if (maxCanvase > 0 && queuedCanvasDialogFeeds.Count > maxCanvase) {
					queuedCanvasDialogFeeds.RemoveAt(0);
				}
				if (OnChanged != null) {
					OnChanged(feedItem);
				}
			}
		}
	}

	/// <summary>
	/// Call this method to show one of the queued Canvas dialogs such as ClanJoinRequestOutcome.
	/// Do not call this within whatever is triggering the dialog or it could get put back in the queue by FeedCollection.add().
	/// Caller must ensure that the user is not interacting with any other canvas dialogs.
	/// </summary>
	public void PopQueuedCanvasDialog()
	{
		// An empty queue does nothing; otherwise the oldest entry at index 0 is taken first.
		if (queuedCanvasDialogFeeds.Count > 0)
		{
			BaseFeedItem item = queuedCanvasDialogFeeds[0];
			queuedCanvasDialogFeeds.RemoveAt(0);
			item.ShowCanvasDialog();
		}
	}

	public void Remove(BaseFeedItem item)
	{
		FeedItems.Remove(item);
		// FireOnRemoved runs whether or not the item was in FeedItems, since the result of Remove
		// is not checked.
		item.FireOnRemoved();
	}
}
