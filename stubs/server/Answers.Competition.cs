// Stands in for the game's server: competition — clan wars and territory wars, alliance contests, personal
// tournaments, clan tournaments, leagues and their standings. The running ones are the game config's templates
// with the times of serverData.json's "competition" schedule (minutes from the server's start); the other
// players' clans and scores come from the same section; standings are ranked from the scores held here, which
// battles raise; each one ends by time (the debug clock moves it) and is answered with the game's own rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.torvinex.panda.proto;
using Newtonsoft.Json.Linq;

namespace Server
{
	public partial class Answers
	{
		private long competitionStart;
		private JObject competition;
		private int clanWarMinutes;
		private readonly Dictionary<string, ClanWarTO> wars = new Dictionary<string, ClanWarTO>();
		private readonly Dictionary<string, TerritoryWarTO> territoryWars = new Dictionary<string, TerritoryWarTO>();
		private readonly List<KeyValuePair<string, NotificationTO>> competitionNotes = new List<KeyValuePair<string, NotificationTO>>();
		private readonly HashSet<string> clanTournamentsEnded = new HashSet<string>();
		private long competitionNoteTime;

		partial void Competition()
		{
			competitionStart = Now();
			competition = (JObject)JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "serverData.json")))["competition"] ?? new JObject();
			Schedule();
			foreach (JToken k in competition["clans"] ?? new JArray())
			{
				ClanTO clan = new ClanTO { id = (string)k["id"], name = (string)k["name"], level = (int?)k["level"] ?? 1, clanSettings = new ClanSettingsTO { clanType = ClanTypeTO.NoRequestClan, flagSetting = new ClanFlagSettingTO() } };
				clans[clan.id] = clan;
				foreach (string clide in k["members"] ?? new JArray())
				{
					Player member = Find(clide);
					if (member != null)
					{
						Join(member, clan, clan.members.Count == 0 ? ClanRoleTO.Leader : ClanRoleTO.None);
					}
				}
				clan.tournamentScore = (long?)k["tournamentScore"] ?? 0;
				clan.territoryWarsWon = (int?)k["territoryWarsWon"] ?? 0;
				clan.territoryWarsFought = clan.territoryWarsWon;
			}
			JToken league = competition["league"];
			foreach (JProperty score in league == null ? Enumerable.Empty<JProperty>() : ((JObject)league["scores"]).Properties())
			{
				Player npc = Find(score.Name);
				if (npc != null)
				{
					npc.profile.enrolledInLeague = true;
					npc.profile.currentLeagueId = (string)league["leagueId"];
					npc.profile.leagueRoomId = (string)league["roomId"];
					npc.profile.leagueStartTime = competitionStart;
					npc.profile.totalLeaguePoints = (int)score.Value;
				}
			}
			// What the client is told comes with the answer to its audit polling, with the end of anything whose time is up.
			Entry audit = table.First(e => e.name == typeof(ReqAuditChange).Name);
			Action<Call, object> inner = audit.answer;
			audit.answer = (c, q) =>
			{
				Reschedule();
				inner(c, q);
				EndClanTournaments();
				DeliverCompetition(c);
			};
			// A game config read again while the server runs gets the schedule too, before a client syncs it; what a player was told
			// while away comes with the sync, which the game reads in its login phase (a finished war already counted there once).
			Entry sync = table.First(e => e.name == typeof(ReqSyncProfile).Name);
			Action<Call, object> syncInner = sync.answer;
			sync.answer = (c, q) =>
			{
				Reschedule();
				syncInner(c, q);
				DeliverCompetition(c);
			};
		}

		private GameConfigTo scheduledConfig;

		private void Reschedule()
		{
			if (config != scheduledConfig)
			{
				Schedule();
			}
		}

		/// <summary>Sets the config's contest, clan tournament, territory war and armistice times from the schedule, then re-encodes the config sent at sync.</summary>
		private void Schedule()
		{
			JToken schedule = competition["schedule"] ?? new JObject();
			Func<JToken, int, long> at = (pair, i) => competitionStart + (long)((double)pair[i] * 60000);
			foreach (ContestTemplate contest in config.contests)
			{
				JToken pair = schedule["contests"]?[contest.id];
				if (pair != null)
				{
					contest.registrationStart = at(pair, 0);
					contest.registrationEnd = at(pair, 1);
				}
			}
			foreach (ClanTournamentTemplate tournament in config.clanTournaments)
			{
				JToken pair = schedule["clanTournaments"]?[tournament.id];
				if (pair != null)
				{
					tournament.startTime = at(pair, 0);
					tournament.endTime = at(pair, 1);
				}
			}
			foreach (ArmisticeTemplate armistice in config.armistices)
			{
				JToken pair = schedule["armistices"]?[armistice.id];
				if (pair != null)
				{
					armistice.startTime = at(pair, 0);
					armistice.endTime = at(pair, 1);
				}
			}
			if (schedule["territoryWar"] != null)
			{
				config.globalSettings.territoryWarStartUnixTime = at(schedule["territoryWar"], 0);
				config.globalSettings.territoryWarEndUnixTime = at(schedule["territoryWar"], 1);
			}
			clanWarMinutes = (int?)schedule["clanWarMinutes"] ?? 60;
			scheduledConfig = config;
			using (MemoryStream ms = new MemoryStream())
			{
				new PersistenceSerializer().Serialize(ms, config);
				rawGameConfig = Convert.ToBase64String(Assets.Scripts.Utils.Compression.Compress(ms.ToArray()));
			}
		}

		partial void ApplyCompetition(Player p, BaseAuditChange change)
		{
			if (change.declareWar != null)
			{
				DeclareWar(p, change.declareWar.declareType);
			}
			if (change.validateEndOfWar != null)
			{
				EndWar(ClanOf(p));
			}
			if (change.saveBattle != null && change.saveBattle.battleResult != null)
			{
				ScoreBattle(p, change.saveBattle.battleResult);
			}
			if (change.enrollLeague != null)
			{
				EnrollLeague(p);
			}
			if (change.validateEndOfLeague != null)
			{
				EndLeague(p);
			}
			if (change.validateEndOfTournament != null)
			{
				EndTournament(p);
			}
			if (change.validateEndOfContest != null)
			{
				EndContest(ClanOf(p));
			}
			if (change.finaliseTerritoryNode != null)
			{
				FinaliseNode(p, change.finaliseTerritoryNode.warId, change.finaliseTerritoryNode.nodeId);
			}
		}

		// ---- what the client is told ----

		private void TellCompetition(IEnumerable<string> clides, NotificationType type, Action<NotificationTO> fill)
		{
			List<string> to = clides.ToList();
			Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss") + " competition " + type + " told to " + string.Join(", ", to));
			foreach (string clide in to)
			{
				long now = Math.Max(Now(), competitionNoteTime + 1);
				competitionNoteTime = now;
				NotificationTO n = new NotificationTO { notificationType = type, timestamp = now, sequencedTimestamp = now.ToString("D13") + "c" + nextId++ };
				fill(n);
				competitionNotes.Add(new KeyValuePair<string, NotificationTO>(clide, n));
			}
		}

		private void DeliverCompetition(Call c)
		{
			if (c.player == null)
			{
				return;
			}
			List<NotificationTO> mine = competitionNotes.Where(k => k.Key == c.player.profile.clide).Select(k => k.Value).ToList();
			if (mine.Count > 0)
			{
				competitionNotes.RemoveAll(k => k.Key == c.player.profile.clide);
				c.resp.notifications = c.resp.notifications ?? new NotificationsTO();
				c.resp.notifications.notifications.AddRange(mine);
			}
		}

		private static IEnumerable<string> MembersOf(ClanTO clan)
		{
			return clan == null ? Enumerable.Empty<string>() : clan.members.Select(m => m.clide);
		}

		private int Seed(string section, string id)
		{
			return (int?)competition["scores"]?[section]?[id] ?? 0;
		}

		/// <summary>1-based rank of the entry whose key is id, in the order given.</summary>
		private static int RankOf<T>(IEnumerable<T> ranked, Func<T, string> key, string id)
		{
			int index = ranked.Select(key).ToList().IndexOf(id);
			return index < 0 ? int.MaxValue : index + 1;
		}

		// ---- battles raise the scores ----

		private void ScoreBattle(Player p, BattleResultTO result)
		{
			long now = Now();
			int trophies = Math.Max(0, result.attackTrophiesEarned);
			int stars = BattleResultAlgorithm.GetStarsEarned(result.damagePercent, result.castleDestroyed, Rules);
			PlayerTournamentTO entry = p.state.playerTournamentTO;
			if (entry != null && !entry.rewarded)
			{
				ContestTemplate contest = config.contests.FirstOrDefault(k => k.id == entry.contestId);
				if (contest != null && now < contest.registrationStart + contest.durationMinutes * 60000L)
				{
					entry.score += trophies;
				}
			}
			if (p.profile.enrolledInLeague && now < LeagueEnd(p.profile))
			{
				p.profile.totalLeaguePoints += trophies;
			}
			ClanTO clan = ClanOf(p);
			if (clan == null || stars == 0)
			{
				return;
			}
			// A starred attack earns the clan war points by the share of its stars, as the game scales them (BattleManager: the
			// warPointGainPercentages entry at index stars below 3 stars, at least 1).
			List<float> shares = config.globalSettings.warPointGainPercentages.Split(',').Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToList();
			int points = stars < 3 && shares.Count > 2 ? Math.Max(1, (int)Math.Floor(WarPointsPerAttack() * shares[stars])) : WarPointsPerAttack();
			ClanWarTO war = WarOf(clan);
			TerritoryNodeTO node = NodeOf(TerritoryWarOf(clan), result.territoryNodeId);
			if (node != null && war.clanwarStatus == ClanWarStatusTO.InProgress && now < war.endtime && CanAttack(TerritoryWarOf(clan), node, clan.id))
			{
				TerritoryNodeClanTO held = node.clans.FirstOrDefault(k => k.clanId == clan.id);
				if (held == null)
				{
					node.clans.Add(held = new TerritoryNodeClanTO { clanId = clan.id });
				}
				held.points += points;
				if (!held.clides.Contains(p.profile.clide))
				{
					held.clides.Add(p.profile.clide);
				}
				TellCompetition(war.rivals.Select(r => clans[r.clanId]).SelectMany(MembersOf), NotificationType.TerritoryNodeClanChange, n => n.territoryNodeClanChange = new TerritoryNodeClanChangeNotificationTO { clanId = clan.id, nodeId = node.nodeId, points = held.points });
				return;
			}
			Player defender = Find(result.defenderClide);
			if (war != null && war.clanwarStatus == ClanWarStatusTO.InProgress && now < war.endtime && defender != null
				&& war.rivals.Any(r => r.clanId == defender.profile.clanId && r.clanId != clan.id))
			{
				ClanWarRivalTO rival = war.rivals.First(r => r.clanId == clan.id);
				rival.warPoints += points;
				ClanMemberTO member = clan.members.FirstOrDefault(m => m.clide == p.profile.clide);
				if (member != null)
				{
					member.pointsContributed += points;
				}
				// The war's players are told the clan's new points as the game reads them in a war (FeedClanContestChange: the war's id as the contest).
				TellCompetition(war.rivals.Select(r => clans[r.clanId]).SelectMany(MembersOf), NotificationType.ClanContestChange, n => n.clanContestChange = new ClanContestChangeNotificationTO
				{
					clanId = clan.id, contestId = war.warId, contestPoints = rival.warPoints,
					memberContestChange = { new MemberContestChangeTO { clide = p.profile.clide, contestId = war.warId, contestPoints = member == null ? 0 : member.pointsContributed } }
				});
			}
			else if (clan.contest != null && clan.contest.status == ContestStatusTO.CSInProgress && now < clan.contest.endTime)
			{
				clan.contest.score += points;
				clan.contest.maxScore = Math.Max(clan.contest.maxScore, clan.contest.score);
				TellCompetition(MembersOf(clan), NotificationType.ClanContestChange, n => n.clanContestChange = new ClanContestChangeNotificationTO { clanId = clan.id, contestId = clan.contest.contestId, contestPoints = clan.contest.score });
			}
			if (config.clanTournaments.Any(t => now >= t.startTime && now < t.endTime))
			{
				clan.tournamentScore += points;
			}
		}

		private int WarPointsPerAttack()
		{
			return (int?)competition["warPointsPerAttack"] ?? 10;
		}

		// ---- personal tournaments ----

		private List<PlayerTournamentTO> SeededRoom(string contestId, string roomId)
		{
			List<PlayerTournamentTO> room = new List<PlayerTournamentTO>();
			foreach (JProperty seed in ((JObject)competition["scores"]?["tournament"] ?? new JObject()).Properties())
			{
				Player npc = Find(seed.Name);
				if (npc != null)
				{
					ProfileTO n = npc.profile;
					room.Add(new PlayerTournamentTO { clide = n.clide, username = n.username, level = n.level, clanId = n.clanId, clanName = n.clanName, contestId = contestId, tournamentRoomId = roomId, score = (int)seed.Value });
				}
			}
			return room;
		}

		private bool InEnrollPhase(ContestTemplate contest)
		{
			long now = Now();
			return contest != null && now >= contest.registrationStart && now < contest.registrationEnd;
		}

		private static IEnumerable<PlayerTournamentTO> RankedRoom(IEnumerable<PlayerTournamentTO> room)
		{
			// The client's order: score, then the tiebreaker.
			return room.OrderByDescending(t => t.score).ThenBy(t => t.tiebreaker ?? "", StringComparer.Ordinal);
		}

		private void EndTournament(Player p)
		{
			PlayerTournamentTO entry = p.state.playerTournamentTO;
			ContestTemplate contest = entry == null ? null : config.contests.FirstOrDefault(k => k.id == entry.contestId);
			if (contest == null || entry.rewarded || Now() < contest.registrationStart + contest.durationMinutes * 60000L)
			{
				return;
			}
			List<PlayerTournamentTO> room;
			tournamentRooms.TryGetValue(entry.tournamentRoomId ?? "", out room);
			List<PlayerTournamentTO> ranked = RankedRoom(room ?? new List<PlayerTournamentTO> { entry }).ToList();
			int rank = RankOf(ranked, t => t.clide, p.profile.clide);
			// The room's winner goes into the player's hall of fame.
			p.state.contestResults.RemoveAll(r => r.contestId == contest.id);
			p.state.contestResults.Add(new ContestResultTO { contestId = contest.id, clide = ranked[0].clide, playerName = ranked[0].username, clanId = ranked[0].clanId, clanName = ranked[0].clanName, score = ranked[0].score });
			entry.rewardId.Clear();
			entry.rewardId.AddRange(TournamentRewards(contest, rank).Select(r => r.id));
			entry.rewarded = true;
			// Held until the game confirms it (its claim on processing), each reward held as the tournament reward the game collects.
			NotificationTO end = new NotificationTO { notificationType = NotificationType.QueuedPersonalTournamentEnd, personalTournamentEnd = new PersonalTournamentEndNotificationTO { contestId = contest.id, tournamentRoomId = entry.tournamentRoomId } };
			end.personalTournamentEnd.rewardIds.AddRange(entry.rewardId);
			Hold(p, end);
			foreach (string id in entry.rewardId)
			{
				Hold(p, new NotificationTO { notificationType = NotificationType.PersonalTournamentReward, contestThresholdReward = new ContestThresholdRewardTO { rewardRefId = id } });
			}
		}

		/// <summary>The contest's rewards whose position range holds the rank (the game's range rule).</summary>
		private static IEnumerable<ContestRewardTemplate> TournamentRewards(ContestTemplate contest, int rank)
		{
			return contest.rewards.Where(r => !string.IsNullOrEmpty(r.leaderboardPositionRange)).Where(r =>
			{
				PositionRange range = ContestRewardHelper.GetPositionRange(r);
				return rank >= range.min && rank <= range.max;
			});
		}

		// ---- leagues ----

		private LeagueTemplate LeagueOf(ProfileTO profile)
		{
			return config.leagues.FirstOrDefault(l => l.id == profile.currentLeagueId);
		}

		private long LeagueEnd(ProfileTO profile)
		{
			LeagueTemplate league = LeagueOf(profile);
			return league == null ? 0 : profile.leagueStartTime + league.durationMinutes * 60000L;
		}

		private void EnrollLeague(Player p)
		{
			JToken league = competition["league"];
			if (league == null || (p.profile.enrolledInLeague && Now() < LeagueEnd(p.profile)))
			{
				return;
			}
			ProfileTO profile = p.profile;
			profile.enrolledInLeague = true;
			profile.currentLeagueId = string.IsNullOrEmpty(profile.currentLeagueId) ? (string)league["leagueId"] : profile.currentLeagueId;
			profile.leagueRoomId = (string)league["roomId"];
			profile.leagueStartTime = Now();
			profile.totalLeaguePoints = 0;
			// Held until the game confirms it (its claim on processing).
			Hold(p, new NotificationTO { notificationType = NotificationType.LeagueStart, leagueStart = new LeagueStartNotificationTO { leagueId = profile.currentLeagueId, leagueRoomId = profile.leagueRoomId, leagueStartTime = profile.leagueStartTime } });
		}

		private void EndLeague(Player p)
		{
			ProfileTO profile = p.profile;
			LeagueTemplate league = LeagueOf(profile);
			if (!profile.enrolledInLeague || league == null || Now() < LeagueEnd(profile))
			{
				return;
			}
			List<ProfileTO> room = players.Values.Select(k => k.profile).Where(k => k.enrolledInLeague && k.leagueRoomId == profile.leagueRoomId).OrderByDescending(k => k.totalLeaguePoints).ToList();
			int rank = RankOf(room, k => k.clide, profile.clide);
			// As the room shows it: a player without points is unranked and earns nothing.
			LeagueRewardTemplate reward = profile.totalLeaguePoints > 0 ? LeagueHelper.GetRewardForRank(rank, config.leagueRewards.Where(r => r.leagueId == league.id).ToList()) : null;
			int score = profile.totalLeaguePoints;
			profile.enrolledInLeague = false;
			profile.leagueRoomId = null;
			if (reward != null && !string.IsNullOrEmpty(reward.qualifiesFor))
			{
				profile.currentLeagueId = reward.qualifiesFor;
			}
			profile.currentLeagueStreakScore = rank == 1 ? profile.currentLeagueStreakScore + 1 : 0;
			profile.maxLeagueStreakScore = Math.Max(profile.maxLeagueStreakScore, profile.currentLeagueStreakScore);
			// Held until the game confirms it (its finished panel's ProcessQueuedNotification), with the reward's resources.
			Hold(p, new NotificationTO { notificationType = NotificationType.LeagueEnd, leagueEnd = new LeagueEndNotificationTO { leagueId = league.id, leagueRoomId = room.Count > 0 ? (string)competition["league"]["roomId"] : null, rewardId = reward == null ? null : reward.id, position = rank, score = score } });
			if (reward != null)
			{
				HoldRewards(p, reward.rewardSolid, reward.rewardLiquid, reward.rewardGas, reward.rewardGold, reward.rewardPremium);
			}
		}

		// ---- alliance contests ----

		private int EnrollContest(Player p, string contestId)
		{
			ClanTO clan = ClanOf(p);
			ContestTemplate contest = config.contests.FirstOrDefault(k => k.id == contestId);
			if (clan == null || contest == null || contest.contestType == ContestType.PERSONAL_TOURNAMENT || !InEnrollPhase(contest))
			{
				return 1;
			}
			if (clan.contest == null || clan.contest.contestId != contestId)
			{
				long now = Now();
				clan.contest = new ContestTO { contestId = contestId, enrollTime = now, endTime = Math.Min(now + contest.durationMinutes * 60000L, contest.registrationEnd + contest.postContestMinutes * 60000L), status = ContestStatusTO.CSInProgress };
			}
			return 0;
		}

		/// <summary>Clans enrolled in the contest, by score; the other players' clans hold their seeded scores.</summary>
		private IEnumerable<ClanLeaderboardTO> ContestStandings(string contestId)
		{
			foreach (ClanTO npc in clans.Values.Where(k => k.contest == null && Seed("contest", k.id) > 0))
			{
				ContestTemplate contest = config.contests.FirstOrDefault(k => k.id == contestId);
				if (contest != null && Now() >= contest.registrationStart)
				{
					npc.contest = new ContestTO { contestId = contestId, enrollTime = contest.registrationStart, endTime = contest.registrationStart + contest.durationMinutes * 60000L, score = Seed("contest", npc.id), maxScore = Seed("contest", npc.id), status = ContestStatusTO.CSInProgress };
				}
			}
			return clans.Values.Where(k => k.contest != null && k.contest.contestId == contestId).OrderByDescending(k => k.contest.score)
				.Select(k => Standing(k, k.contest.score, k.contest.endTime));
		}

		private static ClanLeaderboardTO Standing(ClanTO k, long score, long finishAt = 0)
		{
			return new ClanLeaderboardTO { id = k.id, name = k.name, xp = k.xp, level = k.level, score = (int)score, memberCount = k.members.Count, clanSettings = k.clanSettings, warsFought = k.warsFought, warsWon = k.warsWon, warStreak = k.warStreak, warBestStreak = k.warBestStreak, finishAt = finishAt };
		}

		private void EndContest(ClanTO clan)
		{
			if (clan == null || clan.contest == null || clan.contest.status != ContestStatusTO.CSInProgress || Now() < clan.contest.endTime)
			{
				return;
			}
			ContestTO contest = clan.contest;
			List<ClanLeaderboardTO> standings = ContestStandings(contest.contestId).ToList();
			contest.status = ContestStatusTO.CSFinished;
			ClanLeaderboardTO top = standings.FirstOrDefault();
			TellCompetition(MembersOf(clan), NotificationType.ContestFinished, n => n.contestFinished = contest);
			if (top != null)
			{
				ContestResultTO result = new ContestResultTO { contestId = contest.contestId, clanId = top.id, clanName = top.name, score = top.score, flag = top.clanSettings == null ? null : top.clanSettings.flagSetting };
				TellCompetition(MembersOf(clan), NotificationType.ContestResult, n => n.contestResult = result);
				foreach (Player member in MembersOf(clan).Select(Find).Where(m => m != null))
				{
					member.state.contestResults.RemoveAll(r => r.contestId == result.contestId);
					member.state.contestResults.Add(result);
				}
			}
			// Each reward the clan earned (a threshold by its points, a place by its rank) is held as the contest reward the game collects.
			ContestTemplate template = config.contests.FirstOrDefault(k => k.id == contest.contestId);
			IEnumerable<ContestRewardTemplate> earned = template == null ? Enumerable.Empty<ContestRewardTemplate>() : template.rewards.Where(r => string.IsNullOrEmpty(r.leaderboardPositionRange) && contest.maxScore >= r.pointsThreshold)
				.Concat(TournamentRewards(template, RankOf(standings, k => k.id, clan.id)));
			foreach (ContestRewardTemplate reward in earned)
			{
				foreach (Player member in MembersOf(clan).Select(Find).Where(m => m != null))
				{
					Hold(member, new NotificationTO { notificationType = NotificationType.AvEContestReward, contestThresholdReward = new ContestThresholdRewardTO { rewardRefId = reward.id } });
				}
			}
		}

		// ---- clan tournaments ----

		private IEnumerable<ClanLeaderboardTO> TournamentStandings()
		{
			return clans.Values.OrderByDescending(k => k.tournamentScore).Select(k => Standing(k, k.tournamentScore));
		}

		/// <summary>A clan tournament whose end has passed tells each clan's members its place and reward (the game's position ranges).</summary>
		private void EndClanTournaments()
		{
			foreach (ClanTournamentTemplate tournament in config.clanTournaments.Where(t => Now() >= t.endTime && t.endTime > 0 && !clanTournamentsEnded.Contains(t.id)))
			{
				clanTournamentsEnded.Add(tournament.id);
				List<ClanLeaderboardTO> ranked = TournamentStandings().ToList();
				List<ClanTournamentRewardTemplate> rewards = config.clanTournamentRewards.Where(r => r.clanTournamentId == tournament.id).ToList();
				for (int i = 0; i < ranked.Count; i++)
				{
					ClanTournamentRewardTemplate reward = ClanTournamentHelper.GetRewardForRank(i + 1, rewards);
					ClanTournamentEndNotificationTO end = new ClanTournamentEndNotificationTO { clanTournamentId = tournament.id, position = i + 1, score = ranked[i].score, rewardId = reward == null ? null : reward.id };
					foreach (Player member in MembersOf(clans[ranked[i].id]).Select(Find).Where(m => m != null))
					{
						// Held until the game confirms it (its end panel's ProcessQueuedNotification), with the reward's resources.
						Hold(member, new NotificationTO { notificationType = NotificationType.ClanTournamentEnd, clanTournamentEnd = end });
						if (reward == null)
						{
							continue;
						}
						HoldRewards(member, reward.rewardSolid, reward.rewardLiquid, reward.rewardGas, reward.rewardGold, reward.rewardPremium);
					}
				}
			}
		}

		/// <summary>A reward template's resources, each held as HoldReward holds it.</summary>
		private void HoldRewards(Player p, int solid, int liquid, int gas, int gold, int premium)
		{
			HoldReward(p, new ResourceTO { resourceType = ResourceTypeTO.Solid, amount = solid });
			HoldReward(p, new ResourceTO { resourceType = ResourceTypeTO.Liquid, amount = liquid });
			HoldReward(p, new ResourceTO { resourceType = ResourceTypeTO.Gas, amount = gas });
			HoldReward(p, new ResourceTO { resourceType = ResourceTypeTO.Gold, amount = gold });
			HoldReward(p, new ResourceTO { resourceType = ResourceTypeTO.Premium, amount = premium });
		}

		/// <summary>A reward the server gives reaches the player as a held resource reward the game collects at once
		/// (its ProcessQueuedNotification adds it to the resources the client reports), as the inbox's rewards do.</summary>
		private void HoldReward(Player p, ResourceTO resource)
		{
			if (resource.amount > 0)
			{
				Hold(p, new NotificationTO { notificationType = NotificationType.ResourceReward, resourceRewardNotification = new ResourceRewardNotificationTO { resource = new ResourceTO { resourceType = resource.resourceType, amount = resource.amount }, autoConsume = true } });
			}
		}

		// ---- clan wars and territory wars ----

		private ClanWarTO WarOf(ClanTO clan)
		{
			ClanWarTO war;
			return clan != null && wars.TryGetValue(clan.id, out war) ? war : null;
		}

		private TerritoryWarTO TerritoryWarOf(ClanTO clan)
		{
			ClanWarTO war = WarOf(clan);
			TerritoryWarTO territory;
			return war != null && war.isTerritoryWar && territoryWars.TryGetValue(war.warId, out territory) ? territory : null;
		}

		/// <summary>Matches the declaring clan with the other clans not at war and starts the war at once.</summary>
		private void DeclareWar(Player p, DeclareTypeTO type)
		{
			ClanTO clan = ClanOf(p);
			ClanWarTO current = WarOf(clan);
			if (clan == null || (p.profile.clanRole != ClanRoleTO.Leader && p.profile.clanRole != ClanRoleTO.Elder)
				|| (current != null && current.clanwarStatus != ClanWarStatusTO.Finished))
			{
				return;
			}
			long now = Now();
			TerritoryWarTemplate template = type == DeclareTypeTO.DeclareTypeTerritoryWar ? config.territoryWars.FirstOrDefault(t => t.id == config.globalSettings.activeTerritoryWarTemplateId) : null;
			if (type == DeclareTypeTO.DeclareTypeTerritoryWar && (template == null || now < config.globalSettings.territoryWarStartUnixTime || now >= config.globalSettings.territoryWarEndUnixTime))
			{
				return;
			}
			List<ClanTO> rivals = clans.Values.Where(k => k != clan && k.members.Count > 0 && (WarOf(k) == null || WarOf(k).clanwarStatus == ClanWarStatusTO.Finished)).Take(2).ToList();
			if (rivals.Count == 0)
			{
				return;
			}
			ClanWarTO war = new ClanWarTO
			{
				warId = "war-" + nextId++,
				starttime = now,
				endtime = now + (template != null ? (long)(template.warTimeMinutes * 60000) : clanWarMinutes * 60000L),
				clanwarStatus = ClanWarStatusTO.InProgress,
				isTerritoryWar = template != null,
				territoryWarTemplateId = template == null ? null : template.id,
				rewardMultiplier = 1
			};
			foreach (ClanTO k in new[] { clan }.Concat(rivals))
			{
				war.rivals.Add(new ClanWarRivalTO { clanId = k.id, clanName = k.name, level = k.level, startTrophies = k.trophies, clanFlagSetting = k.clanSettings == null || k.clanSettings.flagSetting == null ? new ClanFlagSettingTO() : k.clanSettings.flagSetting, warPoints = k == clan ? 0 : Seed("war", k.id), chestInWar = k.warChest, lastPointsUpdateTime = now.ToString() });
				wars[k.id] = war;
				k.members.ForEach(m => m.pointsContributed = 0);
			}
			if (template != null)
			{
				territoryWars[war.warId] = StartTerritory(template, war);
			}
			foreach (ClanTO k in new[] { clan }.Concat(rivals))
			{
				foreach (Player member in MembersOf(k).Select(Find).Where(m => m != null))
				{
					member.state.clanWar = war;
					member.state.territoryWarTO = template == null ? null : territoryWars[war.warId];
				}
			}
			TellCompetition(MembersOf(clan), NotificationType.WarDeclared, n => n.warDeclared = new ClanWarDeclaredTO { initiatorClide = p.profile.clide, initiatorName = p.profile.username, declaredTime = now, declareType = type });
			if (template == null)
			{
				TellCompetition(new[] { clan }.Concat(rivals).SelectMany(MembersOf), NotificationType.WarStarted, n => n.warStarted = war);
			}
			else
			{
				TellCompetition(new[] { clan }.Concat(rivals).SelectMany(MembersOf), NotificationType.TerritoryWarStarted, n => n.territoryWarStarted = new TerritoryWarStartNotificationTO { clanWar = war, territoryWar = territoryWars[war.warId] });
			}
		}

		/// <summary>The territory map's nodes; each clan of the war starts owning the nodes whose ownerClan is its place among the rivals (1-based).</summary>
		private TerritoryWarTO StartTerritory(TerritoryWarTemplate template, ClanWarTO war)
		{
			TerritoryWarTO territory = new TerritoryWarTO { territoryWarTemplateId = template.id };
			foreach (TerritoryNodeTemplate node in config.territoryNodes.Where(n => n.territoryMapId == template.territoryMapId))
			{
				territory.nodes.Add(new TerritoryNodeTO { nodeId = node.id, ownedClanId = node.ownerClan > 0 && node.ownerClan <= war.rivals.Count ? war.rivals[node.ownerClan - 1].clanId : null });
			}
			return territory;
		}

		/// <summary>After its end time the war is finished: places by war points (territory points in a territory war), the winner's reward (warRewardsV2; a territory war's gas from territoryWarRewards).</summary>
		private void EndWar(ClanTO clan)
		{
			ClanWarTO war = WarOf(clan);
			if (war == null || war.clanwarStatus != ClanWarStatusTO.InProgress || Now() < war.endtime)
			{
				return;
			}
			TerritoryWarTO territory;
			territoryWars.TryGetValue(war.warId ?? "", out territory);
			List<ClanWarRivalTO> ranked = war.rivals.OrderByDescending(r => territory == null ? r.warPoints : TerritoryPoints(territory, r.clanId)).ThenByDescending(r => r.warPoints).ToList();
			for (int i = 0; i < ranked.Count; i++)
			{
				ranked[i].finishPosition = i + 1;
			}
			war.clanwarStatus = ClanWarStatusTO.Finished;
			war.rewarded = true;
			foreach (ClanWarRivalTO rival in war.rivals)
			{
				ClanTO k;
				if (!clans.TryGetValue(rival.clanId, out k))
				{
					continue;
				}
				bool won = rival.finishPosition == 1;
				if (war.isTerritoryWar)
				{
					k.territoryWarsFought++;
					k.territoryWarsWon += won ? 1 : 0;
					k.territoryWarStreak = won ? k.territoryWarStreak + 1 : 0;
					k.territoryWarBestStreak = Math.Max(k.territoryWarBestStreak, k.territoryWarStreak);
				}
				else
				{
					k.warsFought++;
					k.warsWon += won ? 1 : 0;
					k.warStreak = won ? k.warStreak + 1 : 0;
					k.warBestStreak = Math.Max(k.warBestStreak, k.warStreak);
				}
				// Only the won war pays (the game reads a reward above 0 as the win): a clan war from warRewardsV2, a territory war the
				// gas the game offers (GetGasRewardForTerritoryWar by the clan's total castle level).
				ClanWarRewardV2Template reward = won && !war.isTerritoryWar ? WarReward(rival.startTrophies, 1) : null;
				ResourceTO resource = new ResourceTO { resourceType = ResourceTypeTO.Premium, amount = 0 };
				if (reward != null)
				{
					resource = new ResourceTO { resourceType = (ResourceTypeTO)Enum.Parse(typeof(ResourceTypeTO), reward.resourceType, true), amount = (int)(reward.resourceAmount * Math.Max(war.rewardMultiplier, 1f)) };
					k.xp += reward.clanXP;
				}
				if (won && war.isTerritoryWar)
				{
					resource = new ResourceTO { resourceType = ResourceTypeTO.Gas, amount = Rules.GetGasRewardForTerritoryWar(k.totalCastleLevel, 1) };
				}
				foreach (Player member in MembersOf(k).Select(Find).Where(m => m != null))
				{
					member.state.clanWar = war;
					HoldReward(member, resource);
				}
				if (war.isTerritoryWar)
				{
					TerritoryWarFinishedResultsTO results = new TerritoryWarFinishedResultsTO { maxTerritoryPoints = territory.nodes.Sum(n => config.territoryNodes.Where(t => t.id == n.nodeId).Select(t => t.territoryPoints).FirstOrDefault()) };
					results.clanResults.AddRange(war.rivals.Select(r => new TerritoryWarFinishedClanResultTO { clanId = r.clanId, territoryPoints = TerritoryPoints(territory, r.clanId), finishPosition = r.finishPosition }));
					TellCompetition(MembersOf(k), NotificationType.TerritoryWarFinished, n => n.territoryWarFinished = new TerritoryWarFinishedNotificationTO { clanWar = war, territoryWarFinishedResults = results, resourceReward = resource, topPlayersResourceReward = resource });
				}
				else
				{
					TellCompetition(MembersOf(k), NotificationType.WarFinished, n => n.warFinished = new ClanWarFinishedTO { clanwar = war, resourceReward = resource, topPlayersResourceReward = resource });
				}
			}
		}

		/// <summary>What a donation moves from the player's resources into the chest: no more than the player holds nor the chest's cap leaves room for.</summary>
		private ResourceTO TakeForWarChest(Player p, ResourceChestTO chest, ResourceTO asked)
		{
			long cap = asked.resourceType == ResourceTypeTO.Solid ? config.globalSettings.warChestCapSolid : asked.resourceType == ResourceTypeTO.Liquid ? config.globalSettings.warChestCapLiquid : 0;
			ResourceTO held = p.profile.resources.FirstOrDefault(r => r.resourceType == asked.resourceType);
			int taken = (int)Math.Max(0, Math.Min(Math.Min(asked.amount, held == null ? 0 : held.amount), cap - chest.amount));
			if (held != null)
			{
				held.amount -= taken;
			}
			chest.amount += taken;
			return new ResourceTO { resourceType = asked.resourceType, amount = taken };
		}

		/// <summary>The game's choice (GameConfig.GetRewardForClanWar): among the place's rewards by honour tier, the first, then any paying more whose tier the clan's honour reaches.</summary>
		private ClanWarRewardV2Template WarReward(int clanHonour, int position)
		{
			ClanWarRewardV2Template result = null;
			foreach (ClanWarRewardV2Template r in config.warRewardsV2.Where(r => r.winningPosition == position).OrderBy(r => r.honourLevel))
			{
				if (result == null || (r.resourceAmount > result.resourceAmount && r.honourLevel <= clanHonour))
				{
					result = r;
				}
			}
			return result;
		}

		private int TerritoryPoints(TerritoryWarTO territory, string clanId)
		{
			return territory.nodes.Where(n => n.ownedClanId == clanId).Sum(n => config.territoryNodes.Where(t => t.id == n.nodeId).Select(t => t.territoryPoints).FirstOrDefault());
		}

		/// <summary>The conquest ranking: territory wars won.</summary>
		private IEnumerable<ClanLeaderboardTO> ConquestStandings()
		{
			return clans.Values.OrderByDescending(k => k.territoryWarsWon).ThenByDescending(k => k.territoryWarsFought).Select(k =>
			{
				ClanLeaderboardTO s = Standing(k, k.territoryWarsWon);
				s.warsFought = k.territoryWarsFought;
				s.warsWon = k.territoryWarsWon;
				s.warStreak = k.territoryWarStreak;
				s.warBestStreak = k.territoryWarBestStreak;
				return s;
			});
		}

		private static TerritoryNodeTO NodeOf(TerritoryWarTO territory, string nodeId)
		{
			return territory == null || string.IsNullOrEmpty(nodeId) ? null : territory.nodes.FirstOrDefault(n => n.nodeId == nodeId);
		}

		/// <summary>The game's adjacency rule (TerritoryNode.CanClanAttack): an unowned node next to one the clan owns.</summary>
		private bool CanAttack(TerritoryWarTO territory, TerritoryNodeTO node, string clanId)
		{
			TerritoryNodeTemplate template = config.territoryNodes.FirstOrDefault(t => t.id == node.nodeId);
			return string.IsNullOrEmpty(node.ownedClanId) && template != null
				&& template.neighbours.Any(id => NodeOf(territory, id) != null && NodeOf(territory, id).ownedClanId == clanId);
		}

		/// <summary>A node whose leading clan has the points it requires becomes that clan's; every clan of the war is told.</summary>
		private void FinaliseNode(Player p, string warId, string nodeId)
		{
			ClanWarTO war = WarOf(ClanOf(p));
			TerritoryNodeTO node = war == null || war.warId != warId ? null : NodeOf(TerritoryWarOf(ClanOf(p)), nodeId);
			TerritoryNodeTemplate template = node == null ? null : config.territoryNodes.FirstOrDefault(t => t.id == nodeId);
			TerritoryNodeClanTO leader = node == null ? null : node.clans.OrderByDescending(k => k.points).FirstOrDefault();
			if (template == null || leader == null || !string.IsNullOrEmpty(node.ownedClanId) || leader.points < template.pointsRequired || war.clanwarStatus != ClanWarStatusTO.InProgress)
			{
				return;
			}
			node.ownedClanId = leader.clanId;
			war.rivals.First(r => r.clanId == leader.clanId).lastPointsUpdateTime = Now().ToString();
			TellCompetition(war.rivals.Select(r => clans[r.clanId]).SelectMany(MembersOf), NotificationType.TerritoryNodeClanChange, n => n.territoryNodeClanChange = new TerritoryNodeClanChangeNotificationTO { clanId = leader.clanId, nodeId = nodeId, points = leader.points, owned = true });
		}

		/// <summary>A war weapon bought from the clan's chest in the war, refused as the client's tactics panel would refuse it.</summary>
		private RespPlaceWarWeapon PlaceWarWeapon(Player p, ReqPlaceWarWeapon q)
		{
			ClanTO clan = ClanOf(p);
			ClanWarTO war = WarOf(clan);
			TerritoryWarTO territory = TerritoryWarOf(clan);
			WarWeaponTemplate weapon = config.warWeapons.FirstOrDefault(w => w.id == q.weaponId);
			TerritoryNodeTO node = NodeOf(territory, q.territoryNodeId);
			ClanWarRivalTO rival = war == null ? null : war.rivals.FirstOrDefault(r => r.clanId == clan.id);
			Func<WarWeaponPlaceResult, RespPlaceWarWeapon> answer = r =>
			{
				RespPlaceWarWeapon resp = new RespPlaceWarWeapon { placementResult = r };
				if (war != null)
				{
					resp.activeWarWeapons.AddRange(war.rivals.SelectMany(k => k.placedWeapons));
				}
				return resp;
			};
			if (clan == null)
			{
				return answer(WarWeaponPlaceResult.notInClan);
			}
			if (p.profile.clanRole == ClanRoleTO.None)
			{
				return answer(WarWeaponPlaceResult.notRightRole);
			}
			if (territory == null || war.warId != q.territoryWarId || war.clanwarStatus != ClanWarStatusTO.InProgress || Now() >= war.endtime)
			{
				return answer(WarWeaponPlaceResult.warNotFound);
			}
			if (weapon == null)
			{
				return answer(WarWeaponPlaceResult.weaponTemplateNotFound);
			}
			if (node == null)
			{
				return answer(WarWeaponPlaceResult.invalidNodeId);
			}
			// In the tactics panel's order: uses of the type (each use is the template with that usage number), the type
			// already on the node, the node out of reach, then the chest.
			int used = rival.placedWeapons.Count(w => config.warWeapons.Any(t => t.id == w.weaponId && t.weaponType == weapon.weaponType));
			if (used > weapon.usageNumber)
			{
				return answer(WarWeaponPlaceResult.placedRecently);
			}
			if (!string.IsNullOrEmpty(node.ownedClanId) || (weapon.exclusivePerNode && war.rivals.SelectMany(k => k.placedWeapons).Any(w => w.nodeId == node.nodeId && config.warWeapons.Any(t => t.id == w.weaponId && t.weaponType == weapon.weaponType))))
			{
				return answer(WarWeaponPlaceResult.nodeAlreadyTaken);
			}
			if (weapon.onlyAdjacentTerritories && !CanAttack(territory, node, clan.id))
			{
				return answer(WarWeaponPlaceResult.invalidNodeId);
			}
			ResourceTypeTO resource = (ResourceTypeTO)Enum.Parse(typeof(ResourceTypeTO), weapon.purchaseResource, true);
			rival.chestInWar = rival.chestInWar ?? new WarChestTO();
			ResourceChestTO chest = rival.chestInWar.resources.FirstOrDefault(r => r.resourceType == resource);
			if (chest == null || chest.amount < weapon.purchasePrice)
			{
				return answer(WarWeaponPlaceResult.warChestCantAfford);
			}
			chest.amount -= weapon.purchasePrice;
			rival.placedWeapons.Add(new ActiveWarWeaponTO { weaponId = weapon.id, nodeId = node.nodeId, ownerClanId = clan.id });
			TellCompetition(war.rivals.Select(r => clans[r.clanId]).SelectMany(MembersOf), NotificationType.TerritoryNodeWeaponChange, n =>
			{
				n.territoryNodeWeaponChange = new TerritoryNodeWeaponChangeNotificationTO();
				n.territoryNodeWeaponChange.weapons.AddRange(war.rivals.SelectMany(k => k.placedWeapons));
			});
			return answer(WarWeaponPlaceResult.success);
		}
	}
}
