// Competition jobs run from the start with the player's input lines: leaderboards, personal tournaments,
// clan tournaments, leagues, alliance contests and clan wars; the end of each is reached by moving the debug clock.
using System.Linq;
using com.torvinex.commands.debug;
using com.torvinex.panda.proto;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
	public class CompetitionTests
	{
		const string Root = "UIRootInst/Camera/";
		const string Buttons = PlayerRun.Hud + "/NormalContainer/Buttons/";
		const string Side = PlayerRun.Hud + "/DynamicPanel/SideBar(Clone)";
		const string Alliance = Side + "/Holder/AlliancePanel";

		/// <summary>From the home village; the client's clock is app-wide, so a move made here is undone after.</summary>
		static void Home(System.Action<PlayerRun> job)
		{
			ServerTime.GetInstance().ResetDebug();
			try
			{
				using (PlayerRun run = new PlayerRun())
				{
					Assert.True(run.ReachHome());
					run.Lines("wait 2");
					job(run);
				}
			}
			finally
			{
				ServerTime.GetInstance().ResetDebug();
			}
		}

		/// <summary>Moves the server's clock (the code's debug command) and the client's by the same minutes.</summary>
		static void Clock(PlayerRun run, double minutes)
		{
			long ms = (long)(minutes * 60000);
			new DebugMoveServerTime(ms).execute();
			ServerTime.GetInstance().AddDebug(ms);
			run.Lines("wait 1");
		}

		/// <summary>What `screen` printed from the panel's line on.</summary>
		static string From(string screen, string panel)
		{
			int at = screen.IndexOf(panel);
			Assert.True(at >= 0, panel);
			return screen.Substring(at);
		}

		static bool InOrder(string text, params string[] names)
		{
			int[] at = names.Select(n => text.IndexOf("\"" + n + "\"")).ToArray();
			return at.All(i => i >= 0) && at.Zip(at.Skip(1), (a, b) => a < b).All(x => x);
		}

		/// <summary>The player makes a clan through the side bar (the social jobs' lines) and leads it.</summary>
		static void JoinNewClan(PlayerRun run)
		{
			run.Lines("tap " + Side + "/AllianceButton", "tap " + Alliance + "/TabContents/SideBarJoinClanTab(Clone)/CreateButton",
				"type " + Root + "ClanSettingsPanel(Clone)/Content/ClanSettingsGeneral(Clone)/Name Stormcrows", "tap " + Root + "ClanSettingsPanel(Clone)/SaveButton",
				"wait 3", "tap " + Root + "WelcomeToClanPanel(Clone)/CloseButton");
			Assert.Equal("Stormcrows", GameManager.instance.profile.GetClanName());
		}

		[Fact]
		public void LeaderboardRanksPlayersAndClansAndOpensAPlayersMenu()
		{
			Home(run =>
			{
				string players = From(run.Lines("tap " + Buttons + "MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/LeaderboardButton", "wait 1", "screen"), "LeaderboardPanelConquest(Clone)");
				Assert.True(InOrder(players, "Corvin", "Aldric", "Brienne", "player-1"));
				Assert.Equal(0, run.ServerState().profile.trophy);

				string clans = run.Lines("tap " + Root + "LeaderboardPanelConquest(Clone)/ClansButton", "wait 1", "screen");
				Assert.Contains("\"Iron Wolves\"", clans);
				string conquest = run.Lines("tap " + Root + "LeaderboardPanelConquest(Clone)/ConquestButton", "wait 1", "screen");
				Assert.True(InOrder(From(conquest, "Conquest"), "Iron Wolves", "Red Hawks"));

				run.Lines("tap " + Root + "LeaderboardPanelConquest(Clone)/PlayersButton", "wait 1",
					"tap " + Root + "LeaderboardPanelConquest(Clone)/Players/Table/000001/Regular/More");
				LeaderboardPlayerContextMenu menu = Object.FindObjectOfType<LeaderboardPlayerContextMenu>();
				Assert.Equal("npc-3", menu.clide);
			});
		}

		[Fact]
		public void PersonalTournamentEnrolsIntoARoomAndEndsLostWithoutPoints()
		{
			Home(run =>
			{
				string intro = run.Lines("tap " + Buttons + "ContestButton", "wait 1", "screen");
				Assert.Contains("PersonalContestIntroDialog(Clone)", intro);
				string room = run.Lines("tap " + Root + "PersonalContestIntroDialog(Clone)/EnrollButton", "wait 2", "screen");
				Assert.Contains("\"Aldric\"", room);
				Assert.Contains("Header  \"Spring Tournament\"", room);
				Assert.Equal("pt_spring-room", GameManager.instance.profile.activePersonalContest.roomId);
				Assert.Equal("pt_spring", run.ServerState().playerTournamentTO.contestId);

				Clock(run, 6);
				Assert.True(run.RunUntil(() => Object.FindObjectOfType<PersonalTournamentLostPanel>() != null, 30));
				Assert.True(GameManager.instance.profile.activePersonalContest.rewarded);
				PlayerTournamentTO entry = run.ServerState().playerTournamentTO;
				Assert.True(entry.rewarded);
				Assert.Empty(entry.rewardId);
			});
		}

		[Fact]
		public void ClanTournamentShowsTheStandingsAndItsEndPlace()
		{
			Home(run =>
			{
				JoinNewClan(run);
				string board = run.Lines("tap " + Buttons + "MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/LeaderboardButton", "wait 1",
					"tap " + Root + "LeaderboardPanelConquest(Clone)/ContestButton", "wait 2", "screen");
				Assert.True(InOrder(From(board, "ClanTournamentPanel"), "Iron Wolves", "Red Hawks", "Stormcrows"));

				run.Lines("tap " + Root + "LeaderboardPanelConquest(Clone)/CloseButton");
				int solid = GameManager.instance.profile.GetResource(ResourceTypes.Solid);
				Clock(run, 16);
				Assert.True(run.RunUntil(() => Object.FindObjectOfType<ClanTournamentEndPanel>() != null, 30));
				FeedClanTournamentEnded end = GameManager.instance.FeedCollection.FeedItems.OfType<FeedClanTournamentEnded>().Single();
				Assert.Equal(3, end.GetClanTournamentPosition());
				Assert.Equal("ct_tier_2", end.GetClanTournamentRewardTemplate().id);
				Assert.Equal(0, run.ServerState().clan.tournamentScore);
				Assert.Contains("Prizes  \"Your clan earned a reward.\"", run.Lines("screen"));
				run.Lines("tap " + Root + "AllianceTournamentWonPanel(Clone)/ContinueButton", "wait 3");
				// Its 1,000 Solid come as a held reward the game collects: the client and the server hold them.
				Assert.True(run.RunUntil(() => run.ServerState().profile.resources.Single(r => r.resourceType == ResourceTypeTO.Solid).amount == solid + 1000, 30));
				Assert.Equal(solid + 1000, GameManager.instance.profile.GetResource(ResourceTypes.Solid));
			});
		}

		[Fact]
		public void LeagueRoomShowsTheRivalsAndTheSeasonEndsUnranked()
		{
			Home(run =>
			{
				// A starred attack enrols the player (what a won battle's outcome calls).
				LeagueHelper.EnrollIfRequired();
				Assert.True(run.RunUntil(() => GameManager.instance.profile.GetLeagueTemplate() != null, 15));
				Assert.True(run.ServerState().profile.enrolledInLeague);

				string room = run.Lines("tap " + Buttons + "LeagueButton", "wait 2", "screen");
				Assert.True(InOrder(From(room, "LeagueLeaderboard(Clone)"), "Aldric", "Corvin", "player-1"));

				Clock(run, 6);
				// The open room asks the server to end the season once its time is up.
				Assert.True(run.RunUntil(() => GameManager.instance.FeedCollection.FeedItems.OfType<FeedLeagueEnded>().Any(), 30));
				run.Lines("tap " + Root + "LeagueLeaderboard(Clone)/CloseButton");
				Assert.True(run.RunUntil(() => Object.FindObjectOfType<LeagueFinishedPanel>() != null, 30));
				Assert.False(run.ServerState().profile.enrolledInLeague);
				Assert.True(string.IsNullOrEmpty(GameManager.instance.FeedCollection.FeedItems.OfType<FeedLeagueEnded>().Single().GetRewardId()));
			});
		}
	
		static T Shown<T>(PlayerRun run) where T : Object
		{
			Assert.True(run.RunUntil(() => Object.FindObjectOfType<T>() != null, 30), typeof(T).Name + " not shown; panels open " + RootUI.HasPanels + ", feed "
				+ string.Join(",", GameManager.instance.FeedCollection.FeedItems.Select(f => f.GetType().Name)) + ", war " + (GameManager.instance.profile.GetClanWar() == null ? "-" : GameManager.instance.profile.GetClanWar().Status.ToString()));
			return Object.FindObjectOfType<T>();
		}

		/// <summary>Closes each of the panels (view name, close button) as it shows, in whatever order they come.</summary>
		static void ClosePanels(PlayerRun run, params (string view, string button)[] panels)
		{
			System.Collections.Generic.List<string> left = panels.Select(p => p.view).ToList();
			for (int i = 0; i < 60 && left.Count > 0; i++)
			{
				run.Lines("wait 1");
				foreach ((string view, string button) in panels.Where(p => left.Contains(p.view) && GameObject.Find(Root + p.view + "(Clone)") != null))
				{
					run.Lines("tap " + Root + view + "(Clone)/" + button);
					left.Remove(view);
				}
			}
			Assert.Empty(left);
		}

		/// <summary>Fills the clan's war chest from the side bar's war chest tab (the second option: 10 % of the storage cap, 600).</summary>
		static void DonateToWarChest(PlayerRun run)
		{
			run.Lines("tap " + Alliance + "/Tabs/WarchestTab", "tap " + Alliance + "/TabContents/SideBarWarchestTab(Clone)/DonateButton", "wait 1",
				"tap " + Root + "DonateWarChest(Clone)/Donate/Solid2", "tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 2", "tap " + Root + "BasicDialogImage(Clone)/OkButton",
				"tap " + Root + "DonateWarChest(Clone)/CancelButton");
		}

		/// <summary>Moves to the territory war's window: the clan tournament has ended meanwhile and its panel is closed.</summary>
		static void ToWarTime(PlayerRun run)
		{
			Clock(run, 16);
			Shown<ClanTournamentEndPanel>(run);
			run.Lines("tap " + Root + "AllianceTournamentWonPanel(Clone)/ContinueButton");
		}

		static string DeclareFromWarTab(PlayerRun run, string choice)
		{
			string offered = run.Lines("tap " + Alliance + "/Tabs/WarTab", "tap " + Alliance + "/TabContents/ClanWarTab(Clone)/DeclareWarButton", "wait 1", "screen");
			run.Lines("tap " + Root + "DeclareWarOrConquest(Clone)/" + choice + "/DeclareButton");
			return offered;
		}

		[Fact]
		public void ClanWarIsDeclaredAgainstTheOtherClansAndEndsWithItsPlacesAndContributions()
		{
			Home(run =>
			{
				JoinNewClan(run);
				DonateToWarChest(run);
				Assert.Equal(600, run.ServerState().clan.warChest.resources.Single(r => r.resourceType == ResourceTypeTO.Solid).amount);
				ToWarTime(run);
				Assert.Contains("DeclareWarOrConquest(Clone)", DeclareFromWarTab(run, "War"));
				run.Lines("tap " + Root + "BasicDialog(Clone)/OkButton");
				Shown<ClanWarStartedPanel>(run);
				Assert.True(InOrder(From(run.Lines("screen"), "ClanWarStartedPanel(Clone)"), "Stormcrows", "Iron Wolves", "Red Hawks"));
				Assert.Equal(ClanWarStatusTO.InProgress, GameManager.instance.profile.GetClanWar().Status);
				Assert.Equal(3, run.ServerState().clanWar.rivals.Count);

				// The clan's row in the war tab (last, without points) opens its contributions.
				string board = run.Lines("tap " + Root + "ClanWarStartedPanel(Clone)/ContinueButton", "tap " + Alliance + "/Tabs/WarTab",
					"tap " + Alliance + "/TabContents/ClanWarTab(Clone)/ActiveHolder/ClanWarActiveTab(Clone)/Scroll/Rival3/MoreButton", "wait 1",
					"tap " + Root + "ClanWarContextInfo(Clone)/ContributionButton", "wait 1", "screen");
				Assert.Contains("\"" + GameManager.instance.profile.username + "\"", From(board, "WarContributionLeaderboard(Clone)"));

				// Once its time is up, the war tab opened again asks the server to end the war.
				run.Lines("tap " + Root + "WarContributionLeaderboard(Clone)/CloseButton");
				Clock(run, 6);
				run.Lines("tap " + Alliance + "/Tabs/ChatTab", "tap " + Alliance + "/Tabs/WarTab");
				Assert.True(run.RunUntil(() => GameManager.instance.FeedCollection.FeedItems.Any(f => f.GetType().Name == "FeedClanWarFinishedItem"), 30));
				ClanWarTO war = run.ServerState().clanWar;
				Assert.Equal(ClanWarStatusTO.Finished, war.clanwarStatus);
				Assert.Equal(3, war.rivals.Single(r => r.clanName == "Stormcrows").finishPosition);
				Assert.Equal(1, run.ServerState().clan.warsFought);
				Assert.Equal(ClanWarStatusTO.Finished, GameManager.instance.profile.GetClanWar().Status);
			});
		}

		[Fact]
		public void TerritoryWarOpensTheMapWhereAWeaponIsPlacedAndEndsInAnArmistice()
		{
			Home(run =>
			{
				// Past the onboarding's battle, where the game sends a player's first searches: node_1 completed, logged in again.
				run.Server.ChangePlayer(GameManager.instance.profile.clide, s => s.nodeProgress.Add(new NodeProgressTO { nodeId = "node_1", completed = true, stars = 3 }));
				GameManager.instance.GotoLogin();
				run.Lines("wait 3");
				Assert.True(run.ReachHome());
				JoinNewClan(run);
				DonateToWarChest(run);
				ToWarTime(run);
				DeclareFromWarTab(run, "Conquest");
				run.Lines("tap " + Root + "ConquestAreYouSure(Clone)/ConfirmButton", "tap " + Root + "BasicDialog(Clone)/OkButton");
				Assert.True(run.RunUntil(() => GameManager.instance.profile.IsInActiveTerritoryWar(), 20));
				run.RunUntil(() => Object.FindObjectOfType<ClanWarStartedPanel>() != null, 10);
				run.Lines("tap " + Root + "ClanWarStartedPanel(Clone)/ContinueButton", "tap " + Buttons + "ContestButton");
				string map = From(run.Lines("wait 3", "screen"), "TerritoryMapUI(Clone)");
				Assert.True(InOrder(map, "Stormcrows", "Iron Wolves", "Red Hawks"));

				// isle_b, next to the clan's start, gets a banner from the chest.
				string menu = From(run.Lines("tap " + Root + "TerritoryMapUI(Clone)/Nodes/TerritoryNodeUI(Clone)", "wait 1", "screen"), "Context");
				Assert.Contains("BattleButton", menu);
				run.Lines("tap " + Root + "TerritoryMapUI(Clone)/Context/TacticsButton", "wait 1");
				string tactics = Object.FindObjectOfType<TacticsPanel>().name.Replace("(Clone)", "");
				run.Lines("tap " + Root + tactics + "(Clone)/Weapon1/BuyButton", "tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 3");
				ClanWarRivalTO mine = run.ServerState().clanWar.rivals.Single(r => r.clanName == "Stormcrows");
				Assert.Equal("isle_b", mine.placedWeapons.Single().nodeId);
				Assert.Equal(400, mine.chestInWar.resources.Single().amount);
				Assert.Contains(GameManager.instance.profile.GetClanWar().GetAllWeapons(), w => w.nodeId == "isle_b");

				// The node's battle from its context, against a rival clan's member: one energy spent, on the client and at the server.
				int energy = GameManager.instance.profile.GetEnergyCountForCurrentWar();
				run.Lines("tap " + Root + "TerritoryMapUI(Clone)/Context/BattleButton", "wait 4");
				run.Lines(BattleJobTests.AttackAndGiveUp());
				Assert.True(run.RunUntil(() => Object.FindObjectOfType<BattleResultOverlay>() != null, 150));
				Assert.Equal(energy - 1, GameManager.instance.profile.GetEnergyCountForCurrentWar());
				Assert.Equal(energy - 1, run.ServerState().profile.energy.quantity);
				Assert.Contains(WorldView.current.battleManager.GetOutcome().defenderClide, new[] { "npc-1", "npc-2", "npc-3" });
				string back = run.Lines("tap " + Root + "BattleResult(Clone)/DoneButton", "wait 4", "screen");
				Assert.Contains("\"" + (energy - 1) + " attacks\"", From(back, "TerritoryMapUI(Clone)"));
				run.Lines("tap " + Root + "TerritoryMapUI(Clone)/Hud/BottomBar/HomeButton", "wait 3");
				Clock(run, 30);
				// Back home the side bar is closed: its war tab asks the server to end the war; once over, it shows the armistice that follows.
				run.Lines("tap " + Side + "/AllianceButton", "tap " + Alliance + "/Tabs/ChatTab", "tap " + Alliance + "/Tabs/WarTab");
				Assert.True(run.RunUntil(() => GameManager.instance.FeedCollection.FeedItems.Any(f => f.GetType().Name == "FeedTerritoryWarFinishedItem"), 30));
				string armistice = run.Lines("tap " + Alliance + "/Tabs/ChatTab", "tap " + Alliance + "/Tabs/WarTab", "wait 2", "screen");
				Assert.Contains("ArmisticeTab(Clone)", armistice);
				Assert.Equal(ClanWarStatusTO.Finished, run.ServerState().clanWar.clanwarStatus);
			});
		}

		[Fact]
		public void AllianceContestIsEnrolledRankedAndEndsInTheHallOfFame()
		{
			Home(run =>
			{
				JoinNewClan(run);
				Clock(run, 9);
				run.Lines("tap " + Alliance + "/Tabs/WarTab", "tap " + Alliance + "/TabContents/AveTab(Clone)/Enrolling/EnrollButton", "tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 3");
				Assert.Equal("ave_siege", run.ServerState().clan.contest.contestId);
				Assert.Equal(ContestStatusTO.CSInProgress, GameManager.instance.profile.GetClan().ActiveContest.GetContestStatus());
				// The active tab's reward ladder, down to its bottom rung.
				Assert.Contains("Name  \"Take part\"", run.Lines("screen"));

				string board = run.Lines("tap " + Alliance + "/TabContents/AveTab(Clone)/Active/LeaderboardButton", "wait 2", "screen");
				Assert.True(InOrder(From(board, "LeaderboardPanelConquest(Clone)"), "Iron Wolves", "Red Hawks", "Stormcrows"));
				run.Lines("tap " + Root + "LeaderboardPanelConquest(Clone)/CloseButton");

				Clock(run, 6);
				run.Lines("tap " + Alliance + "/Tabs/ChatTab", "tap " + Alliance + "/Tabs/WarTab");
				// The contest's end and the clan tournament's end (both past now) come as panels, one after the other.
				ClosePanels(run, ("ContestOverDialog", "ContinueButton"), ("BigImagePopup", "CloseButton"), ("AllianceTournamentWonPanel", "ContinueButton"));
				Assert.Equal(ContestStatusTO.CSFinished, run.ServerState().clan.contest.status);
				string fame = run.Lines("tap " + Buttons + "MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/HallOfFameButton", "wait 1", "screen");
				Assert.Contains("HallOfFameItem(Clone)", From(fame, "HallOfFamePanel(Clone)"));
				Assert.Equal("Iron Wolves", run.ServerState().contestResults.Single().clanName);
			});
		}
	}
}
