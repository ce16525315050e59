// Stands in for the game's server: answers each request the client's commands send, from what it holds
// in memory for its run (the players and clans made by earlier requests). It keeps no game rules beyond
// what answering takes. One table entry per request field of BaseReq; each answer logs its request type.
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;

namespace Server
{
	public partial class Answers
	{
		private class Player
		{
			public string ticket;
			public PlayerStateTO state;
			public readonly Dictionary<string, string> ids = new Dictionary<string, string>();

			public ProfileTO profile
			{
				get { return state.profile; }
			}
		}

		private class Call
		{
			public Player player;
			public BaseReq req;
			public BaseResp resp;
		}

		private class Entry
		{
			public string name;
			public Func<BaseReq, object> pick;
			public Action<Call, object> answer;
			public bool open;
		}

		private readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
		private readonly Dictionary<string, ClanTO> clans = new Dictionary<string, ClanTO>();
		private readonly Dictionary<string, BattleReplayTO> replays = new Dictionary<string, BattleReplayTO>();
		private readonly Dictionary<string, List<ChatTO>> clanChats = new Dictionary<string, List<ChatTO>>();
		private readonly List<GlobalChatTO> globalChat = new List<GlobalChatTO>();
		private readonly Dictionary<string, List<PlayerTournamentTO>> tournamentRooms = new Dictionary<string, List<PlayerTournamentTO>>();
		private readonly Dictionary<string, HashSet<string>> contestClans = new Dictionary<string, HashSet<string>>();
		private GameConfigTo config = GameData.Config();
		private string rawGameConfig;
		private long clockOffset;
		private int nextId = 1;
		private readonly List<Entry> table = new List<Entry>();

