// Battle jobs from the start with the input lines: a campaign node won (13), another player attacked (12),
// the battle log's replay and revenge (14).
using System;
using System.IO;
using System.Linq;
using com.torvinex.panda.proto;
using Server;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
	public class BattleJobTests
	{
		const string Ui = "UIRootInst/Camera/";
		const string Deploy = Ui + "BattleHUD(Clone)/DeployBar/Grid/BattleDeployTroopItem(Clone)";

		// The screen point of a ground tile, where the player touches to deploy.
		static string Touch(int x, int z)
		{
			Vector3 p = WorldView.current.Camera.WorldToScreenPoint(new Vector3(x, 0, z));
			return "touch " + (int)p.x + " " + (int)p.y;
		}

		// Every troop of the start's army on the ground west of the village: the commander first (the defence
		// shoots at it alone for a while), then swordsmen and archers.
		static string[] DeployAll()
		{
			return new[] { "tap " + Deploy, Touch(12, 16), "tap " + Deploy + "#2" }.Concat(Enumerable.Range(18, 10).Select(z => Touch(12, z)))
				.Concat(new[] { "tap " + Deploy + "#3" }).Concat(Enumerable.Range(10, 5).Select(z => Touch(14, z))).ToArray();
		}

		// A few swordsmen on the free edge of a start village, the battle run a while, then given up.
		internal static string[] AttackAndGiveUp()
		{
			return new[] { "tap " + Deploy + "#2" }.Concat(Enumerable.Range(12, 4).Select(z => Touch(3, z)))
				.Concat(new[] { "wait 15", "tap " + Ui + "BattleHUD(Clone)/DoneButton", "tap " + Ui + "BasicDialogTwoBtn(Clone)/OkButton" }).ToArray();
		}

		// Siege mode starts once no defence stands, often while the army still goes in: a touch while its banner holds
		// the battle is ignored, and the camera zooms out after it (the touch points were taken before). What is left
		// of the swordsmen and archers goes in then.
		static void DeployLeft(PlayerRun run)
		{
			BattleManager battle = WorldView.current.battleManager;
			Assert.True(run.RunUntil(() => battle.IsInSiegeMode() && UnityEngine.Object.FindObjectOfType<SiegeModeDialog>() == null, 150));
			run.Lines("wait 1");
			foreach (string[] left in new[] { new[] { "#2", "TRP_swordsman_1" }, new[] { "#3", "TRP_archer_1" } })
				for (int n = battle.GetTroopTypeAvailable(left[1]); n > 0; n--) run.Lines("tap " + Deploy + left[0], Touch(12, 16 + n));
		}

		static bool ResultShown(PlayerRun run)
		{
			return run.RunUntil(() => UnityEngine.Object.FindObjectOfType<BattleResultOverlay>() != null, 150);
		}

		[Fact]
		public void CampaignNodeWonAndCompleted()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string map = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3", "tap MapView(Clone)/MapNodeView(Clone)", "screen");
				Assert.Contains("MapNodeView(Clone)#2", map);
				Assert.Contains("Label  \"Attack\"", map);
				run.Lines("tap " + Ui + "WorldMapUI(Clone)/NodeInfoPanel/GoButton", "wait 3", "screen");
				// Siege mode once the cannon is down: the battle paused under the SiegeMode banner, then on with the
				// siege swordsmen walking in by themselves (2, as set).
				BattleManager battle = WorldView.current.battleManager;
				int added = -1;
				battle.onSiegeModeStarted += () =>
				{
					SiegeModeDialog banner = UnityEngine.Object.FindObjectOfType<SiegeModeDialog>();
					int before = WorldView.current.world.tilemap.GetNumAttackersAlive();
					Action resume = banner.OnClose;
					banner.OnClose = () => { added = WorldView.current.world.tilemap.GetNumAttackersAlive() - before; resume(); };
				};
				// The bonus camp's archers go in too (the bar's fourth slot).
				run.Lines(DeployAll().Concat(new[] { "tap " + Deploy + "#4", Touch(14, 16) }).ToArray());
				Assert.True(run.RunUntil(() => added >= 0, 150));
				Assert.True(battle.IsInSiegeMode());
				Assert.Equal(2, added);
				Assert.DoesNotContain("SiegeMode(Clone)", run.Lines("screen"));
				DeployLeft(run);
				if (!battle.HasSpentBonusAttackingTroops()) run.Lines("tap " + Deploy + "#4", Touch(12, 16));
				Assert.True(ResultShown(run));
				// The loot counts up to its amount.
				string result = run.Lines("wait 3", "screen");
				Assert.Contains("Number  \"300 / 300\"", result);
				Assert.Equal(3, UnityEngine.Object.FindObjectOfType<BattleResultOverlay>().starsEarnedViewComp.starsGOs.Count(s => s.activeSelf));
				run.Lines("tap " + Ui + "BattleResult(Clone)/DoneButton", "wait 4");

				Assert.NotNull(MapView.current);
				NodeProgress progress = GameManager.instance.profile.NodeProgression.GetNodeProgress("node_1");
				Assert.True(progress.completed);
				Assert.Equal(3, progress.stars);
				Assert.Equal(1300, GameManager.instance.profile.GetResource(ResourceTypes.Solid));
				run.Lines("wait 3");
				PlayerStateTO state = run.ServerState();
				Assert.Contains(state.nodeProgress, n => n.nodeId == "node_1" && n.completed && n.stars == 3);
				Assert.Equal(1300, state.profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount);
				Assert.All(state.troops, t => Assert.Equal(0, t.count));

				// The bonus camp spent: its cooldown runs (client and server); home, its skip action and the diamond
				// confirm end it for the game's price.
				TroopCampComponent camp = GameManager.instance.profile.world.FindTileEntityById(24).FindComponentType<TroopCampComponent>();
				Assert.False(camp.IsCampAvailable());
				Assert.True(state.world.buildings.Find(b => b.id == 24).cooldownFinishTime > ServerTime.GetInstance().GetCurrentTimeLong() + 500000L);
				run.Lines("tap " + Ui + "WorldMapUI(Clone)/BackButton", "wait 4", "tap " + Ui + "LevelUpPanel(Clone)/CloseButton", "tap " + PlayerRun.World + "/BLD_bonuscamp_1");
				int premium = GameManager.instance.profile.GetResource(ResourceTypes.Premium), cost = camp.GetCostForTimeSkipCooldown().amount;
				Assert.True(cost > 0);
				Assert.Contains("Label  \"Ready now\"", run.Lines("screen"));
				run.Lines("tap " + PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)", "tap " + Ui + "DiamondConfirm(Clone)/OkButton", "wait 3");
				Assert.True(camp.IsCampAvailable());
				Assert.Equal(premium - cost, GameManager.instance.profile.GetResource(ResourceTypes.Premium));
				state = run.ServerState();
				Assert.True(state.world.buildings.Find(b => b.id == 24).cooldownFinishTime <= ServerTime.GetInstance().GetCurrentTimeLong());
				Assert.Equal(premium - cost, state.profile.resources.First(r => r.resourceType == ResourceTypeTO.Premium).amount);
				// The army spent: after the battle the top-up panel's Go home goes home from the map.
				string home = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3", "tap " + Ui + "WorldMapUI(Clone)/Multiplayer/FindBattleButton",
					"tap " + Ui + "TopUpTroopPanel(Clone)/HomeButton", "wait 4", "screen");
				Assert.Contains("CanvasHUD(Clone)", home);
			}
		}

		[Fact]
		public void CampaignNodeGivenUpWithoutEndWaitShowsTheResult()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				GameManager.instance.gameConfig.GetNodeTemplate("node_1").tags += ",noendwait";
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3", "tap MapView(Clone)/MapNodeView(Clone)",
					"tap " + Ui + "WorldMapUI(Clone)/NodeInfoPanel/GoButton", "wait 3", "tap " + Deploy, Touch(12, 16), "wait 3",
					"tap " + Ui + "BattleHUD(Clone)/DoneButton", "tap " + Ui + "BasicDialogTwoBtn(Clone)/OkButton");
				Assert.True(ResultShown(run));
			}
		}

		// A player whose first node (the onboarding battle before other players) is already won, on a fresh
		// server; the data folder is the device's, for later starts of the same player.
		internal static string PlayerPastOnboarding(GameServer server, string data)
		{
			string clide;
			using (PlayerRun first = new PlayerRun(port: server.Port, data: data))
			{
				Assert.True(first.ReachHome());
				clide = GameManager.instance.profile.clide;
			}
			server.ChangePlayer(clide, s => s.nodeProgress.Add(new NodeProgressTO { nodeId = "node_1", completed = true, stars = 3 }));
			return clide;
		}

		[Fact]
		public void AnotherPlayerAttackedAndLooted()
		{
			string data = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				server.Answers.NewPlayersOnboarded = true;
				server.Start();
				string clide = PlayerPastOnboarding(server, data);
				// The second node won too: the next start finds its reward token missing and refreshes it (RefreshNodeReward).
				server.ChangePlayer(clide, s => s.nodeProgress.Add(new NodeProgressTO { nodeId = "node_2", completed = true, stars = 1 }));
				int defenderSolid = server.PlayerState("npc-2").profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount;
				// The player leads a clan of its own, so it can share its replay there.
				string ticket = server.Ticket(clide);
				Assert.NotNull(server.Answer(new BaseReq { reqCreateClan = new ReqCreateClan { name = "Bears" } }, ticket).respCreateClan.clan);
				using (PlayerRun run = new PlayerRun(port: server.Port, data: data))
				{
					Assert.True(run.ReachHome());
					Assert.True(GameManager.instance.profile.HasRewardToken("token_archer"));
					// The archer token is what the starter pack asks for: the game offers it; declined.
					Assert.Contains("StarterPackPanel(Clone)", run.Lines("wait 2", "screen"));
					run.Lines("tap " + Ui + "StarterPackPanel(Clone)/Cancel");
					string hud = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3",
						"tap " + Ui + "WorldMapUI(Clone)/Multiplayer/FindBattleButton", "wait 4", "screen");
					// Matchmaking gives the player nearest in trophies: Brienne (npc-2).
					Assert.Contains("Opponent  \"Brienne\"", hud);
					// A clan member's battle: the war points at stake beside the honour, no debug text; siege mode shows its banner.
					Assert.Matches(@"WarPoints\s+Win  ""10""\s+Lose  ""0""", hud);
					Assert.DoesNotContain("DebugText", hud);
					// Each building destroyed in siege mode adds a swordsman, beside the siege's 2 and the player's left.
					bool banner = false;
					int swordsmen = 0, left = 0;
					WorldView.current.battleManager.onSiegeModeStarted += () =>
					{
						banner = UnityEngine.Object.FindObjectOfType<SiegeModeDialog>() != null;
						left = WorldView.current.battleManager.GetTroopTypeAvailable("TRP_swordsman_1");
						WorldView.current.world.tilemap.onEntityAdded += e => swordsmen += e.owner == OwnerType.Owner_Offence && e.template.id == "TRP_swordsman_1" ? 1 : 0;
					};
					// On the castle's tiles nothing is deployed: the no-deploy effect shows.
					string refused = run.Lines("tap " + Deploy + "#2", Touch(20, 20), "screen");
					Assert.Contains("nodeploy(Clone)", refused);
					Assert.Contains("Count  \"10\"", refused);
					run.Lines(DeployAll());
					DeployLeft(run);
					Assert.True(banner);
					Assert.True(ResultShown(run));
					Assert.True(swordsmen > 2 + left);
					BattleOutcome outcome = WorldView.current.battleManager.GetOutcome();
					int loot = outcome.GetTotalResourceStolen(ResourceTypes.Solid);
					Assert.True(loot > 0);
					Assert.True(WorldView.current.battleManager.GetStarsEarned() > 0);
					// The relic taken is the result's second slide: the slides turn to it by themselves.
					Assert.NotNull(outcome.stolenCollectable);
					Transform slides = UnityEngine.Object.FindObjectOfType<BattleResultOverlay>().SlidesDraggablePanel.transform;
					Assert.True(run.RunUntil(() => slides.localPosition.x < 0, 10));
					// The replay of the battle is shared with the clan, with a message.
					string replay = run.Lines("tap " + Ui + "BattleResult(Clone)/ReplayButton", "wait 3", "tap " + Ui + "BattleReplayPanel(Clone)/ShareButton",
						"type " + Ui + "ShareReplayPanel(Clone)/Input Look at this", "tap " + Ui + "ShareReplayPanel(Clone)/ConfirmButton", "wait 6", "screen");
					Assert.DoesNotContain("ShareButton", replay);
					string replayId = server.PlayerState("npc-2").battleResults.Single().replayID;
					FeedShareReplayItem item = GameManager.instance.FeedCollection.FeedItems.OfType<FeedShareReplayItem>().Single();
					Assert.Equal(replayId, item.replayId);
					Assert.Equal("Look at this", item.Message);
					SharedBattleTO shared = server.Answer(new BaseReq { reqGetNotifications = new ReqGetNotifications() }, ticket).respGetNotifications.historicNotifications
						.notifications.Single(n => n.notificationType == NotificationType.SharedBattle).sharedBattle;
					Assert.Equal(replayId, shared.replayID);
					Assert.Equal(clide, shared.senderClide);
					// Home again by the replay's quit, the running tournament's intro asks the player in; closed.
					run.Lines("tap " + Ui + "BattleReplayPanel(Clone)/QuitButton", "wait 5", "tap " + Ui + "PersonalContestIntroDialog(Clone)/CloseButton");

					Assert.Equal(TileWorldMode.Canvas, GameManager.instance.activeWorld.mode);
					// The search cost 50 coins; the loot is in the player's resources, the troops used are gone.
					Assert.Equal(1000 - 50 + loot, GameManager.instance.profile.GetResource(ResourceTypes.Solid));
					Assert.Equal(0, GameManager.instance.profile.GetTroopCount());
					run.Lines("wait 3");
					PlayerStateTO state = server.PlayerState(clide);
					Assert.Contains("token_archer", state.profileData.rewardTokenIds);
					Assert.Equal(1000 - 50 + loot, state.profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount);
					PlayerStateTO defender = server.PlayerState("npc-2");
					Assert.Equal(defenderSolid - loot, defender.profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount);
					BattleResultTO saved = Assert.Single(defender.battleResults);
					Assert.Equal(clide, saved.attackerClide);
					Assert.StartsWith("replay-", saved.replayID);
					Assert.Empty(state.troops);

					// The commander came back hurt: the altar's heal button skips its recharge for premium.
					OwnedHero hero = GameManager.instance.profile.GetOwnedHero("commander");
					Assert.False(hero.IsFullyCharged());
					string altar = run.Lines("tap " + PlayerRun.World + "/BLD_heroPlinth_1", "screen");
					Assert.Contains("Icon  <Icon_HeroHealth>", altar);
					// Stunned at its altar, under the unconscious overlay.
					Assert.Contains("VFX_SS_unconscious(Clone)", altar);
					int premium = GameManager.instance.profile.GetResource(ResourceTypes.Premium);
					int heal = hero.GetCostToSkipHeal().amount;
					run.Lines("tap " + PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)#3", "tap " + Ui + "DiamondConfirm(Clone)/OkButton", "wait 3");
					Assert.True(hero.IsFullyCharged());
					Assert.True(server.PlayerState(clide).heroes.Single(h => h.type == "commander").rechargeFinishTime <= DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow));
					// Fewer troops than a battle asks: the top-up panel buys the army again for premium and goes on.
					string topUp = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3",
						"tap " + Ui + "WorldMapUI(Clone)/Multiplayer/FindBattleButton", "wait 2", "screen");
					Assert.Contains("Amount  \"40\"", topUp);
					Assert.Contains("Title  \"Your army is not full\"", topUp);
					run.Lines("tap " + Ui + "TopUpTroopPanel(Clone)/TopUpButton", "wait 5");
					Assert.Equal(15, GameManager.instance.profile.GetTroopCount());
					state = server.PlayerState(clide);
					Assert.Equal(15, state.troops.Sum(t => t.count));
					Assert.Equal(premium - heal - 40, state.profile.resources.First(r => r.resourceType == ResourceTypeTO.Premium).amount);
				}
			}
		}

		[Fact]
		public void ARechargingHeroShowsItsHealingTimeOverTheAltar()
		{
			string data = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				server.Answers.NewPlayersOnboarded = true;
				server.Start();
				// The commander back from a battle with 10 minutes of recharge left.
				string clide = PlayerPastOnboarding(server, data);
				server.ChangePlayer(clide, s => s.heroes.Add(new HeroTO { type = "commander", level = 1, rechargeFinishTime = DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow) + 600000 }));
				using (PlayerRun run = new PlayerRun(port: server.Port, data: data))
				{
					Assert.True(run.ReachHome());
					Assert.Contains("Time  \"Healing 9m", run.Lines("wait 1", "screen"));
				}
			}
		}

		[Fact]
		public void DefenceReplayedAndRevenged()
		{
			string dataA = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));
			string dataB = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				server.Answers.NewPlayersOnboarded = true;
				server.Start();
				string defender;
				using (PlayerRun first = new PlayerRun(port: server.Port, data: dataA))
				{
					Assert.True(first.ReachHome());
					defender = GameManager.instance.profile.clide;
				}
				string attacker = PlayerPastOnboarding(server, dataB);
				server.ChangePlayer(attacker, s => s.profile.username = "Bran");
				// The other player attacks the first: nearest in trophies (both 0).
				using (PlayerRun run = new PlayerRun(port: server.Port, data: dataB))
				{
					Assert.True(run.ReachHome());
					run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3",
						"tap " + Ui + "WorldMapUI(Clone)/Multiplayer/FindBattleButton", "wait 4");
					run.Lines(AttackAndGiveUp());
					Assert.True(ResultShown(run));
					run.Lines("tap " + Ui + "BattleResult(Clone)/DoneButton", "wait 4");
				}
				BattleResultTO saved = Assert.Single(server.PlayerState(defender).battleResults);
				Assert.Equal(attacker, saved.attackerClide);
				server.ChangePlayer(defender, s => s.profile.shieldExpiry = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 3600000);

				using (PlayerRun run = new PlayerRun(port: server.Port, data: dataA))
				{
					Assert.True(run.ReachHome());
					string log = run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleLogButton", "screen");
					Assert.Contains("AttackerName  \"Bran\"", log);
					string row = Ui + "BattleLogPanel(Clone)/BattleLog/Content/Grid/000000/";
					run.Lines("tap " + row + "ReplayButton");
					Assert.True(run.RunUntil(() => WorldView.current != null && WorldView.current.battleManager != null
						&& WorldView.current.battleManager.GetState() == BattleState.BattleState_PostBattle, 150));
					// The replay reaches the recorded result.
					Assert.Equal(saved.damagePercent, (int)WorldView.current.battleManager.GetPercentageComplete100());
					Assert.Contains("Complete  \"" + saved.damagePercent + "% destroyed\"", run.Lines("screen"));
					string home = run.Lines("tap " + Ui + "BattleReplayPanel(Clone)/QuitButton", "wait 4", "tap " + Ui + "PersonalContestIntroDialog(Clone)/CloseButton",
						"tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleLogButton", "tap " + row + "RevengeButton", "screen");
					// Shielded: revenge asks first, and attacking ends the shield.
					Assert.Matches(@"Label  ""Attacking ends your shield \(\d+m \d+s left\)\. Attack anyway\?""", home);
					Assert.Contains("Label  \"Keep shield\"", home);
					home = run.Lines("tap " + Ui + "ShieldAreYouSure(Clone)/YesButton", "wait 4", "screen");
					Assert.Contains("Opponent  \"Bran\"", home);
					Assert.Equal(0, server.PlayerState(defender).profile.shieldExpiry);
					run.Lines(AttackAndGiveUp());
					Assert.True(ResultShown(run));
					run.Lines("tap " + Ui + "BattleResult(Clone)/DoneButton", "wait 4");
					Assert.True(Assert.Single(server.PlayerState(defender).battleResults).revenged);
					Assert.Equal(defender, Assert.Single(server.PlayerState(attacker).battleResults).attackerClide);
				}
			}
		}

		[Fact]
		public void BattleRecoveredAfterQuit()
		{
			string data = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				server.Answers.NewPlayersOnboarded = true;
				server.Start();
				string clide = PlayerPastOnboarding(server, data);
				int defenderSolid = server.PlayerState("npc-2").profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount;
				// The swordsmen go in, the inputs reach the server (every 5 s of battle), the game ends mid-battle.
				using (PlayerRun run = new PlayerRun(port: server.Port, data: data))
				{
					Assert.True(run.ReachHome());
					run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3", "tap " + Ui + "WorldMapUI(Clone)/Multiplayer/FindBattleButton", "wait 4",
						"tap " + Deploy + "#2");
					run.Lines(Enumerable.Range(16, 10).Select(z => Touch(12, z)).ToArray());
					Assert.True(run.RunUntil(() => server.PlayerState(clide).profile.ongingBattle?.battleInputs.Count > 0, 30));
					Assert.Equal("npc-2", server.PlayerState(clide).battleSession.playerState.profile.clide);
				}
				// The next start finishes the battle, saves it and tells the player.
				using (PlayerRun run = new PlayerRun(port: server.Port, data: data))
				{
					Assert.True(run.ReachHome());
					Assert.True(run.RunUntil(() => UnityEngine.Object.FindObjectOfType<BasicDialog>() != null, 60));
					Assert.Matches(@"Message  ""Your battle against Brienne was finished while you were away: \d stars, \d+ Solid", run.Lines("screen"));
					run.Lines("tap " + Ui + "BasicDialogTwoBtn(Clone)/OkButton", "wait 3");
					BattleResultTO saved = Assert.Single(server.PlayerState("npc-2").battleResults);
					Assert.Equal(clide, saved.attackerClide);
					Assert.Equal(defenderSolid - saved.stolenSolid.Sum(t => t.amount), server.PlayerState("npc-2").profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount);
					Assert.Null(server.PlayerState(clide).profile.ongingBattle);
					Assert.Null(server.PlayerState(clide).battleSession);
				}
			}
		}
	}
}
