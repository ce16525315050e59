// Account and service jobs from the start, driven by the player's input lines against the server stand-in:
// background sync and a changed game config, the inbox and news feed, platform sign-in, settings, language and
// village name, the developer buttons and debug notifications; the gates the server's settings switch on.
using System.Linq;
using com.torvinex.commands.debug;
using com.torvinex.panda.proto;
using Xunit;

namespace Game.Tests.Start
{
	public class AccountTests
	{
		/// <summary>
		/// These are object paths in the scene, written as the tap and screen lines print them.
		/// </summary>
		const string Hud = PlayerRun.Hud + "/NormalContainer/Buttons/";
		const string Ui = "UIRootInst/Camera/";
		const string Settings = Ui + "settingsPanel(Clone)/";

		/// <summary>A fresh game as a new process has it: the news feed handler (a static singleton) starts anew, and
		/// the language is chosen again (Lang.Init, which the app-lifetime AppInitializer runs once a process).</summary>
		static PlayerRun Start()
		{
			typeof(NewsFeedHandler).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
			PlayerRun run = new PlayerRun();
			Lang.Init();
			return run;
		}

		static int Server(PlayerRun run, ResourceTypeTO type)
		{
			// Reads the amount the server holds, not the client's; First throws if the profile has
			// no entry of that type.
			return run.ServerState().profile.resources.First(r => r.resourceType == type).amount;
		}

		[Fact]
		public void HeartbeatReachesTheServerAndAChangedGameConfigIsReloaded()
		{
			using (PlayerRun run = Start())
			{
				Assert.True(run.ReachHome());
				long before = run.ServerState().profile.lastActiveTime;
				// The wait lets the background sync reach the server, so the last-active time
				// there must move forward.
				run.Lines("wait 6");
				Assert.True(run.ServerState().profile.lastActiveTime > before);

				// A new config version makes the client offer a reload; tapping OK reloads the
				// game into version 2 with a rebuilt HUD.
				run.Server.ChangeConfig(c => c.version = "2");
				Assert.Contains("New game content is available", run.Lines("wait 6", "screen"));
				run.Lines("tap " + Ui + "BasicDialog(Clone)/OkButton");
				Assert.True(run.RunUntil(() => GameManager.instance.gameConfig.getVersion() == "2" && WorldView.current != null && WorldView.current.Hud != null));
			}
		}

		[Fact]
		public void TheInboxRewardIsCollectedAndTheNewsFeedShowsTheServersStories()
		{
			using (PlayerRun run = Start())
			{
				Assert.True(run.ReachHome());
				int coins = GameManager.instance.profile.GetResource(ResourceTypes.Solid);
				Assert.Contains("HistoryRewardItem(Clone)", run.Lines("tap " + Hud + "InboxButton", "tap " + Ui + "BattleLogPanel(Clone)/TabRewards", "screen"));
				run.Lines("tap " + Ui + "BattleLogPanel(Clone)/Rewards/Table/HistoryRewardItem(Clone)/CollectButton", "wait 6");
				// Collecting the reward adds 500 solid on the client and, after the wait, on the
				// server as well.
				Assert.Equal(coins + 500, GameManager.instance.profile.GetResource(ResourceTypes.Solid));
				Assert.Equal(coins + 500, Server(run, ResourceTypeTO.Solid));
				Assert.Empty(GameManager.instance.profile.unclaimedRewards);

				string news = run.Lines("tap " + Hud + "News/NewsButton", "screen");
				// The news panel shows the server's stories, here the naming story and the sign-in
				// story.
				Assert.Contains("Header  \"Name your village\"", news);
				Assert.Contains("Label  \"Sign in\"", news);
			}
		}

		[Fact]
		public void GooglePlaySignInFromSettingsAndAchievementsFindsNobodySignedIn()
		{
			using (PlayerRun run = Start())
			{
				Assert.True(run.ReachHome());
				string settings = run.Lines("tap " + Hud + "MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/SettingsButton",
					"tap " + Settings + "GooglePlay/LoginButton", "wait 1", "screen");
				// After the tap nobody is signed in, so the sign-in button still shows and no
				// logout button appears.
				Assert.False(GameManager.instance.googlePlayLogin.isLoggedIn());
				// Replace drops carriage returns, so the match holds with either line ending.
				Assert.Contains("LoginButton  [button]\n          Label  \"Sign in with Google Play\"", settings.Replace("\r", ""));
				Assert.DoesNotContain("LogoutButton", settings);

				string prompt = run.Lines("tap " + Settings + "OkButton", "tap " + Hud + "MenuButton",
					"tap " + PlayerRun.Hud + "/MenuBottomSlide/AchievementsButton", "screen");
				Assert.Contains("LoginDialog(Clone)\n      Message  \"Login with google play to see your achievements.\"", prompt.Replace("\r", ""));
				// The back line closes the login dialog.
				Assert.DoesNotContain("LoginDialog", run.Lines("back", "screen"));
			}
		}

