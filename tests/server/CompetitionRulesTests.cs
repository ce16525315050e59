// The competition rules the server stand-in answers with: reward tier by rank, war score by stars, the territory's
// adjacency, weapon and chest rules, and the refusals the client expects.
using System.Collections.Generic;
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Xunit;

public class CompetitionRulesTests
{
	/// <summary>
	/// xUnit makes a new instance of the class for each test, so every test starts on a fresh
	/// Answers with its own players, clans and game clock.
	/// </summary>
	private readonly Server.Answers server = new Server.Answers();

	/// <summary>
	/// What a login hands back: the ticket authenticates later requests and the clide names the
	/// player in requests and assertions.
	/// </summary>
	private class Client
	{
		public string ticket;
		public string clide;
	}

	private BaseResp Send(Client c, BaseReq req)
	{
		// A null client sends no authentication; only Login does this, since it has no ticket yet.
		return server.Answer(new ClientServerMessageHeader { service = "test", authentication = c == null ? null : c.ticket }, req);
	}

	private Client Login(string device)
	{
		// The device id doubles as the player's name, which is why "me" can appear as a contest
		// winner's name below.
		RespAllInOneLogin login = Send(null, new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = device, name = device } }).respAllInOneLogin;
		return new Client { ticket = login.authenticationTicket, clide = login.clide };
	}

	private List<NotificationTO> Audit(Client c, BaseAuditChange change = null)
	{
		ReqAuditChange audit = new ReqAuditChange();
		// With no change given, an empty BaseAuditChange is sent, which returns only the
		// notifications waiting for the player; the clan war test uses this to check a finished
		// war isn't told twice.
		audit.auditChanges.Add(change ?? new BaseAuditChange());
		return Send(c, new BaseReq { reqAuditChange = audit }).notifications.notifications;
	}

	private void Minutes(Client c, double minutes)
	{
		// Moves the debug game clock forward, minutes turned into milliseconds: 6 minutes gives
		// 360000.
		Send(c, new BaseReq { reqDebugGameClock = new ReqDebugGameClock { incrementalTime = (long)(minutes * 60000) } });
	}

	/// <summary>A three-star attack (all destroyed) on the defender, optionally on a territory node.</summary>
	private List<NotificationTO> Attack(Client c, string defender, int trophies, string node = null, int damage = 100)
	{
		// castleDestroyed is set only at 100 damage, so passing 50 gives an attack that doesn't
		// destroy the castle.
		return Audit(c, new BaseAuditChange { saveBattle = new SaveBattleAuditChange { battleResult = new BattleResultTO { defenderClide = defender, damagePercent = damage, castleDestroyed = damage == 100, attackTrophiesEarned = trophies, territoryNodeId = node }, battleReplay = new BattleReplayTO() } });
	}

	private ClanTO CreateClan(Client c, string name)
	{
		return Send(c, new BaseReq { reqCreateClan = new ReqCreateClan { name = name, clanSettings = new ClanSettingsTO { clanType = ClanTypeTO.OpenClan } } }).respCreateClan.clan;
	}

	private RespGetClan Clan(Client c, string id)
	{
		return Send(c, new BaseReq { reqGetClan = new ReqGetClan { clanId = id } }).respGetClan;
	}

	private PlayerStateTO State(Client c)
	{
		return Send(c, new BaseReq { reqGetProfile = new ReqGetProfile { clide = c.clide } }).respGetProfile.playerState;
	}

	/// <summary>
	/// Each row is the trophies scored, the rank expected in the room and the single reward id
	/// expected. No trophies leaves the player 4th with no reward, 10 and 20 reach the podium
	/// reward, and 50 takes first.
	/// </summary>
	[Theory]
	[InlineData(0, 4, null)]
	[InlineData(10, 3, "pt_spring_podium")]
	[InlineData(20, 2, "pt_spring_podium")]
	[InlineData(50, 1, "pt_spring_first")]
	public void PersonalTournamentRewardsTheRoomsRankWhenItsTimeIsUp(int trophies, int rank, string reward)
	{
		Client me = Login("me");
		RespEnrollTournament enrolled = Send(me, new BaseReq { reqEnrollTournament = new ReqEnrollTournament { contestId = "pt_spring" } }).respEnrollTournament;
		Assert.Equal(0, enrolled.status);
		// A second enrolment, in the alliance contest through the tournament request, is refused
		// with status 1 while the first returned 0.
		Assert.Equal(1, Send(me, new BaseReq { reqEnrollTournament = new ReqEnrollTournament { contestId = "ave_siege" } }).respEnrollTournament.status);
		if (trophies > 0)
		{
			// The attack's trophies become the player's tournament score, checked just below.
			Attack(me, "npc-1", trophies);
		}
		List<PlayerTournamentTO> room = Send(me, new BaseReq { reqGetTournamentRoom = new ReqGetTournamentRoom { roomId = enrolled.tournamentRoomId } }).respGetTournamentRoom.players;
		// The room holds four players: this one and three others.
		Assert.Equal(4, room.Count);
		Assert.Equal(trophies, room.Single(t => t.clide == me.clide).score);

		// Before the tournament's time is up, validating its end yields no end notification.
		Assert.DoesNotContain(Audit(me, new BaseAuditChange { validateEndOfTournament = new ValidateEndOfTournamentAuditChange() }), n => n.personalTournamentEnd != null);
		Minutes(me, 6);
		// This attack comes after the time is up, so its 100 trophies must not count: the score
		// checked afterwards still equals the row's trophies.
		Attack(me, "npc-1", 100);
		List<NotificationTO> told = Audit(me, new BaseAuditChange { validateEndOfTournament = new ValidateEndOfTournamentAuditChange() });
		NotificationTO end = told.Single(n => n.personalTournamentEnd != null);
		Assert.Equal(NotificationType.QueuedPersonalTournamentEnd, end.notificationType);
		// A row with a null reward expects an empty list of reward ids.
		Assert.Equal(reward == null ? new string[0] : new[] { reward }, end.personalTournamentEnd.rewardIds);
		// Each reward is held as the tournament reward the game collects.
		Assert.Equal(end.personalTournamentEnd.rewardIds, told.Where(n => n.notificationType == NotificationType.PersonalTournamentReward).Select(n => n.contestThresholdReward.rewardRefId));
		Assert.Equal(trophies, State(me).playerTournamentTO.score);
		// The stored result names the room's winner: the player itself at rank 1, otherwise
		// "Aldric".
		Assert.Equal(rank == 1 ? "me" : "Aldric", State(me).contestResults.Single().playerName);
		// The end is told once: validating again returns no notifications at all.
		Assert.Empty(Audit(me, new BaseAuditChange { validateEndOfTournament = new ValidateEndOfTournamentAuditChange() }));
		// The game processing its rewards: 1st place's contestUnlock token (pt_final) is the player's at the next login.
		foreach (NotificationTO n in told.Where(n => n.contestThresholdReward != null))
		{
			// Each held reward is processed by its sequencedTimestamp, as the game does once it
			// has shown it.
			Audit(me, new BaseAuditChange { processQueuedNotification = new ProcessQueuedNotificationAuditChange { sequencedTimestamp = n.sequencedTimestamp } });
		}
		// A fresh login on the same device and a sync show the profile data the next session
		// starts with.
		ProfileDataTO data = Send(Login("me"), new BaseReq { reqSyncProfile = new ReqSyncProfile() }).respSyncProfile.playerState.profileData;
		Assert.Equal(rank == 1, data != null && data.rewardTokenIds.Contains("pt_final"));
	}

	[Fact]
	public void AStarredAttackWinsTheHonourMatchmakingPutsAtStakeInTrophiesAndTheTournament()
	{
		Client me = Login("me"), mate = Login("mate");
		Send(me, new BaseReq { reqEnrollTournament = new ReqEnrollTournament { contestId = "pt_spring" } });
		// The mate joins the clan the player creates, so it becomes a clan mate before
		// matchmaking.
		Audit(mate, new BaseAuditChange { requestJoinClan = new RequestJoinClan { clanId = CreateClan(me, "Stormcrows").id } });
		// Exactly one rival is handed out.
		PlayerRivalTO rival = Send(me, new BaseReq { reqPlayersToAttack = new ReqPlayersToAttack() }).respPlayersToAttack.otherPlayers.Single();
		// The clan mate, nearest in trophies, is never handed out.
		Assert.NotEqual(mate.clide, rival.playerState.profile.clide);
		// Gain and loss are the honour at stake, taken from the rival as matchmaking hands it out.
		Assert.Equal(new[] { 30, -10 }, new[] { rival.attackerHonourGain, rival.attackerhonourLoss });
		// Attacking with the offered gain as the trophies earned.
		Attack(me, rival.playerState.profile.clide, rival.attackerHonourGain);
		Assert.Equal(30, State(me).profile.trophy);
		// The player enrolled in pt_spring at the start, so the same 30 also count as its
		// tournament score.
		Assert.Equal(30, State(me).playerTournamentTO.score);
	}

	[Fact]
	public void LeagueSeasonPromotesTheWinnerAndLeavesAPlayerWithoutPointsUnranked()
	{
		Client winner = Login("winner"), idle = Login("idle");
		Audit(winner, new BaseAuditChange { enrollLeague = new EnrollLeagueAuditChange() });
		// Enrolment in the league is answered with a LeagueStart notification.
		Assert.Contains(Audit(idle, new BaseAuditChange { enrollLeague = new EnrollLeagueAuditChange() }), n => n.notificationType == NotificationType.LeagueStart);
		Attack(winner, "npc-1", 40);
		// Before the season's time is up, validating its end gives no league end.
		Assert.DoesNotContain(Audit(winner, new BaseAuditChange { validateEndOfLeague = new ValidateEndOfLeagueAuditChange() }), n => n.leagueEnd != null);

		Minutes(winner, 6);
		List<NotificationTO> told = Audit(winner, new BaseAuditChange { validateEndOfLeague = new ValidateEndOfLeagueAuditChange() });
		LeagueEndNotificationTO first = told.Single(n => n.leagueEnd != null).leagueEnd;
		Assert.Equal(1, first.position);
		// Its 30 premium are held as a resource reward the game collects.
		Assert.Equal(30, told.Single(n => n.resourceRewardNotification != null).resourceRewardNotification.resource.amount);
		Assert.Equal("league_bronze_1", first.rewardId);
		// The winner moves up to league_silver with a streak score of 1.
		Assert.Equal("league_silver", State(winner).profile.currentLeagueId);
		Assert.Equal(1, State(winner).profile.currentLeagueStreakScore);
		// The idle player scored nothing in the season.
		LeagueEndNotificationTO unranked = Audit(idle, new BaseAuditChange { validateEndOfLeague = new ValidateEndOfLeagueAuditChange() }).Single(n => n.leagueEnd != null).leagueEnd;
		Assert.True(string.IsNullOrEmpty(unranked.rewardId));
		Assert.Equal("league_bronze", State(idle).profile.currentLeagueId);
		// Without points it stays in league_bronze, earns no reward and is left unenrolled.
		Assert.False(State(idle).profile.enrolledInLeague);
	}

	[Fact]
	public void ClanWarScoresStarredAttacksOnRivalsAndRewardsTheWinnerByPlaceWhenItEnds()
	{
		Client leader = Login("leader"), member = Login("member");
		ClanTO clan = CreateClan(leader, "Stormcrows");
		Audit(member, new BaseAuditChange { requestJoinClan = new RequestJoinClan { clanId = clan.id } });
		// A declaration from the member starts no war, as the null clanwar shows; the leader's
		// declaration below does.
		Audit(member, new BaseAuditChange { declareWar = new DeclareWar { declareType = DeclareTypeTO.DeclareTypeWar } });
		Assert.Null(Clan(leader, clan.id).clanwar);

		List<NotificationTO> told = Audit(leader, new BaseAuditChange { declareWar = new DeclareWar { declareType = DeclareTypeTO.DeclareTypeWar } });
		Assert.Contains(told, n => n.notificationType == NotificationType.WarDeclared);
		ClanWarTO war = told.Single(n => n.notificationType == NotificationType.WarStarted).warStarted;
		// The war's rivals are the clan itself and two npc clans, in this order.
		Assert.Equal(new[] { clan.id, "npc-clan-1", "npc-clan-2" }, war.rivals.Select(r => r.clanId));
		Assert.Equal(ClanWarStatusTO.InProgress, war.clanwarStatus);

		// Stars share the war points (warPointGainPercentages by stars 0, 0.33, 0.66, 1 of 10): 3 stars 10, 1 star 3; a clan mate earns none.
		Attack(leader, "npc-3", 5);
		// The second three-star attack brings the clan's contest points to 20, 10 from each.
		Assert.Equal(20, Attack(leader, "npc-2", 5).Single(n => n.notificationType == NotificationType.ClanContestChange).clanContestChange.contestPoints);
		// 50 damage leaves the castle standing, a one-star attack worth 3.
		Attack(member, "npc-1", 5, null, 50);
		// An attack on the leader, a clan mate, adds nothing.
		Attack(member, leader.clide, 5);
		RespGetClan now = Clan(leader, clan.id);
		// 23 is the leader's 20 plus the member's 3.
		Assert.Equal(23, now.clanwar.rivals.Single(r => r.clanId == clan.id).warPoints);
		Assert.Equal(new[] { 20, 3 }, new[] { leader, member }.Select(c => now.clan.members.Single(m => m.clide == c.clide).pointsContributed));

		Audit(leader, new BaseAuditChange { validateEndOfWar = new ValidateEndOfWarAuditChange() });
		// Validating before the war's time is up leaves it in progress.
		Assert.Equal(ClanWarStatusTO.InProgress, Clan(leader, clan.id).clanwar.clanwarStatus);
		Minutes(leader, 6);
		List<NotificationTO> end = Audit(leader, new BaseAuditChange { validateEndOfWar = new ValidateEndOfWarAuditChange() });
		ClanWarFinishedTO finished = end.Single(n => n.warFinished != null).warFinished;
		// With 23 points the clan finishes first, ahead of both npc clans.
		Assert.Equal(new[] { 1, 2, 3 }, new[] { clan.id, "npc-clan-1", "npc-clan-2" }.Select(id => finished.clanwar.rivals.Single(r => r.clanId == id).finishPosition));
		Assert.Equal(20, finished.resourceReward.amount);
		// The reward itself is a held resource reward the game collects (the client then reports it in its resources).
		Assert.Equal(20, end.Single(n => n.notificationType == NotificationType.ResourceReward && n.resourceRewardNotification.autoConsume).resourceRewardNotification.resource.amount);
		Assert.Equal(1, Clan(leader, clan.id).clan.warsWon);
		// A member away at the end has it with the login (the game's login phase, whose sync counts the war), not again after.
		Assert.Contains(Send(member, new BaseReq { reqSyncProfile = new ReqSyncProfile() }).notifications.notifications, n => n.warFinished != null);
		// The sync already told the member, so an empty audit brings no second warFinished.
		Assert.DoesNotContain(Audit(member), n => n.warFinished != null);

		// A war lost in 2nd place (10 points to Iron Wolves' 15) pays nothing: the game reads any reward as the win.
		Audit(leader, new BaseAuditChange { declareWar = new DeclareWar { declareType = DeclareTypeTO.DeclareTypeWar } });
		// One three-star attack, 10 points, for this second war.
		Attack(leader, "npc-2", 5);
		Minutes(leader, 6);
		ClanWarFinishedTO lost = Audit(leader, new BaseAuditChange { validateEndOfWar = new ValidateEndOfWarAuditChange() }).Single(n => n.warFinished != null).warFinished;
		// 2nd place pays an amount of 0.
		Assert.Equal(new[] { 2, 0 }, new[] { lost.clanwar.rivals.Single(r => r.clanId == clan.id).finishPosition, lost.resourceReward.amount });
	}

	[Fact]
	public void TerritoryNodesAreWonNextToOwnedOnesAndWeaponsAreBoughtFromTheChestInTheWar()
	{
		Client leader = Login("leader");
		ClanTO clan = CreateClan(leader, "Stormcrows");
		// All 900 solid go into the war chest, leaving the player 100, as the next line checks.
		RespDonateWarChest donated = Send(leader, new BaseReq { reqDonateWarChest = new ReqDonateWarChest { resourceToDonate = new ResourceTO { resourceType = ResourceTypeTO.Solid, amount = 900 } } }).respDonateWarChest;
		Assert.Equal(900, donated.resourceTaken.amount);
		Assert.Equal(100, State(leader).profile.resources.Single(r => r.resourceType == ResourceTypeTO.Solid).amount);
		// A donation larger than what is left takes only the 100 the player still has.
		Assert.Equal(100, Send(leader, new BaseReq { reqDonateWarChest = new ReqDonateWarChest { resourceToDonate = new ResourceTO { resourceType = ResourceTypeTO.Solid, amount = 500 } } }).respDonateWarChest.resourceTaken.amount);

		Audit(leader, new BaseAuditChange { declareWar = new DeclareWar { declareType = DeclareTypeTO.DeclareTypeTerritoryWar } });
		// The first territory war declaration starts no war; after 16 more minutes the same
		// declaration does.
		Assert.Null(Clan(leader, clan.id).clanwar);
		Minutes(leader, 16);
		Audit(leader, new BaseAuditChange { declareWar = new DeclareWar { declareType = DeclareTypeTO.DeclareTypeTerritoryWar } });
		RespGetClan at = Clan(leader, clan.id);
		Assert.True(at.clanwar.isTerritoryWar);
		// The clan starts the territory war owning isle_a.
		Assert.Equal(clan.id, at.territoryWar.nodes.Single(n => n.nodeId == "isle_a").ownedClanId);
		string warId = at.clanwar.warId;

		// isle_b borders the clan's isle_a; isle_c is another clan's.
		Attack(leader, "npc-1", 5, "isle_c");
		// An attack on isle_c, not next to the clan's isles, puts no clan on the node.
		Assert.Empty(Clan(leader, clan.id).territoryWar.nodes.Single(n => n.nodeId == "isle_c").clans);
		Attack(leader, "npc-1", 5, "isle_b", 50);
		Audit(leader, new BaseAuditChange { finaliseTerritoryNode = new FinaliseTerritoryNodeAuditChange { warId = warId, nodeId = "isle_b" } });
		// After a 50-damage attack, finalising isle_b leaves it unowned.
		Assert.Null(Clan(leader, clan.id).territoryWar.nodes.Single(n => n.nodeId == "isle_b").ownedClanId);
		Attack(leader, "npc-1", 5, "isle_b");
		// After a full attack, finalising isle_b makes it the clan's and says so in a
		// territoryNodeClanChange notification.
		List<NotificationTO> owned = Audit(leader, new BaseAuditChange { finaliseTerritoryNode = new FinaliseTerritoryNodeAuditChange { warId = warId, nodeId = "isle_b" } });
		Assert.Contains(owned, n => n.territoryNodeClanChange != null && n.territoryNodeClanChange.nodeId == "isle_b" && n.territoryNodeClanChange.owned);
		Assert.Equal(clan.id, Clan(leader, clan.id).territoryWar.nodes.Single(n => n.nodeId == "isle_b").ownedClanId);

		ReqPlaceWarWeapon banner = new ReqPlaceWarWeapon { weaponId = "weapon_banner", territoryNodeId = "isle_z", territoryWarId = warId };
		// A node id the territory lacks is refused as invalidNodeId.
		Assert.Equal(WarWeaponPlaceResult.invalidNodeId, Send(leader, new BaseReq { reqPlaceWarWeapon = banner }).respPlaceWarWeapon.placementResult);
		banner.territoryNodeId = "isle_e";
		Assert.Equal(WarWeaponPlaceResult.nodeAlreadyTaken, Send(leader, new BaseReq { reqPlaceWarWeapon = banner }).respPlaceWarWeapon.placementResult);
		banner.territoryNodeId = "isle_d";
		Assert.Equal(WarWeaponPlaceResult.success, Send(leader, new BaseReq { reqPlaceWarWeapon = banner }).respPlaceWarWeapon.placementResult);
		// Placing the same banner on isle_d right after its success is refused as placedRecently.
		Assert.Equal(WarWeaponPlaceResult.placedRecently, Send(leader, new BaseReq { reqPlaceWarWeapon = banner }).respPlaceWarWeapon.placementResult);
		ReqPlaceWarWeapon wall = new ReqPlaceWarWeapon { weaponId = "weapon_wall", territoryNodeId = "isle_d", territoryWarId = warId };
		// The wall costs more than the chest holds after the banner.
		Assert.Equal(WarWeaponPlaceResult.warChestCantAfford, Send(leader, new BaseReq { reqPlaceWarWeapon = wall }).respPlaceWarWeapon.placementResult);
		wall.territoryNodeId = "isle_b";
		Assert.Equal(WarWeaponPlaceResult.nodeAlreadyTaken, Send(leader, new BaseReq { reqPlaceWarWeapon = wall }).respPlaceWarWeapon.placementResult);
		// The 900 donated less the banner leaves 800, so neither refused placement took anything
		// from the chest.
		Assert.Equal(800, Clan(leader, clan.id).clanwar.rivals.Single(r => r.clanId == clan.id).chestInWar.resources.Single().amount);

		GameConfigTo changed = Server.GameData.Config();
		changed.territoryWarRewards.Single().gas = 910;
		// The config is changed on the server after the war started, and the reward below follows
		// the changed value.
		server.ChangeConfig(changed);
		Minutes(leader, 6);
		TerritoryWarFinishedNotificationTO end = Audit(leader, new BaseAuditChange { validateEndOfWar = new ValidateEndOfWarAuditChange() }).Single(n => n.territoryWarFinished != null).territoryWarFinished;
		Assert.Equal(30, end.territoryWarFinishedResults.clanResults.Single(r => r.clanId == clan.id).territoryPoints);
		// The clan finishes first with 30 territory points.
		Assert.Equal(1, end.territoryWarFinishedResults.clanResults.Single(r => r.clanId == clan.id).finishPosition);
		// The winner is paid the gas the game offers (territoryWarRewards by the clan's total castle level), of the config served now.
		Assert.Equal(new object[] { ResourceTypeTO.Gas, 910 }, new object[] { end.resourceReward.resourceType, end.resourceReward.amount });
	}

	[Fact]
	public void AllianceContestEnrolsInItsWindowRanksTheClansAndEndsWithTheWinner()
	{
		Client leader = Login("leader");
		ClanTO clan = CreateClan(leader, "Stormcrows");
		ReqEnrollContest contest = new ReqEnrollContest { contestId = "ave_siege" };
		// Before its enrolment window opens the contest refuses with status 1; after 9 minutes it
		// accepts with 0.
		Assert.Equal(1, Send(leader, new BaseReq { reqEnrollContest = contest }).respEnrollContest.status);
		Minutes(leader, 9);
		Assert.Equal(0, Send(leader, new BaseReq { reqEnrollContest = contest }).respEnrollContest.status);
		for (int i = 0; i < 3; i++)
		{
			// Three full attacks give the clan 30 contest points.
			Attack(leader, "npc-3", 5);
		}
		List<ClanLeaderboardTO> standings = Send(leader, new BaseReq { reqGetContestLeaderboard = new ReqGetContestLeaderboard { contestId = "ave_siege", numOfClans = 10 } }).respGetContestLeaderboard.topClans;
		Assert.Equal(new[] { clan.id, "npc-clan-1", "npc-clan-2" }, standings.Select(k => k.id));
		// The leaderboard is ordered by score, the clan's 30 ahead of the npc clans' 25 and 10.
		Assert.Equal(new[] { 30, 25, 10 }, standings.Select(k => k.score));

		Minutes(leader, 6);
		List<NotificationTO> end = Audit(leader, new BaseAuditChange { validateEndOfContest = new ValidateEndOfContestAuditChange() });
		Assert.Equal(ContestStatusTO.CSFinished, end.Single(n => n.notificationType == NotificationType.ContestFinished).contestFinished.status);
		Assert.Equal("Stormcrows", end.Single(n => n.notificationType == NotificationType.ContestResult).contestResult.clanName);
		// The player's stored contest result names its clan as the winner.
		Assert.Equal("Stormcrows", State(leader).contestResults.Single().clanName);
	}

	[Fact]
	public void AllianceContestHoldsTheRewardsTheClanEarnedAndPaysThemWhenTheGameProcessesThem()
	{
		Client leader = Login("leader");
		CreateClan(leader, "Stormcrows");
		Minutes(leader, 9);
		Send(leader, new BaseReq { reqEnrollContest = new ReqEnrollContest { contestId = "ave_siege" } });
		Attack(leader, "npc-3", 5);
		Attack(leader, "npc-3", 5);
		// After 6 more minutes the contest's time is up.
		Minutes(leader, 6);
		// 20 points reach ave_siege_20's threshold; 2nd place (Iron Wolves 25) doesn't reach ave_siege_top's 1st.
		NotificationTO reward = Audit(leader, new BaseAuditChange { validateEndOfContest = new ValidateEndOfContestAuditChange() }).Single(n => n.notificationType == NotificationType.AvEContestReward);
		// Only the threshold reward is held; it is paid when the game processes it.
		Assert.Equal("ave_siege_20", reward.contestThresholdReward.rewardRefId);
		Audit(leader, new BaseAuditChange { processQueuedNotification = new ProcessQueuedNotificationAuditChange { sequencedTimestamp = reward.sequencedTimestamp } });
		// The player holds 120 premium once the reward has been processed.
		Assert.Equal(120, State(leader).profile.resources.Single(r => r.resourceType == ResourceTypeTO.Premium).amount);
	}
}