		public Answers()
		{
			rawGameConfig = Convert.ToBase64String(Assets.Scripts.Utils.Compression.Compress(GameData.ConfigBytes()));
			foreach (PlayerStateTO state in GameData.Players())
			{
				players[state.profile.clide] = new Player { ticket = Guid.NewGuid().ToString("N"), state = state };
			}

			On(r => r.reqAllInOneLogin, (c, q) =>
			{
				// The cinta the client keeps from an earlier login finds its player first; else the device id does.
				Player p = FindBy(Kind(LookupKeyType.DeviceCintaToken), q.cinta) ?? Identify("device", q.deviceId, q.name);
				if (!p.ids.ContainsKey(Kind(LookupKeyType.DeviceCintaToken)))
				{
					p.ids[Kind(LookupKeyType.DeviceCintaToken)] = Guid.NewGuid().ToString("N");
				}
				c.resp.respAllInOneLogin = new RespAllInOneLogin { clide = p.profile.clide, authenticationTicket = p.ticket, cinta = p.ids[Kind(LookupKeyType.DeviceCintaToken)] };
			}, true);
			On(r => r.reqLogin, (c, q) =>
			{
				Player p = FindBy(Kind(q.type), q.key);
				if (p == null && !q.createIfNotExist)
				{
					c.resp.status = ReqRepStatus.NOT_FOUND;
					return;
				}
				p = p ?? Identify(Kind(q.type), q.key, q.name);
				c.resp.respLogin = new RespLogin { clide = p.profile.clide, authenticationTicket = p.ticket };
			}, true);
			On(r => r.reqSyncProfile, (c, q) =>
			{
				if (!string.IsNullOrEmpty(q.localeKey))
				{
					c.player.profile.localeKey = q.localeKey;
				}
				c.player.profile.lastLoginTime = Now();
				c.resp.respSyncProfile = new RespSyncProfile
				{
					playerState = StateOf(c.player),
					serverTime = Now(),
					gameContent = new GameContentTO { rawGameConfig = rawGameConfig },
					historicNotifications = WithHeld(c.player, Historic(c.player))
				};
				c.resp.notifications = c.resp.notifications ?? new NotificationsTO();
			});
			On(r => r.reqGetProfile, (c, q) =>
			{
				Player p = Find(q.clide);
				c.resp.respGetProfile = new RespGetProfile { playerState = p == null ? null : StateOf(p) };
			});
			On(r => r.reqAuditChange, (c, q) =>
			{
				request = q.auditChanges;
				foreach (BaseAuditChange change in q.auditChanges)
				{
					// A refused change (it throws: an ERROR answer) leaves the resources as they were before it.
					List<ResourceTO> before = c.player.profile.resources.Select(r => new ResourceTO { resourceType = r.resourceType, amount = r.amount }).ToList();
					try
					{
						Apply(c.player, change);
					}
					catch
					{
						c.player.profile.resources.Clear();
						c.player.profile.resources.AddRange(before);
						throw;
					}
				}
				c.resp.respAuditChange = new RespAuditChange();
				c.resp.notifications = TakeStoreNotes(c.player);
				Deliver(c);
				DeliverHeld(c.player, c.resp);
			});
			On(r => r.reqSaveFullName, (c, q) =>
			{
				if (!NameAllowed(q.name))
				{
					c.resp.status = ReqRepStatus.ERROR;
					return;
				}
				c.player.profile.username = q.name;
				c.resp.respSaveFullName = new RespSaveFullName();
			});
			On(r => r.reqSetLocaleConfig, (c, q) =>
			{
				LocaleTO locale = Locale(q.localeKey);
				if (locale == null)
				{
					c.resp.status = ReqRepStatus.NOT_FOUND;
					return;
				}
				c.player.profile.localeKey = q.localeKey;
				c.resp.respSetLocaleConfig = new RespSetLocaleConfig { localeConfig = locale };
			});
			On(r => r.reqPlayersToAttack, (c, q) =>
			{
				c.resp.respPlayersToAttack = PlayersToAttack(c.player, q.territoryNodeId);
			});
			On(r => r.reqAttackPlayer, (c, q) =>
			{
				Player p = Find(q.clide);
				c.resp.respAttackPlayer = new RespAttackPlayer
				{
					canBeAttacked = p != null && p != c.player && p.profile.shieldExpiry <= Now(),
					sheildExpiry = p == null ? 0 : p.profile.shieldExpiry,
					playerRival = p == null ? null : Rival(c.player, p)
				};
				if (c.resp.respAttackPlayer.canBeAttacked) EndShield(c.player);
			});
			On(r => r.reqGetBattleReplay, (c, q) =>
			{
				BattleReplayTO replay;
				replays.TryGetValue(q.replayID ?? "", out replay);
				c.resp.respGetBattleReplay = new RespGetBattleReplay { replay = replay };
			});
			On(r => r.reqGetLeaderboard, (c, q) =>
			{
				RespGetLeaderboard resp = new RespGetLeaderboard();
				resp.topPlayers.AddRange(Page(players.Values.Select(p => p.profile).OrderByDescending(p => p.trophy), q.startIndex, q.numOfPlayers));
				c.resp.respGetLeaderboard = resp;
			});
			On(r => r.reqGetClanLeaderboard, (c, q) =>
			{
				RespGetClanLeaderboard resp = new RespGetClanLeaderboard();
				resp.topClans.AddRange(Page(RankedClans(clans.Values), q.startIndex, q.numOfClans));
				c.resp.respGetClanLeaderboard = resp;
			});
			On(r => r.reqGetTerritoryWarLeaderboard, (c, q) =>
			{
				RespGetTerritoryWarLeaderboard resp = new RespGetTerritoryWarLeaderboard();
				resp.topClans.AddRange(Page(ConquestStandings(), q.startIndex, q.numOfClans));
				c.resp.respGetTerritoryWarLeaderboard = resp;
			});
			On(r => r.reqGetContestLeaderboard, (c, q) =>
			{
				RespGetContestLeaderboard resp = new RespGetContestLeaderboard();
				resp.topClans.AddRange(Page(ContestStandings(q.contestId), q.startIndex, q.numOfClans));
				c.resp.respGetContestLeaderboard = resp;
			});
			On(r => r.reqGetClanTournamentLeaderboard, (c, q) =>
			{
				List<ClanLeaderboardTO> ranked = TournamentStandings().ToList();
				RespGetClanTournamentLeaderboard resp = new RespGetClanTournamentLeaderboard { clanTournamentId = q.clanTournamentId };
				resp.topClans.AddRange(Page(ranked, q.startIndex, q.numOfClans));
				FillClanPosition(c.player, ranked, (id, score, position) =>
				{
					resp.currentPlayerClanId = id;
					resp.currentPlayerClanScore = score;
					resp.currentPlayerClanPosition = position;
				});
				c.resp.respGetClanTournamentLeaderboard = resp;
			});
			On(r => r.reqGetClanTournamentLeaderBoardPosition, (c, q) =>
			{
				RespGetClanTournamentLeaderBoardPosition resp = new RespGetClanTournamentLeaderBoardPosition { clanTournamentId = q.clanTournamentId };
				FillClanPosition(c.player, TournamentStandings().ToList(), (id, score, position) =>
				{
					resp.currentPlayerClanId = id;
					resp.currentPlayerClanScore = score;
					resp.currentPlayerClanPosition = position;
				});
				c.resp.respGetClanTournamentLeaderBoardPosition = resp;
			});
			On(r => r.reqGetFriends, (c, q) =>
			{
				RespGetFriends resp = new RespGetFriends();
				foreach (Player p in q.clides.Select(Find).Where(p => p != null))
				{
					resp.friends.Add(new FriendProfileTO { clide = p.profile.clide, trophy = p.profile.trophy, level = p.profile.level, clanName = p.profile.clanName, lastActiveNodeId = p.profile.lastActiveNodeId });
				}
				c.resp.respGetFriends = resp;
			});
			On(r => r.reqGetClidesByFacebook, (c, q) =>
			{
				RespGetClidesByFacebook resp = new RespGetClidesByFacebook();
				foreach (string facebookId in q.facebookIds)
				{
					Player p = FindBy(Kind(LookupKeyType.Facebook), facebookId);
					if (p != null)
					{
						resp.clides.Add(new FacebookClideTO { facebookId = facebookId, clide = p.profile.clide });
					}
				}
				c.resp.respGetClidesByFacebook = resp;
			}, true);
			On(r => r.reqGetFriendClans, (c, q) =>
			{
				RespGetFriendClans resp = new RespGetFriendClans();
				foreach (IGrouping<string, Player> group in q.clides.Select(Find).Where(p => p != null && ClanOf(p) != null).GroupBy(p => p.profile.clanId))
				{
					FriendClanTO friendClan = new FriendClanTO { clan = clans[group.Key] };
					friendClan.friendClides.AddRange(group.Select(p => p.profile.clide));
					resp.clans.Add(friendClan);
				}
				c.resp.respGetFriendClans = resp;
			});
			On(r => r.reqEnrollContest, (c, q) =>
			{
				c.resp.respEnrollContest = new RespEnrollContest { status = EnrollContest(c.player, q.contestId) };
			});
			On(r => r.reqEnrollTournament, (c, q) =>
			{
				string roomId = q.contestId + "-room";
				if (!InEnrollPhase(config.contests.FirstOrDefault(k => k.id == q.contestId && k.contestType == ContestType.PERSONAL_TOURNAMENT)))
				{
					c.resp.respEnrollTournament = new RespEnrollTournament { status = 1 };
					return;
				}
				if (!tournamentRooms.ContainsKey(roomId))
				{
					tournamentRooms[roomId] = SeededRoom(q.contestId, roomId);
				}
				List<PlayerTournamentTO> room = tournamentRooms[roomId];
				if (!room.Any(t => t.clide == c.player.profile.clide))
				{
					ProfileTO profile = c.player.profile;
					room.Add(new PlayerTournamentTO { clide = profile.clide, username = profile.username, level = profile.level, clanId = profile.clanId, clanName = profile.clanName, contestId = q.contestId, tournamentRoomId = roomId });
				}
				c.player.state.playerTournamentTO = room.First(t => t.clide == c.player.profile.clide);
				c.resp.respEnrollTournament = new RespEnrollTournament { tournamentRoomId = roomId };
			});
			On(r => r.reqGetTournamentRoom, (c, q) =>
			{
				RespGetTournamentRoom resp = new RespGetTournamentRoom();
				List<PlayerTournamentTO> room;
				if (tournamentRooms.TryGetValue(q.roomId ?? "", out room))
				{
					resp.players.AddRange(room);
				}
				c.resp.respGetTournamentRoom = resp;
			});
			On(r => r.reqGetTournamentLeaderboard, (c, q) =>
			{
				RespGetTournamentLeaderboard resp = new RespGetTournamentLeaderboard();
				resp.players.AddRange(Page(tournamentRooms.Values.SelectMany(room => room).Where(t => t.contestId == q.contestId).OrderByDescending(t => t.score), q.startIndex, q.numOfPlayers));
				c.resp.respGetTournamentLeaderboard = resp;
			});
			On(r => r.reqGetLeagueRoom, (c, q) =>
			{
				ProfileTO me = c.player.profile;
				RespGetLeagueRoom resp = new RespGetLeagueRoom { leagueTemplateId = me.currentLeagueId, streakScore = me.currentLeagueStreakScore, maxStreakScore = me.maxLeagueStreakScore };
				foreach (ProfileTO p in players.Values.Select(p => p.profile).Where(p => p.enrolledInLeague && p.leagueRoomId == me.leagueRoomId))
				{
					resp.players.Add(new PlayerTournamentTO { clide = p.clide, username = p.username, level = p.level, clanId = p.clanId, clanName = p.clanName, score = p.totalLeaguePoints, tournamentRoomId = p.leagueRoomId });
				}
				c.resp.respGetLeagueRoom = resp;
			});
			On(r => r.reqClaimGacha, (c, q) =>
			{
				c.resp.respClaimGacha = ClaimGacha(c, q.gachaId);
			});
			On(r => r.reqClaimVideoAdReward, (c, q) =>
			{
				c.resp.respClaimVideoAdReward = new RespClaimVideoAdReward();
				c.resp.respClaimGacha = ClaimVideoGacha(c);
			});
			On(r => r.reqClearPersonalPerks, (c, q) =>
			{
				ProfileTO profile = c.player.profile;
				// The game's reset price (PersonalPerkUtils.GetCostToResetAllPerks) in premium; every spent point comes back.
				int cost = config.globalSettings.baseCostToRespecSkillPoints + profile.skillPointsSpent * config.globalSettings.costToRespecPerSkillPoint;
				ResourceTO premium = profile.resources.Find(r => r.resourceType == ResourceTypeTO.Premium);
				if (premium == null || premium.amount < cost)
				{
					c.resp.status = ReqRepStatus.FORBIDDEN;
					return;
				}
				premium.amount -= cost;
				profile.skillPointsAvailable += profile.skillPointsSpent;
				profile.skillPointsSpent = 0;
				c.player.state.personalPerks.Clear();
				Console.WriteLine("clearPersonalPerks for " + cost + " premium, skill points " + profile.skillPointsAvailable + " available");
				c.resp.respClearPersonalPerks = new RespClearPersonalPerks();
			});
			On(r => r.reqGetClan, (c, q) =>
			{
				ClanTO clan;
				clans.TryGetValue(q.clanId ?? "", out clan);
				c.resp.respGetClan = new RespGetClan { clan = clan, clanwar = WarOf(clan), territoryWar = TerritoryWarOf(clan) };
			});
			On(r => r.reqCreateClan, (c, q) =>
			{
				CreateClan(c, q);
			});
			On(r => r.reqLeaveClan, (c, q) =>
			{
				LeaveAndTell(c.player);
				c.resp.respLeaveClan = new RespLeaveClan();
			});
			On(r => r.reqSearchClan, (c, q) =>
			{
				RespSearchClan resp = new RespSearchClan();
				resp.clans.AddRange(clans.Values.Where(k => k.name != null && k.name.IndexOf(q.clanname ?? "", StringComparison.OrdinalIgnoreCase) >= 0));
				c.resp.respSearchClan = resp;
			});
			On(r => r.reqRecommendClan, (c, q) =>
			{
				RespRecommendClan resp = new RespRecommendClan();
				resp.clans.AddRange(Recommended(c.player));
				c.resp.respRecommendClan = resp;
			});
			On(r => r.reqDonateTroop, (c, q) =>
			{
				c.resp.respDonateTroop = new RespDonateTroop { acceptStatus = Donate(c.player, q.requesterClide, q.troopRefID, q.variationRefId) };
			});
			On(r => r.reqDonateWarChest, (c, q) =>
			{
				ClanTO clan = ClanOf(c.player);
				RespDonateWarChest resp = new RespDonateWarChest { result = clan == null ? WarChestDonationResult.donateNotInClan : WarChestDonationResult.donateSuccess };
				if (clan != null && q.resourceToDonate != null)
				{
					clan.warChest = clan.warChest ?? new WarChestTO();
					ResourceChestTO chest = clan.warChest.resources.FirstOrDefault(r => r.resourceType == q.resourceToDonate.resourceType);
					if (chest == null)
					{
						chest = new ResourceChestTO { resourceType = q.resourceToDonate.resourceType };
						clan.warChest.resources.Add(chest);
					}
					resp.resourceTaken = TakeForWarChest(c.player, chest, q.resourceToDonate);
					resp.latestWarChest = clan.warChest;
				}
				c.resp.respDonateWarChest = resp;
			});
			On(r => r.reqPlaceWarWeapon, (c, q) =>
			{
				c.resp.respPlaceWarWeapon = PlaceWarWeapon(c.player, q);
			});
			On(r => r.reqGetNodeProgress, (c, q) =>
			{
				RespGetNodeProgress resp = new RespGetNodeProgress();
				resp.nodeProgress.AddRange(c.player.state.nodeProgress);
				c.resp.respGetNodeProgress = resp;
			});
			On(r => r.reqGetNodeWorld, (c, q) =>
			{
				c.resp.respGetNodeWorld = new RespGetNodeWorld { village = GameData.Villages().FirstOrDefault(v => v.name == q.nodeName) };
			});
			On(r => r.reqValidateReceipt, (c, q) =>
			{
				// It can check no receipt, so every receipt is refused.
				c.resp.respValidateReceipt = new RespValidateReceipt { result = ValidationResultType.Rejected };
			});
			On(r => r.reqGetNewsFeed, (c, q) =>
			{
				c.resp.respGetNewsFeed = NewsFeed(q.currentVersion);
			});
			On(r => r.reqGetNotifications, (c, q) =>
			{
				// What the client was told live before this answer stays: its feed is cleared from now on only.
				c.resp.respGetNotifications = new RespGetNotifications { startTime = Now(), historicNotifications = Historic(c.player) };
			});
			On(r => r.reqAttachFacebook, (c, q) =>
			{
				c.player.ids[Kind(LookupKeyType.Facebook)] = q.facebookId;
				c.resp.respAttachFacebook = new RespAttachFacebook();
			});
			On(r => r.reqAttachGameCenter, (c, q) =>
			{
				c.player.ids[Kind(LookupKeyType.GameCenter)] = q.gcid;
				c.resp.respAttachGameCenter = new RespAttachGameCenter { attachedName = c.player.profile.username };
			});
			On(r => r.reqAttachGooglePlay, (c, q) =>
			{
				c.player.ids[Kind(LookupKeyType.GooglePlay)] = q.googlePlayUserId;
				c.resp.respAttachGooglePlay = new RespAttachGooglePlay { attachedName = c.player.profile.username };
			});
			On(r => r.reqAttachDeviceCintaToken, (c, q) =>
			{
				c.player.ids[Kind(LookupKeyType.DeviceCintaToken)] = q.deviceCintaToken;
				c.resp.respAttachDeviceCintaToken = new RespAttachDeviceCintaToken();
			});
			On(r => r.reqGetIdentity, (c, q) =>
			{
				Player p = FindBy(Kind(q.type), q.key);
				c.resp.respGetIdentity = new RespGetIdentity { uid = p == null ? null : new IdentityTO { clide = p.profile.clide } };
			}, true);
			On(r => r.reqDebugAddCloak, (c, q) =>
			{
				Player p = Find(q.clide);
				if (p != null)
				{
					p.profile.cloakExpiry = q.expiry;
					p.profile.cloakedBy = q.cloakByClide;
				}
			});
			On(r => r.reqDebugRemoveCloak, (c, q) =>
			{
				Player p = Find(q.clide);
				if (p != null)
				{
					p.profile.cloakExpiry = 0;
				}
			});
			On(r => r.reqDebugGameClock, (c, q) =>
			{
				clockOffset = q.offset != 0 ? q.offset : clockOffset + q.incrementalTime;
			});
			On(r => r.reqDebugDeletePlayer, (c, q) =>
			{
				Player p = Find(q.clide);
				if (p != null)
				{
					Leave(p);
					players.Remove(q.clide);
				}
			});
			On(r => r.reqDebugAddNotification, (c, q) =>
			{
				c.resp.respDebugAddNotification = new RespDebugAddNotification { timestamp = Hold(c.player, q.notification) };
				c.resp.notifications = new NotificationsTO();
				c.resp.notifications.notifications.Add(q.notification);
			});
			// Each area's answers stand in a file of its own (Answers.<Area>.cs).
			Home();
			Army();
			Battle();
			Social();
			Competition();
			Store();
			Progress();
			Account();
		}