		[Fact]
		public void SettingsVillageNameAndLanguageAreKeptAtTheServer()
		{
			using (PlayerRun run = Start())
			{
				Assert.True(run.ReachHome());
				// A player who is not an admin has no visit-self button.
				Assert.DoesNotContain("VisitSelfButton", run.Lines("screen"));
				string village = Ui + "EnterVillageName(Clone)/";
				// Done with an empty name keeps the dialog open and leaves the server's name
				// unchanged.
				run.Lines("tap " + Hud + "News/NewsButton", "tap " + Ui + "NewsFeedPanel(Clone)/Story/ActionButton", "tap " + village + "DoneButton");
				Assert.Contains("EnterVillageName(Clone)", run.Lines("screen"));
				Assert.Equal("player-1", run.ServerState().profile.username);
				string named = run.Lines("type " + village + "Input Oakvale", "tap " + village + "DoneButton", "wait 1", "screen");
				Assert.Equal("Oakvale", run.ServerState().profile.username);
				Assert.Contains("PlayerName  \"Oakvale\"", named);

				// Tapping Sound turns effects off while music stays on; the wait lets the settings
				// reach the server.
				run.Lines("tap " + Hud + "MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/SettingsButton", "tap " + Settings + "Sound", "wait 6");
				Assert.False(run.ServerState().profileData.settings.sfx);
				Assert.True(run.ServerState().profileData.settings.music);
				string german = run.Lines("tap " + Settings + "Languages/de", "wait 3", "screen");
				Assert.Equal("de", run.ServerState().profile.localeKey);
				Assert.Equal("de", Lang.GetSelectedLocaleKey());
				Assert.Contains("Label  \"Support kontaktieren\"", german);
				// The panel shows German text and marks de as the chosen language.
				Assert.Contains("de  [x]", german);
			}
		}

		[Fact]
		public void ALanguageTheServerCannotServeLeavesTheGameUsable()
		{
			using (PlayerRun run = Start())
			{
				Assert.True(run.ReachHome());
				// The config lists a language the server has no locale for.
				Lang.LocaleInfos.Add(new LocaleInfoTO { localeKey = "fr", name = "Francais" });
				string failed = run.Lines("tap " + Hud + "MenuButton", "tap " + PlayerRun.Hud + "/MenuBottomSlide/SettingsButton", "tap " + Settings + "Languages/fr", "wait 3", "screen");
				// Choosing fr shows an error dialog; the next taps must not report UI input as
				// off, and the settings panel must close.
				Assert.Contains("\"The language could not be loaded.\"", failed);
				Assert.DoesNotContain("UI input is off", run.Lines("tap " + Ui + "BasicDialog(Clone)/OkButton", "tap " + Settings + "OkButton"));
				Assert.DoesNotContain("settingsPanel(Clone)", run.Lines("screen"));
			}
		}

		[Fact]
		public void AnAdminSeesTheDeveloperButtonsAndADebugNotificationIsShownAndProcessed()
		{
			using (PlayerRun run = Start())
			{
				// The admin is added before ReachHome, so the login already counts player-1 as a
				// debug user.
				run.Server.Settings.admins.Add("player-1");
				Assert.True(run.ReachHome());
				Assert.True(GameManager.instance.IsDebugUser());
				Assert.Contains("VisitSelfButton  [button]", run.Lines("screen"));

				int gems = Server(run, ResourceTypeTO.Premium);
				NotificationTO topup = new NotificationTO { notificationType = NotificationType.AdminTopup, resourceRewardNotification = new ResourceRewardNotificationTO { resource = new ResourceTO { resourceType = ResourceTypeTO.Premium, amount = 50 }, autoConsume = true } };
				// The topup is added through the debug command; after the wait a dialog shows, and
				// both client and server hold 50 more premium.
				new DebugAddNotificationCommand(topup).execute();
				Assert.Contains("BasicDialog(Clone)", run.Lines("wait 6", "screen"));
				Assert.Equal(gems + 50, GameManager.instance.profile.GetResource(ResourceTypes.Premium));
				Assert.Equal(gems + 50, Server(run, ResourceTypeTO.Premium));
			}
		}

		[Theory]
		[InlineData("maintenance", "The game is under maintenance")]
		[InlineData("banned", "This account has been suspended")]
		[InlineData("forced", "This version can no longer be played")]
		[InlineData("optional", "Later")]
		public void TheServersGatesShowTheGamesOwnScreens(string gate, string shown)
		{
			using (PlayerRun run = Start())
			{
				Server.ServerSettings settings = run.Server.Settings;
				settings.maintenance = gate == "maintenance";
				// A name is always added; it matches player-1 only in the banned case.
				settings.banned.Add(gate == "banned" ? "player-1" : "nobody");
				settings.latestVersion = gate == "forced" || gate == "optional" ? "2.0.0" : settings.latestVersion;
				settings.forcedUpgrade = gate == "forced";

				// There is no ReachHome here, because each gate acts at start-up; the screen is
				// read after a wait and must show no HUD.
				string screen = run.Lines("wait 5", "screen");
				Assert.Contains(shown, screen);
				Assert.DoesNotContain("CanvasHUD", screen);
				// Only the optional upgrade offers Later; cancelling it lets the player reach
				// home.
				Assert.Equal(gate == "optional", screen.Contains("Later"));
				if (gate == "optional")
				{
					run.Lines("tap " + Ui + "UpgradeGameDialog(Clone)/OptionalUpgrade/CancelButton");
					Assert.True(run.ReachHome());
				}
			}
		}
	}
}
