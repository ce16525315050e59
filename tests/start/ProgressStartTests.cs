// Progress jobs as a player runs them from the start: skill points and perks, homeland skins and map
// expansions, the onboarding of a new player.
using System.Linq;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.Start
{
	public class ProgressStartTests
	{
		const string Actions = PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)";
		const string Branch = "UIRootInst/Camera/PerkBranchDialog(Clone)";
		const string Homeland = "UIRootInst/Camera/HomelandPanel(Clone)";

		[Fact]
		public void ASkillPointBuysAPerkTheNextIsRefusedAndTheResetGivesItBack()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string branch = run.Lines("tap " + PlayerRun.World + "/BLD_kamitree_1", "tap " + Actions,
					"tap UIRootInst/Camera/PerkTreeDialog(Clone)/Grid/PerkCategory(Clone)/Button", "tap " + Branch + "/Grid/0000/Button", "screen");
				Assert.Contains("\"Sturdy cannons 1/2\"", branch);
				Assert.Contains("\"No skill point left. Win battles to earn more.\"", run.Lines("tap " + Branch + "/Grid/0001/Button", "screen"));
				Assert.Equal(1, GameManager.instance.profile.SkillPoints.SkillPointsSpent);
				// The perk's effect: a cannon made now has 10 % more hit points.
				BuildingTemplate cannon = GameManager.instance.gameConfig.getBuildingTemplate("DEF_cannon_1");
				Assert.Equal((int)System.Math.Round(cannon.HP * 1.1), EntityParameters.Create(cannon, OwnerType.Owner_Defence, null).HP);
				Assert.True(run.RunUntil(() => run.ServerState().personalPerks.Count == 1, 10));
				PlayerStateTO state = run.ServerState();
				Assert.Equal("perk_cannonhp:1", state.personalPerks[0].type + ":" + state.personalPerks[0].level);
				Assert.Equal(0, state.profile.skillPointsAvailable);

				run.Lines("tap UIRootInst/Camera/ReqNotMetDialog(Clone)/OkButton", "tap " + Branch + "/CloseButton",
					"tap UIRootInst/Camera/PerkTreeDialog(Clone)/CloseButton", "tap " + PlayerRun.World + "/BLD_castle_1",
					"tap " + PlayerRun.World + "/BLD_kamitree_1", "tap " + Actions + "#2",
					"tap UIRootInst/Camera/BasicDialogTwoBtn(Clone)/OkButton", "wait 1");
				state = run.ServerState();
				Assert.Empty(state.personalPerks);
				Assert.Equal(1, state.profile.skillPointsAvailable);
				Assert.Equal(80, state.profile.resources.Find(r => r.resourceType == ResourceTypeTO.Premium).amount);
				Assert.Equal(80, GameManager.instance.profile.GetPremiumResourceAmount());
			}
		}

		[Fact]
		public void UpgradingTheCastleRaisesTheLevelAndCompletesItsAchievementWhichNobodySignedInSees()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string castle = "tap " + PlayerRun.World + "/BLD_castle_1";
				// The HUD counts its level check down by each 0.1 s tick's frame time, as a device does at 60 frames a second.
				run.Input.FrameMilliseconds = 16;
				// Upgrade, then finish it now for premium: the castle's level 2 gives 7 experience, level 2 needs 5.
				string home = run.Lines(castle, "tap " + Actions, "tap UIRootInst/Camera/UpgradeCastlePanel(Clone)/UpgradeButton", castle,
					"tap " + Actions, "tap UIRootInst/Camera/DiamondConfirm(Clone)/OkButton", "wait 8", "screen");
				Assert.Contains("\"You reached level 2!\"", home);
				Assert.Equal(2, GameManager.instance.profile.Level.Level);
				Assert.True(run.RunUntil(() => run.ServerState().profile.level == 2, 10));
				Assert.Equal(2, run.ServerState().profile.xp);
				// The town hall stores both resources: each keeps its amount through the copy its finished upgrade makes.
				Assert.Equal(new[] { 0, 1000 }, new[] { ResourceTypeTO.Solid, ResourceTypeTO.Liquid }.Select(t => run.ServerState().profile.resources.Find(r => r.resourceType == t).amount));
				Assert.Equal(1000, GameManager.instance.profile.GetResource(ResourceTypes.Liquid));
				// The achievement's progress is the game's (Achievements); its platform has nobody signed in.
				object list = typeof(Achievements).GetField("progress", Private).GetValue(typeof(Achievements).GetField("instance", Private | System.Reflection.BindingFlags.Static).GetValue(null));
				object progress = list.GetType().GetMethod("GetProgress").Invoke(list, new object[] { "ach_castle_2" });
				Assert.True((bool)progress.GetType().GetField("completed").GetValue(progress));
				string menu = run.Lines("tap UIRootInst/Camera/LevelUpPanel(Clone)/CloseButton", "tap " + PlayerRun.Hud + "/NormalContainer/Buttons/MenuButton",
					"tap " + PlayerRun.Hud + "/MenuBottomSlide/AchievementsButton", "screen");
				Assert.Contains("\"Login with google play to see your achievements.\"", menu);
			}
		}

		const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

		[Fact]
		public void TheHomelandPanelChangesTheSkinAndBuysABiggerMap()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Assert.True(run.ReachHome());
				string skins = run.Lines("tap " + PlayerRun.World + "/BLD_castle_1", "tap " + Actions + "#2", "screen");
				Assert.Contains("HomelandItem(Clone)#2", skins);
				run.Lines("tap " + Homeland + "/Skins/Grid/HomelandItem(Clone)#2/Button", "tap UIRootInst/Camera/HomelandConfirm(Clone)/ConfirmButton",
					"tap " + PlayerRun.World + "/BLD_castle_1", "tap " + Actions + "#2", "tap " + Homeland + "/Tabs/ExpansionsTab",
					"tap " + Homeland + "/Expansions/UpgradeButton", "wait 3");
				Assert.Equal("snow", GameManager.instance.profile.Homeland);
				Assert.Equal(50, GameManager.instance.activeWorld.tilemap.size.x);
				Assert.True(run.RunUntil(() => run.ServerState().profile.canvasSize == "large", 10));
				PlayerStateTO state = run.ServerState();
				Assert.Equal("snow", state.profile.homeland);
				Assert.Equal(500, state.profile.resources.Find(r => r.resourceType == ResourceTypeTO.Solid).amount);
			}
		}

		[Fact]
		public void ANewPlayersFirstStartRunsTheOnboardingAndTheNextStartDoesNotRepeatIt()
		{
			string device = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "progress-device-" + System.Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				server.Start();
				using (PlayerRun run = new PlayerRun(port: server.Port, data: device))
				{
					// The intro takes over the screen before the home village is shown.
					string intro = run.Lines("wait 3", "screen");
					Assert.Contains("\"Welcome, chief!\"", intro);
					Assert.DoesNotContain("CanvasHUD", intro);
					const string Prompt = "tap UIRootInst/Camera/InfoPrompt(Clone)/Pane/CloseButton";
					// Its macro opens the campaign's first battle, whose step sends the player home.
					Assert.Contains("\"Your first battle\"", run.Lines(Prompt, "wait 3", "screen"));
					System.Func<int[]> flags = () => server.PlayerState(GameManager.instance.profile.clide).profile.onboardingFlags.ToArray();
					Assert.True(run.RunUntil(() => flags().SequenceEqual(new[] { 1 }), 10));
					// With the step still up the player picks and deploys a troop, gives up and leaves by the result's Done.
					run.Lines(BattleJobTests.AttackAndGiveUp().Append("tap UIRootInst/Camera/BattleResult(Clone)/DoneButton").ToArray());
					// Home: a hand on the castle, then an arrow on the castle's homeland button, then what next.
					Assert.True(run.ReachHome());
					string home = run.Lines("wait 1", "screen");
					Assert.Contains("CanvasHUD(Clone)", home);
					Assert.Contains("UIPointerHand(Clone)", home);
					Assert.Contains("\"Tap your castle.\"", home);
					run.Lines("tap UIRootInst/Camera/PersonalContestIntroDialog(Clone)/CloseButton");
					string castle = run.Lines("tap " + PlayerRun.World + "/BLD_castle_1", "wait 1", "screen");
					Assert.Contains("UIPointerArrow(Clone)", castle);
					Assert.Contains("\"Tap the homeland button to dress your land.\"", castle);
					string next = run.Lines("tap " + Actions + "#2", "wait 1", "screen");
					Assert.Contains("\"What next? Sign in to keep your village safe.\"", next);
					Assert.Contains("\"Sign in with Google Play\"", next);
					Assert.DoesNotContain("WhatNext", run.Lines("tap UIRootInst/Camera/WhatNext(Clone)/Pane/SkipButton", "wait 1", "screen"));
					Assert.True(run.RunUntil(() => flags().SequenceEqual(new[] { 1, 102, 101 }), 10));
				}
				using (PlayerRun run = new PlayerRun(port: server.Port, data: device))
				{
					Assert.True(run.ReachHome());
					string again = run.Lines("screen");
					Assert.DoesNotContain("Prompt(Clone)", again);
					Assert.DoesNotContain("UIPointer", again);
				}
			}
			System.IO.Directory.Delete(device, true);
		}
	}
}