		partial void Home();
		partial void Army();
		partial void Battle();
		partial void Social();
		partial void Competition();
		partial void Store();
		partial void Progress();
		partial void Account();
		partial void CheckHome(Player p, BaseAuditChange change);
		partial void ApplyHome(Player p, BaseAuditChange change);
		partial void ApplyArmy(Player p, BaseAuditChange change);
		partial void ApplyBattle(Player p, BaseAuditChange change);
		partial void ApplySocial(Player p, BaseAuditChange change);
		partial void ApplyCompetition(Player p, BaseAuditChange change);
		partial void ApplyStore(Player p, BaseAuditChange change);
		partial void ApplyProgress(Player p, BaseAuditChange change);
		partial void ApplyAccount(Player p, BaseAuditChange change);

		/// <summary>An open entry answers without a signed-in player (logins and look-ups); the others need the ticket.</summary>
		private void On<T>(Func<BaseReq, T> pick, Action<Call, T> answer, bool open = false) where T : class
		{
			table.Add(new Entry { name = typeof(T).Name, pick = pick, answer = (c, q) => answer(c, (T)q), open = open });
		}

		public BaseResp Answer(ClientServerMessageHeader header, BaseReq req)
		{
			BaseResp resp = new BaseResp { id = req.id, type = req.type, status = ReqRepStatus.OK };
			Call call = new Call { req = req, resp = resp, player = Authenticated(header.authentication ?? req.authenticationTicket) };
			foreach (Entry entry in table)
			{
				object q = entry.pick(req);
				if (q == null)
				{
					continue;
				}
				Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " " + header.service + " " + entry.name + " from " + (call.player == null ? "-" : call.player.profile.clide));
				if (call.player == null && !entry.open)
				{
					resp.status = ReqRepStatus.FORBIDDEN;
					return resp;
				}
				try
				{
					entry.answer(call, q);
				}
				catch (Exception e)
				{
					Console.WriteLine("error answering " + entry.name + ": " + e);
					resp.status = ReqRepStatus.ERROR;
				}
				return resp;
			}
			Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " unanswered request type " + req.type);
			resp.status = ReqRepStatus.ERROR;
			return resp;
		}

		/// <summary>Ids are kept by the lookup type's number, which its several names share.</summary>
		private static string Kind(LookupKeyType type)
		{
			return ((int)type).ToString();
		}

		private Player Authenticated(string ticket)
		{
			return string.IsNullOrEmpty(ticket) ? null : players.Values.FirstOrDefault(p => p.ticket == ticket);
		}

		internal string TicketOf(string clide)
		{
			Player p = Find(clide);
			return p == null ? null : p.ticket;
		}

		internal PlayerStateTO StateOf(string clide)
		{
			Player p = Find(clide);
			return p == null ? null : StateOf(p);
		}

		private Player Find(string clide)
		{
			Player p;
			players.TryGetValue(clide ?? "", out p);
			return p;
		}

		private Player FindBy(string kind, string key)
		{
			return string.IsNullOrEmpty(key) ? null : players.Values.FirstOrDefault(p => p.ids.ContainsKey(kind) && p.ids[kind] == key);
		}

		/// <summary>The player known by this id, or a new player with a new starting village.</summary>
		private Player Identify(string kind, string key, string name)
		{
			Player p = FindBy(kind, key);
			if (p != null)
			{
				return p;
			}
			p = new Player { ticket = Guid.NewGuid().ToString("N"), state = GameData.StartState() };
			p.ids[kind] = key;
			string clide = "player-" + nextId++;
			p.profile.clide = clide;
			p.profile.username = string.IsNullOrEmpty(name) ? clide : name;
			p.profile.createdTime = Now();
			// The starting mines make their stock from the player's creation on (their gather time, as a bought mine's).
			foreach (BuildingTO b in p.state.world.buildings)
			{
				BuildingTemplate t = Rules.getBuildingTemplate(b.refID, false);
				if (t != null && t.resourceProductionPerSec > 0)
				{
					b.resources.Add(new BuildingResourceTO { resource = new ResourceTO { resourceType = ResourceTypesUtil.ToTransferObject(ResourceTypesUtil.ResourceFromString(t.productionResource)) }, gatherTime = p.profile.createdTime });
				}
			}
			players[clide] = p;
			Onboard(p);
			Console.WriteLine("new player " + clide + " for " + kind + " " + key);
			return p;
		}

		private PlayerStateTO StateOf(Player p)
		{
			p.state.clan = ClanOf(p);
			return p.state;
		}

		private ClanTO ClanOf(Player p)
		{
			ClanTO clan;
			clans.TryGetValue(p.profile.clanId ?? "", out clan);
			return clan;
		}

		private void Join(Player p, ClanTO clan, ClanRoleTO role)
		{
			Leave(p);
			p.profile.clanId = clan.id;
			p.profile.clanName = clan.name;
			p.profile.clanRole = role;
			p.profile.clanJoinTime = Now();
			clan.members.Add(new ClanMemberTO { clide = p.profile.clide, name = p.profile.username, trophies = p.profile.trophy, level = p.profile.level, role = role });
			clan.trophies = clan.members.Sum(m => m.trophies);
		}

		private void Leave(Player p)
		{
			ClanTO clan = ClanOf(p);
			if (clan != null)
			{
				clan.members.RemoveAll(m => m.clide == p.profile.clide);
				clan.trophies = clan.members.Sum(m => m.trophies);
			}
			p.profile.clanId = null;
			p.profile.clanName = null;
			p.profile.clanRole = ClanRoleTO.None;
			p.state.clan = null;
		}

		private static IEnumerable<ClanLeaderboardTO> RankedClans(IEnumerable<ClanTO> list)
		{
			return list.OrderByDescending(k => k.trophies).Select(k => new ClanLeaderboardTO { id = k.id, name = k.name, xp = k.xp, level = k.level, score = k.trophies, memberCount = k.members.Count, clanSettings = k.clanSettings, warsFought = k.warsFought, warsWon = k.warsWon });
		}

		private void FillClanPosition(Player p, List<ClanLeaderboardTO> ranked, Action<string, int, int> fill)
		{
			int index = ranked.FindIndex(k => k.id == p.profile.clanId);
			if (index >= 0)
			{
				fill(ranked[index].id, ranked[index].score, index + 1);
			}
		}

		private static IEnumerable<T> Page<T>(IEnumerable<T> list, int startIndex, int count)
		{
			return list.Skip(Math.Max(startIndex, 0)).Take(count > 0 ? count : 50);
		}

		private long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + clockOffset;
		}

		/// <summary>Keeps what later answers need: resources, xp, troops, buildings, clan changes, chats, replays.</summary>
		private void Apply(Player p, BaseAuditChange change)
		{
			CheckHome(p, change);
			ProfileTO profile = p.profile;
			List<BuildingTO> buildings = p.state.world.buildings;
			profile.lastActiveTime = Now();
			if (change.resourcesAfter.Count > 0)
			{
				profile.resources.Clear();
				profile.resources.AddRange(change.resourcesAfter);
			}
			if (change.levelAfter > 0)
			{
				profile.level = change.levelAfter;
				profile.xp = change.xpAfter;
			}
			// A battle's change lists the troops left: none left is an empty list.
			if (change.troopsAfter.Count > 0 || change.saveBattle != null || change.completeNode != null)
			{
				p.state.troops.Clear();
				p.state.troops.AddRange(change.troopsAfter);
			}
			if (change.saveProgress != null && change.saveProgress.playerState != null)
			{
				p.state = change.saveProgress.playerState;
				p.state.profile.clide = profile.clide;
			}
			if (change.buyBuilding != null)
			{
				buildings.Add(change.buyBuilding.building);
				p.state.world.nextItemId = Math.Max(p.state.world.nextItemId, change.buyBuilding.building.id + 1);
			}
			if (change.moveBuilding != null)
			{
				BuildingTO b = buildings.Find(x => x.id == change.moveBuilding.buildingId);
				if (b != null)
				{
					b.x = change.moveBuilding.targetX;
					b.y = change.moveBuilding.targetY;
				}
			}
			if (change.upgradeBuilding != null)
			{
				BuildingTO b = buildings.Find(x => x.id == change.upgradeBuilding.buildingId);
				if (b != null)
				{
					b.upgradeId = change.upgradeBuilding.targetRefId;
					b.buildFinishTime = change.upgradeBuilding.finishTime;
					b.upgradeType = change.upgradeBuilding.upgradeType;
				}
			}
			if (change.finishUpgradeBuilding != null)
			{
				Replace(buildings, change.finishUpgradeBuilding.buildingAfter);
			}
			if (change.payToSkipBuilding != null)
			{
				Replace(buildings, change.payToSkipBuilding.buildingAfterPay);
			}
			if (change.sellBuilding != null)
			{
				buildings.RemoveAll(x => x.id == change.sellBuilding.buildingID);
			}
			if (change.destroyBuilding != null && change.destroyBuilding.buildingToDestroy != null)
			{
				buildings.RemoveAll(x => x.id == change.destroyBuilding.buildingToDestroy.id);
			}
			if (change.removeObstacle != null)
			{
				buildings.RemoveAll(x => x.id == change.removeObstacle.buildingId);
			}
			if (change.SaveOnboardingFlags != null)
			{
				profile.onboardingFlags.Clear();
				profile.onboardingFlags.AddRange(change.SaveOnboardingFlags.flags);
			}
			if (change.completeNode != null && change.completeNode.nodeProgress != null)
			{
				p.state.nodeProgress.RemoveAll(n => n.nodeId == change.completeNode.nodeProgress.nodeId);
				p.state.nodeProgress.Add(change.completeNode.nodeProgress);
			}
			// A completed node's reward token the client found missing at login (RefreshNodeRewardCommand).
			NodeTemplate rewarded = change.refreshNodeReward == null ? null : config.nodes.Find(n => n.id == change.refreshNodeReward.nodeId);
			if (rewarded != null && !string.IsNullOrEmpty(rewarded.rewardTokenId) && p.state.nodeProgress.Exists(n => n.nodeId == rewarded.id && n.completed))
			{
				ProfileDataTO data = p.state.profileData = p.state.profileData ?? new ProfileDataTO();
				if (!data.rewardTokenIds.Contains(rewarded.rewardTokenId)) data.rewardTokenIds.Add(rewarded.rewardTokenId);
				Console.WriteLine("node " + rewarded.id + " of " + profile.clide + ": reward token " + rewarded.rewardTokenId);
			}
			if (change.changeHomeland != null)
			{
				profile.homeland = change.changeHomeland.homeland;
			}
			if (change.saveBattle != null)
			{
				BattleReplayTO replay = change.saveBattle.battleReplay;
				if (replay != null && !string.IsNullOrEmpty(replay.replayId))
				{
					replays[replay.replayId] = replay;
				}
				BattleResultTO result = change.saveBattle.battleResult;
				Player defender = result == null ? null : Find(result.defenderClide);
				if (defender != null)
				{
					defender.state.battleResults.Add(result);
				}
			}
			if (change.requestJoinClan != null)
			{
				RequestJoin(p, change.requestJoinClan.clanId);
			}
			if (change.kickFronmClan != null)
			{
				Kick(p, change.kickFronmClan.targetClide);
			}
			if (change.changeRole != null)
			{
				ChangeRole(p, change.changeRole.targetClide, change.changeRole.role);
			}
			if (change.promoteToElder != null)
			{
				ChangeRole(p, change.promoteToElder.targetClide, ClanRoleTO.Elder);
			}
			if (change.demoteFromElder != null)
			{
				ChangeRole(p, change.demoteFromElder.targetClide, ClanRoleTO.None);
			}
			if (change.updateClanSettings != null)
			{
				UpdateSettings(p, change.updateClanSettings.clanSettings);
			}
			if (change.sendChat != null)
			{
				SendClanChat(p, change.sendChat.message);
			}
			if (change.sendGlobalChat != null)
			{
				SendGlobalChat(p, change.sendGlobalChat.message);
			}
			ApplyHome(p, change);
			ApplyArmy(p, change);
			ApplyBattle(p, change);
			ApplySocial(p, change);
			ApplyCompetition(p, change);
			ApplyStore(p, change);
			ApplyProgress(p, change);
			ApplyAccount(p, change);
		}

		private void SetRole(ProfileTO actor, string targetClide, ClanRoleTO role)
		{
			Player target = Find(targetClide);
			ClanTO clan;
			if (target == null || target.profile.clanId != actor.clanId || !clans.TryGetValue(actor.clanId ?? "", out clan))
			{
				return;
			}
			target.profile.clanRole = role;
			foreach (ClanMemberTO member in clan.members.Where(m => m.clide == targetClide))
			{
				member.role = role;
			}
		}

		private static void Replace(List<BuildingTO> buildings, BuildingTO after)
		{
			if (after != null)
			{
				buildings.RemoveAll(x => x.id == after.id);
				buildings.Add(after);
			}
		}
	}
}
