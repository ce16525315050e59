// Stands in for the game's server: the account and service answers (profile settings, language, village name,
// the notifications it holds for a player, the news feed, reports to customer service, the active-time heartbeat)
// and the gates its settings switch on before any answer (maintenance, forced/optional upgrade, ban, a changed
// game config). The settings, the news feed, the locales and the notifications held for each new player are in
// serverData.json ("settings", "newsFeed", "locales", "startNotifications"); the settings and the game config are
// read again when their files change while the server runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Server
{
	/// <summary>The server's settings (serverData.json "settings"); tests may set them on GameServer.Settings.</summary>
	public class ServerSettings
	{
		/// <summary>Every request is answered with the gateway's MAINTENANCE status (and this message, if any).</summary>
		public bool maintenance;
		public string maintenanceMessage;
		/// <summary>The newest app version; a client of another version is told so in each reply header
		/// (an optional upgrade, or a forced one when forcedUpgrade is set).</summary>
		public string latestVersion;
		public bool forcedUpgrade;
		/// <summary>Where the upgrade dialog's button sends the player (VersionInfoTO.androidUpgradeUrl).</summary>
		public string upgradeUrl;
		/// <summary>Players (clides) whose requests the gateway denies, and the message they are shown.</summary>
		public List<string> banned = new List<string>();
		public string bannedMessage;
		/// <summary>Players (clides) given the admin permission (the game's debug user).</summary>
		public List<string> admins = new List<string>();
		/// <summary>The honour a battle against a player puts at stake: won at three stars (a third of it a star), lost at none.</summary>
		public int honourGain;
		public int honourLoss;
	}

	public partial class Answers
	{
		/// <summary>The admin bit of ProfileTO.permissions (UserProfile.IsAdmin).</summary>
		private const int AdminPermission = 2;

		private static readonly JsonSerializer dataJson = JsonSerializer.Create(new JsonSerializerSettings { Converters = { new StringEnumConverter() } });
		private readonly Dictionary<string, List<NotificationTO>> held = new Dictionary<string, List<NotificationTO>>();
		private readonly HashSet<string> deliveredHeld = new HashSet<string>();
		private readonly List<ReportToCSAgentAuditChange> reports = new List<ReportToCSAgentAuditChange>();
		private DateTime dataTime;
		private DateTime configTime;
		private NewsFeedTO newsFeed;
		private List<LocaleTO> locales;
		private List<NotificationTO> startNotifications;

		public ServerSettings Settings { get; set; }

		partial void Account()
		{
			ReadData();
			configTime = File.GetLastWriteTimeUtc(DataPath("config/gameConfig.source.json"));
		}

		private static string DataPath(string name)
		{
			return Path.Combine(AppContext.BaseDirectory, name);
		}

		private void ReadData()
		{
			dataTime = File.GetLastWriteTimeUtc(DataPath("serverData.json"));
			JObject data = JObject.Parse(File.ReadAllText(DataPath("serverData.json")));
			Settings = (data["settings"] ?? new JObject()).ToObject<ServerSettings>(dataJson);
			newsFeed = (data["newsFeed"] ?? new JObject()).ToObject<NewsFeedTO>(dataJson);
			locales = (data["locales"] ?? new JArray()).ToObject<List<LocaleTO>>(dataJson);
			startNotifications = (data["startNotifications"] ?? new JArray()).ToObject<List<NotificationTO>>(dataJson);
		}

		/// <summary>Re-reads serverData.json and the game config when their files changed.</summary>
		private void Refresh()
		{
			if (File.GetLastWriteTimeUtc(DataPath("serverData.json")) != dataTime)
			{
				ReadData();
				Console.WriteLine("settings read again: maintenance " + Settings.maintenance + ", latest version " + Settings.latestVersion + (Settings.forcedUpgrade ? " (forced)" : "") + ", banned " + string.Join(",", Settings.banned) + ", admins " + string.Join(",", Settings.admins));
			}
			DateTime time = File.GetLastWriteTimeUtc(DataPath("config/gameConfig.source.json"));
			if (time != configTime)
			{
				configTime = time;
				ChangeConfig(GameData.Config());
			}
		}

		/// <summary>Serves this game config from now on: clients holding another version are told to reload.</summary>
		public void ChangeConfig(GameConfigTo changed)
		{
			config = changed;
			rules = null;
			using (MemoryStream ms = new MemoryStream())
			{
				new PersistenceSerializer().Serialize(ms, changed);
				rawGameConfig = Convert.ToBase64String(Assets.Scripts.Utils.Compression.Compress(ms.ToArray()));
			}
			Console.WriteLine("game config now version " + changed.version);
		}

		/// <summary>The gates, before any answer: returns the reply to send instead of answering the request
		/// (the request then changes nothing), or null. Also marks admins and tells an older client the latest version.</summary>
		public BaseResp Gate(ClientServerMessageHeader header, BaseReq req, ServerClientMessageHeader reply)
		{
			Refresh();
			Player p = Authenticated(header.authentication ?? req.authenticationTicket) ?? Find(header.clide);
			if (p != null)
			{
				p.profile.permissions = Settings.admins.Contains(p.profile.clide) ? p.profile.permissions | AdminPermission : p.profile.permissions & ~AdminPermission;
			}
			if (!string.IsNullOrEmpty(Settings.latestVersion) && header.version != Settings.latestVersion)
			{
				reply.newversion = new VersionInfoTO { latestVersion = Settings.latestVersion, forcedUpgrade = Settings.forcedUpgrade, androidUpgradeUrl = Settings.upgradeUrl };
			}
			BaseResp refused = new BaseResp { id = req.id, type = req.type, status = ReqRepStatus.OK };
			string who = p == null ? "-" : p.profile.clide;
			if (Settings.maintenance)
			{
				reply.status = GatewayStatus.MAINTENANCE;
				AddMessage(reply, Settings.maintenanceMessage);
				Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " " + req.type + " from " + who + ": under maintenance");
				return refused;
			}
			if (p != null && Settings.banned.Contains(p.profile.clide))
			{
				reply.status = GatewayStatus.DENIED;
				AddMessage(reply, Settings.bannedMessage);
				Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " " + req.type + " from " + who + ": denied (banned)");
				return refused;
			}
			// Logins and the sync (which brings the config) are answered whatever config the client holds.
			bool bringsConfig = req.reqAllInOneLogin != null || req.reqLogin != null || req.reqGetIdentity != null || req.reqSyncProfile != null;
			if (!bringsConfig && !string.IsNullOrEmpty(req.contentVersion) && req.contentVersion != config.version)
			{
				refused.status = ReqRepStatus.CONTENT_VERSION_RELOAD;
				Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " " + req.type + " from " + who + ": config " + req.contentVersion + " is not " + config.version + ", reload");
				return refused;
			}
			return null;
		}

		private static void AddMessage(ServerClientMessageHeader reply, string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				reply.messages.Add(new SystemMessageTO { text = text });
			}
		}

		/// <summary>The notifications held for the player (at first those of serverData.json "startNotifications").</summary>
		private List<NotificationTO> Held(Player p)
		{
			List<NotificationTO> list;
			if (!held.TryGetValue(p.profile.clide, out list))
			{
				held[p.profile.clide] = list = new List<NotificationTO>();
				foreach (NotificationTO n in startNotifications)
				{
					Hold(p, (NotificationTO)new PersistenceSerializer().DeepClone(n));
				}
			}
			return list;
		}

		/// <summary>Holds a notification for the player until the client processes it; returns its timestamp.</summary>
		private string Hold(Player p, NotificationTO n)
		{
			long now = Now();
			n.timestamp = now;
			n.sequencedTimestamp = now.ToString("D15") + "-" + nextId++;
			Held(p).Add(n);
			Console.WriteLine("holding " + n.notificationType + " " + n.sequencedTimestamp + " for " + p.profile.clide);
			return n.sequencedTimestamp;
		}

		/// <summary>The sync's history with all notifications held for the player.</summary>
		private NotificationsTO WithHeld(Player p, NotificationsTO to)
		{
			to.notifications.AddRange(Held(p));
			deliveredHeld.UnionWith(Held(p).Select(n => n.sequencedTimestamp));
			return to;
		}

		/// <summary>Adds the held notifications the client has not had yet to an answer (live, as audit answers bring them).</summary>
		private void DeliverHeld(Player p, BaseResp resp)
		{
			foreach (NotificationTO n in Held(p).Where(n => deliveredHeld.Add(n.sequencedTimestamp)))
			{
				resp.notifications = resp.notifications ?? new NotificationsTO();
				resp.notifications.notifications.Add(n);
			}
		}

		/// <summary>A name the game's rules take: at least 2 characters (a Japanese one counting 3), at most the config's maximum.</summary>
		private bool NameAllowed(string name)
		{
			int max = config.globalSettings == null ? 0 : config.globalSettings.maxLengthOfVillageName;
			return !string.IsNullOrEmpty(name) && CharUtil.StringMeetsLength(name, 2, 3) && (max <= 0 || name.Length <= max);
		}

		/// <summary>The locale of a key the config lists: the config's default locale or one of serverData.json "locales", in the config's version.</summary>
		private LocaleTO Locale(string key)
		{
			if (!config.localeInfo.Exists(l => l.localeKey == key))
			{
				return null;
			}
			LocaleTO source = config.defaultLocale != null && config.defaultLocale.localeKey == key ? config.defaultLocale : locales.Find(l => l.localeKey == key);
			if (source == null)
			{
				return null;
			}
			LocaleTO locale = (LocaleTO)new PersistenceSerializer().DeepClone(source);
			locale.version = config.version;
			return locale;
		}

		/// <summary>The news feed: sent when newer than the client's version.</summary>
		private RespGetNewsFeed NewsFeed(int currentVersion)
		{
			RespGetNewsFeed resp = new RespGetNewsFeed { newNewsFeedExists = newsFeed.version > currentVersion };
			using (MemoryStream ms = new MemoryStream())
			{
				new PersistenceSerializer().Serialize(ms, newsFeed);
				resp.newsFeed = ms.ToArray();
			}
			return resp;
		}

		partial void ApplyAccount(Player p, BaseAuditChange change)
		{
			if (change.updateProfileSetting != null && change.updateProfileSetting.settings != null)
			{
				p.state.profileData = p.state.profileData ?? new ProfileDataTO();
				p.state.profileData.settings = change.updateProfileSetting.settings;
				ProfileSettingsTO s = change.updateProfileSetting.settings;
				Console.WriteLine("settings of " + p.profile.clide + ": music " + s.music + ", sfx " + s.sfx + ", energy saving " + s.energySaving + ", hide global chat rooster " + s.hideGlobalChatRooster);
			}
			if (change.updateActiveTime != null)
			{
				Console.WriteLine("active time of " + p.profile.clide + ": " + p.profile.lastActiveTime);
			}
			if (change.processQueuedNotification != null)
			{
				NotificationTO processed = Held(p).FirstOrDefault(n => n.sequencedTimestamp == change.processQueuedNotification.sequencedTimestamp);
				int removed = Held(p).RemoveAll(n => n.sequencedTimestamp == change.processQueuedNotification.sequencedTimestamp);
				Console.WriteLine("notification " + change.processQueuedNotification.sequencedTimestamp + " of " + p.profile.clide + (removed > 0 ? " processed" : " not held"));
				// What the game does on processing a contest reward (ContestRewardItem.processLocally): a contestUnlock adds its token.
				ContestRewardTemplate reward = processed == null || processed.contestThresholdReward == null ? null : config.contests.SelectMany(k => k.rewards).FirstOrDefault(r => r.id == processed.contestThresholdReward.rewardRefId);
				if (reward != null && ContestRewardHelper.IsContestUnlock(reward))
				{
					ProfileDataTO data = p.state.profileData = p.state.profileData ?? new ProfileDataTO();
					if (!data.rewardTokenIds.Contains(reward.rewardObject)) data.rewardTokenIds.Add(reward.rewardObject);
					Console.WriteLine("reward " + reward.id + " of " + p.profile.clide + ": reward token " + reward.rewardObject);
				}
				// An alliance contest's currency reward adds to what the player held.
				if (reward != null && processed.notificationType == NotificationType.AvEContestReward && ContestRewardHelper.GetRewardType(reward) == ContestRewardType.Currency)
				{
					StoreSpend(p.profile, change, new Cost(-reward.rewardQuantity, ResourceTypesUtil.ResourceFromString(reward.rewardObject)));
					Console.WriteLine("contest reward " + reward.id + " of " + p.profile.clide + " taken: " + reward.rewardQuantity + " " + reward.rewardObject);
				}
			}
			if (change.reportToCSAgent != null)
			{
				reports.Add(change.reportToCSAgent);
				Console.WriteLine("report from " + p.profile.clide + ": " + change.reportToCSAgent.reportType + " of " + (change.reportToCSAgent.offensiveClide ?? change.reportToCSAgent.offensiveClanId));
			}
		}
	}
}
