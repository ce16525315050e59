/*
 * Keeps one shared cache of Clan objects and sends the server commands for clan leaderboards and
 * for creating, joining, leaving and managing members of clans. Each request builds a command,
 * attaches success and error handlers, and calls execute. The success handler later reads its part
 * of the BaseResp and passes it to a caller delegate kept in a field. Server clan data enters the
 * cache through FindOrCreateClan, so one clan id maps to one Clan object that later responses
 * refresh in place. Recommended clans are kept separately for five minutes of server time.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanHandler
{
	public delegate void getClanLeaderboardDelegate(List<ClanLeaderboardTO> clans);

	public delegate void getClansDelegate(List<Clan> clans);

	public delegate void createClanDelegate(Clan createdClan);

	public delegate void joinClanDelegate();

	/// <summary>
	/// Cache of every Clan built by CreateClan or DebugGenerateClans, searched linearly by clanId;
	/// entries leave it only through Clean or DebugGenerateClans.
	/// </summary>
	private List<Clan> clans = new List<Clan>();

	/// <summary>
	/// Created on the first GetInstance call and reused afterwards.
	/// </summary>
	private static ClanHandler instance;

	private ClanHandler.getClansDelegate getClansResponse;

	/// <summary>
	/// Shared by GetTopClans and GetTopConquestClans, so a second request started before the first
	/// answers replaces the earlier callback; success handlers clear it after one call.
	/// </summary>
	private ClanHandler.getClanLeaderboardDelegate getClanLeaderboardResponse;

	/// <summary>
	/// Set by JoinClan and cleared by onJoinClan after it is called once.
	/// </summary>
	private ClanHandler.joinClanDelegate joinClanResponse;

	/// <summary>
	/// Kept apart from getClanLeaderboardResponse so contest requests do not replace a pending clan
	/// or conquest leaderboard callback.
	/// </summary>
	private ClanHandler.getClanLeaderboardDelegate getContestLeaderboardResponse;

	private List<Clan> recommendedClans;

	/// <summary>
	/// MinValue makes the first expiry check fail, so the first GetRecommendedClans call always
	/// goes to the server.
	/// </summary>
	private DateTime recommendedClansExpireTime = DateTime.MinValue;

	public static ClanHandler GetInstance()
	{
		if (instance == null)
		{
			instance = new ClanHandler();
		}
		return instance;
	}

	/// <summary>
	/// Replaces the whole cache with 20 clans of 10 members each; member stats grow with both loop
	/// indices, e.g. clan i=2, member j=3 gets 600, 6 and 6 for the three index-based values.
	/// </summary>
	public void DebugGenerateClans()
	{
		Logger.Debug("Generating fake clans");
		clans.Clear();
		for (int i = 0; i < 20; i++)
		{
			List<ClanMember> list = new List<ClanMember>();
			for (int j = 0; j < 10; j++)
			{
				ClanMember item = new ClanMember("Member " + j, "MemberId" + j, j * 10, ClanRoleTO.MEMBER, 10, 100 * j * i, j * i, j * i, 0L);
				list.Add(item);
			}
			ClanTO clanTO = new ClanTO();
			clanTO.name = "The heros of alabama " + i;
			clanTO.trophies = 100;
			// The id equals the name, so FindClan finds these clans by their display name.
			clanTO.id = clanTO.name;
			ClanSettingsTO clanSettingsTO = new ClanSettingsTO();
			clanSettingsTO.clanType = ClanTypeTO.TYPE_INVITE;
			clanSettingsTO.flagSetting = new ClanFlagSettingTO();
			clanSettingsTO.flagSetting.flag = "FlagBasic01";
			clanSettingsTO.flagSetting.flagColor = "red";
			clanSettingsTO.flagSetting.flagIcon = "EmblemSword";
			clanSettingsTO.flagSetting.flagIconColor = "blue";
			clanTO.clanSettings = clanSettingsTO;
			clanSettingsTO.flagSetting = new ClanFlagSettingTO();
			Clan clan = new Clan();
			List<ClanMemberTO> statsMembersTO = new List<ClanMemberTO>();
			clan.InitFromTO(clanTO, statsMembersTO, null, null, true);
			clans.Add(clan);
		}
	}

	/// <summary>
	/// Leaves recommendedClansExpireTime as it is; because recommendedClans becomes null, the next
	/// GetRecommendedClans still fetches again.
	/// </summary>
	public void Clean()
	{
		clans.Clear();
		recommendedClans = null;
	}

	public void GetTopClans(int startIndex, int count, ClanHandler.getClanLeaderboardDelegate successDelegate, bool refresh)
	{
		getClanLeaderboardResponse = successDelegate;
		GetClanLeaderboardCommand getClanLeaderboardCommand = new GetClanLeaderboardCommand(startIndex, count);
		getClanLeaderboardCommand.onSuccess = onGetTopClans;
		getClanLeaderboardCommand.onError = onGetClansFail;
		getClanLeaderboardCommand.execute();
	}

	public void GetTopConquestClans(int startIndex, int count, ClanHandler.getClanLeaderboardDelegate successDelegate, bool refresh)
	{
		getClanLeaderboardResponse = successDelegate;
		GetConquestLeaderboardCommand getConquestLeaderboardCommand = new GetConquestLeaderboardCommand(startIndex, count);
		getConquestLeaderboardCommand.onSuccess = onGetTopConquestClans;
		getConquestLeaderboardCommand.onError = onGetClansFail;
		getConquestLeaderboardCommand.execute();
	}

	/// <summary>
	/// Unwraps the territory war leaderboard and gives its topClans to the pending callback, if
	/// there is one.
	/// </summary>
	private void onGetTopConquestClans(BaseResp response)
	{
		RespGetTerritoryWarLeaderboard respGetTerritoryWarLeaderboard = response.respGetTerritoryWarLeaderboard;
		List<ClanLeaderboardTO> obj = respGetTerritoryWarLeaderboard.topClans;
		if (getClanLeaderboardResponse != null)
		{
			getClanLeaderboardResponse(obj);
			getClanLeaderboardResponse = null;
		}
	}

	private void onGetTopClans(BaseResp response)
	{
		RespGetClanLeaderboard respGetClanLeaderboard = response.respGetClanLeaderboard;
		List<ClanLeaderboardTO> obj = respGetClanLeaderboard.topClans;
		if (getClanLeaderboardResponse != null)
		{
			getClanLeaderboardResponse(obj);
			getClanLeaderboardResponse = null;
		}
	}

	/// <summary>
	/// Used by both leaderboard requests; it only logs, so the stored callback is neither called
	/// nor cleared on failure.
	/// </summary>
	private void onGetClansFail(BaseResp response)
	{
		Logger.Error(response.status, "Get All Clans Fail: " + response.errorMessage);
	}

	public void GetTopContestClans(string contestId, int startIndex, int count, ClanHandler.getClanLeaderboardDelegate successDelegate, bool refresh)
	{
		getContestLeaderboardResponse = successDelegate;
		GetAllianceContestLeaderboardCommand getAllianceContestLeaderboardCommand = new GetAllianceContestLeaderboardCommand(contestId, startIndex, count);
		getAllianceContestLeaderboardCommand.onSuccess = onGetTopContestClans;
		getAllianceContestLeaderboardCommand.onError = onGetContestClansFail;
		getAllianceContestLeaderboardCommand.execute();
	}

	/// <summary>
	/// A null topClans reaches the callback as null, so contest callbacks must handle a null list.
	/// </summary>
	private void onGetTopContestClans(BaseResp response)
	{
		RespGetContestLeaderboard respGetContestLeaderboard = response.respGetContestLeaderboard;
		List<ClanLeaderboardTO> obj = null;
		if (respGetContestLeaderboard.topClans != null)
		{
			obj = respGetContestLeaderboard.topClans;
		}
		if (getContestLeaderboardResponse != null)
		{
			getContestLeaderboardResponse(obj);
			getContestLeaderboardResponse = null;
		}
	}

	private void onGetContestClansFail(BaseResp response)
	{
		Logger.Error(response.status, "Get Contest Clans Fail: " + response.errorMessage);
	}

	/// <summary>
	/// One request both creates the clan and joins it; the success response can still report a
	/// taken or inappropriate name, and only the third branch changes local state.
	/// </summary>
	public void AddClan(string clanName, AllianceSettings settings = null, ClanHandler.createClanDelegate successDelegate = null)
	{
		CreateAndJoinClan createAndJoinClan = new CreateAndJoinClan(clanName, settings);
		createAndJoinClan.onSuccess = delegate(BaseResp response)
		{
			// The clan feed is cleared before the outcome is checked, so it is emptied even when
			// creation is refused.
			GameManager.instance.FeedCollection.ClearClan();
			RespCreateClan respCreateClan = response.respCreateClan;
			if (respCreateClan.hasExisting)
			{
				AlertToast.AddToRootUI(Lang.GetString("Clan_create_already_exists"));
			}
			else if (respCreateClan.hasInappropriateName)
			{
				BasicDialog.Show(Lang.GetString("Text_ClanNameInappropriate"), Lang.GetString("ClanNameInappropriateOK"));
			}
			else
			{
				Clan clan = FindOrCreateClan(respCreateClan.clan.id, respCreateClan.clan.name);
				clan.InitFromTO(respCreateClan.clan, null, null, null);
				// Records the player as LEADER, with a join time 30 seconds before current server
				// time.
				GameManager.instance.profile.JoinClan(clan, ServerTime.GetInstance().GetCurrentTime().AddSeconds(-30.0), ClanRoleTO.LEADER);
				Dictionary<string, object> eventParams = new Dictionary<string, object>
				{
					{
						Analytics.PARAM_CLAN_JOINED_TYPE,
						string.Empty + ClanJoinType.Created
					}
				};
				Analytics.TrackEvent("Clan.Joined", eventParams);
				WelcomeToClanPanel.AddToRootUI();
				if (successDelegate != null)
				{
					successDelegate(clan);
				}
			}
		};
		createAndJoinClan.onError = onCreateClanFail;
		createAndJoinClan.execute();
	}

	private void onCreateClanFail(BaseResp response)
	{
		BasicDialog.Show(Lang.GetString("Clan_create_failed"));
		Logger.Error(response.status, "Create Clan Fail: " + response.errorMessage);
	}

	/// <summary>
	/// Passes the join requirement check to RequirementNotMetDialog.TryOperation together with the
	/// delegate that builds and shows the confirmation dialog.
	/// </summary>
	public void RequestJoinClanWithConfirmation(Clan clan, Action onOkClicked, ClanJoinType type)
	{
		RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanJoinAlliance(GameManager.instance.profile, clan), null, null, delegate
		{
			Clan clan2 = GameManager.instance.profile.GetClan();
			// When the player is already in a clan, the message names both the new and the current
			// clan; otherwise it names only the new one.
			string message = (clan2 != null) ? Lang.GetString("JoinAllianceLeaveConfirm", new Dictionary<string, string>
			{
				{
					"name",
					clan.clanName
				},
				{
					"oldname",
					clan2.GetName()
				}
			}) : Lang.GetString("JoinAllianceConfirm", new Dictionary<string, string>
			{
				{
					"name",
					clan.clanName
				}
			});
			BasicDialog.Show(message, Lang.GetString("JoinFriendClanOK"), Lang.GetString("JoinFriendClanCancel"), delegate(bool ok)
			{
				if (ok)
				{
					RequestJoinClan(clan.clanId, clan.clanName, type);
					// onOkClicked runs right after the join request is sent, not after the server
					// answers.
					if (onOkClicked != null)
					{
						onOkClicked();
					}
				}
			});
		}, null);
	}

	/// <summary>
	/// Sends the request with no success or error handler; the toast reports that a request was
	/// sent, not that the join worked.
	/// </summary>
	private void RequestJoinClan(string clanId, string clanName, ClanJoinType type)
	{
		GameManager.instance.profile.AttemptToJoinClan(type);
		new RequestJoinClanCommand(clanId).execute();
		AlertToast.AddToRootUI(Lang.GetString("ClanJoinRequestSent", new Dictionary<string, string>
		{
			{
				"clanName",
				clanName
			}
		}));
	}

	/// <summary>
	/// Acts only when clanId matches the player's current clan, and clears local state at once
	/// without waiting for the server.
	/// </summary>
	public void LeaveClan(string clanId)
	{
		Clan clan = GameManager.instance.profile.GetClan();
		if (clan != null && clan.GetId() == clanId)
		{
			GameManager.instance.FeedCollection.ClearClan();
			new LeaveClan(clanId).execute();
			GameManager.instance.profile.LeaveClan();
			ContestHelper.TriggerStatusUpdated();
		}
	}

	/// <summary>
	/// Fetches the full clan with GetClan; the rest of the join happens in onJoinClan.
	/// </summary>
	public void JoinClan(string membershipID, string clanId, string clanName, ClanHandler.joinClanDelegate successDelegate = null)
	{
		joinClanResponse = successDelegate;
		GetClan getClan = new GetClan(clanId);
		getClan.onSuccess = onJoinClan;
		getClan.onError = onJoinClanFail;
		getClan.execute();
	}

	private void onJoinClan(BaseResp response)
	{
		ClanTO clan = response.respGetClan.clan;
		Clan clan2 = FindOrCreateClan(clan.id, clan.name);
		// Refreshes the cached clan with its members, territory war and clan war data.
		clan2.InitFromTO(clan, clan.members, response.respGetClan.territoryWar, response.respGetClan.clanwar);
		// The player's role is looked up in the returned member list by their clide.
		GameManager.instance.profile.JoinClan(clan2, ServerTime.GetInstance().GetCurrentTime(), getMembersRole(GameManager.instance.clide, clan.members));
		Dictionary<string, object> eventParams = new Dictionary<string, object>
		{
			{
				Analytics.PARAM_CLAN_JOINED_TYPE,
				string.Empty + GameManager.instance.profile.GetLastClanJoinType()
			}
		};
		Analytics.TrackEvent("Clan.Joined", eventParams);
		WelcomeToClanPanel.AddToRootUI();
		GameManager.instance.FeedCollection.ClearClan();
		// The feed is cleared first so the fresh GetFeedsCommand result is not mixed with old
		// entries.
		new GetFeedsCommand().execute();
		if (joinClanResponse != null)
		{
			joinClanResponse();
			joinClanResponse = null;
		}
	}

	/// <summary>
	/// Returns the role of the first member whose clide matches; when the list is null or has no
	/// match, it falls back to MEMBER.
	/// </summary>
	private ClanRoleTO getMembersRole(string clide, List<ClanMemberTO> members)
	{
		ClanMemberTO clanMemberTO = null;
		if (members != null)
		{
			foreach (ClanMemberTO member in members)
			{
				if (member.clide == clide)
				{
					clanMemberTO = member;
					break;
				}
			}
		}
		if (clanMemberTO == null)
		{
			return ClanRoleTO.MEMBER;
		}
		return clanMemberTO.role;
	}

	private void JoinedClan()
	{
	}

	/// <summary>
	/// Logs with the fixed CLAN_ERROR code instead of response.status, and leaves joinClanResponse
	/// set.
	/// </summary>
	private void onJoinClanFail(BaseResp response)
	{
		Logger.Error(ErrorCode.CLAN_ERROR, "Join Clan Fail: " + response.errorMessage);
	}

	/// <summary>
	/// The local member list is updated and done is called right away, without waiting for the
	/// server.
	/// </summary>
	public void KickMember(Clan clan, ClanMember member, Action done = null)
	{
		new KickFromClanCommand(member.clide).execute();
		member.BeingKicked();
		clan.RemoveMember(member);
		if (done != null)
		{
			done();
		}
	}

	/// <summary>
	/// PRIV goes to LEADER; any other role goes to PRIV.
	/// </summary>
	public void PromoteMember(Clan clan, ClanMember member)
	{
		ClanRoleTO targetRole = ClanRoleTO.PRIV;
		if (member.ClanRole == ClanRoleTO.PRIV)
		{
			targetRole = ClanRoleTO.LEADER;
		}
		ChangeMemberRole(clan, member, targetRole);
	}

	/// <summary>
	/// LEADER goes to PRIV; any other role goes to MEMBER.
	/// </summary>
	public void DemoteMember(Clan clan, ClanMember member)
	{
		ClanRoleTO targetRole = ClanRoleTO.MEMBER;
		if (member.ClanRole == ClanRoleTO.LEADER)
		{
			targetRole = ClanRoleTO.PRIV;
		}
		ChangeMemberRole(clan, member, targetRole);
	}

	/// <summary>
	/// When a member is made leader, the current leader is first set to PRIV locally so the clan
	/// keeps one leader; if that leader is the local player, the profile role follows.
	/// </summary>
	private void ChangeMemberRole(Clan clan, ClanMember member, ClanRoleTO targetRole)
	{
		new ChangeClanRoleCommand(member.clide, targetRole).execute();
		if (targetRole == ClanRoleTO.LEADER)
		{
			ClanMember clanMember = clan.FindLeader();
			if (clanMember != null)
			{
				clanMember.ClanRole = ClanRoleTO.PRIV;
				if (clanMember.clide == GameManager.instance.profile.clide)
				{
					GameManager.instance.profile.SetClanRole(clanMember.ClanRole);
				}
			}
			clan.ChangeMemberRole(member, targetRole);
		}
		else
		{
			clan.ChangeMemberRole(member, targetRole);
		}
	}

	/// <summary>
	/// Linear search that returns the first match, or null when no cached clan has this id.
	/// </summary>
	public Clan FindClan(string clanId)
	{
		return clans.Find((Clan clan) => clan.clanId == clanId);
	}

	/// <summary>
	/// Adds without checking for duplicates; callers look the id up first.
	/// </summary>
	private Clan CreateClan(string clanId, string clanname)
	{
		Clan clan = new Clan();
		clan.clanId = clanId;
		clan.clanName = clanname;
		clans.Add(clan);
		return clan;
	}

	public Clan FindOrCreateClan(string clanId, string clanname)
	{
		Clan clan = FindClan(clanId);
		if (clan == null)
		{
			clan = CreateClan(clanId, clanname);
		}
		return clan;
	}

	/// <summary>
	/// Re-initializes the clan from the TO even when it was already cached.
	/// </summary>
	public Clan FindOrCreateClan(ClanTO to)
	{
		Clan clan = FindOrCreateClan(to.id, to.name);
		clan.InitFromTO(to, to.members);
		return clan;
	}

	/// <summary>
	/// Builds a Clan that is never added to the cache, so FindClan will not return it.
	/// </summary>
	public Clan GetDettachedClan(ClanTO clanTo)
	{
		Clan clan = new Clan();
		clan.InitFromTO(clanTo, clanTo.members, null, null);
		return clan;
	}

	/// <summary>
	/// Unlike FindOrCreateClan(ClanTO), a clan already in the cache is returned unchanged; only a
	/// new entry is initialized from clanTo.
	/// </summary>
	public Clan GetClanForProfile(ClanTO clanTo)
	{
		Clan clan = FindClan(clanTo.id);
		if (clan == null)
		{
			clan = CreateClan(clanTo.id, clanTo.name);
			clan.InitFromTO(clanTo, clanTo.members);
		}
		return clan;
	}

	/// <summary>
	/// Makes sure each war rival has a cache entry; its flag is updated only when the rival carries
	/// flag settings.
	/// </summary>
	public void EnsureClansPopulatedForWar(ClanWarTO warto)
	{
		foreach (ClanWarRivalTO rival in warto.rivals)
		{
			Clan clan = FindOrCreateClan(rival.clanId, rival.clanName);
			if (rival.clanFlagSetting != null)
			{
				clan.ApplyNewClanFlagSettings(rival.clanFlagSetting);
			}
		}
	}

	/// <summary>
	/// Returns the cached list while it exists and has not expired; when the feature is off or the
	/// request fails, onSuccess is never called.
	/// </summary>
	public void GetRecommendedClans(RecommendedClansLoadedCallback onSuccess)
	{
		if (recommendedClans != null && recommendedClansExpireTime > ServerTime.GetInstance().GetCurrentTime())
		{
			if (onSuccess != null)
			{
				onSuccess(recommendedClans);
			}
			return;
		}
		if (!FeatureEnabledRequirment.IsAvailable(Features.CLAN_RECOMMENDATION))
		{
			Logger.InfoCh("comms", "Clan recommendation feature disabled. Will silently not load.");
			return;
		}
		RecommandClanCommand recommandClanCommand = new RecommandClanCommand();
		recommandClanCommand.onSuccess = delegate(BaseResp response)
		{
			recommendedClans = new List<Clan>();
			// Promoted clans come first, then regular ones; each goes through FindOrCreateClan, so
			// shared cache entries are refreshed too.
			List<ClanTO> list = new List<ClanTO>(response.respRecommendClan.promotedClans);
			list.AddRange(response.respRecommendClan.clans);
			foreach (ClanTO item in list)
			{
				Clan clan = FindOrCreateClan(item);
				recommendedClans.Add(clan);
			}
			// The five-minute lifetime is counted from when the response arrives, in server time.
			recommendedClansExpireTime = ServerTime.GetInstance().GetCurrentTime().AddMinutes(5.0);
			if (onSuccess != null)
			{
				onSuccess(recommendedClans);
			}
		};
		recommandClanCommand.onError = delegate(BaseResp response)
		{
			Logger.WarnCh("comms", "Error getting recommended clans. " + response.errorCode + " " + response.errorMessage);
		};
		recommandClanCommand.execute();
	}
}
