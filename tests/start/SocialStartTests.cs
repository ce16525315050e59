// Social jobs from the start: profiles and visits, clans, chat, troop requests. The player plays through the
// input lines; the other player ("Bob") is a second client of the same server stand-in, sending its requests
// and reading what it is told as its client would.
using System;
using System.IO;
using System.Linq;
using com.torvinex.panda.proto;
using Server;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
	public class SocialStartTests
	{
		/// <summary>
		/// Side-bar path under the HUD; Alliance, Chat and Global are built from it, so a renamed
		/// HUD object is changed here once.
		/// </summary>
		const string Side = PlayerRun.Hud + "/DynamicPanel/SideBar(Clone)";
		const string Alliance = Side + "/Holder/AlliancePanel";
		const string Chat = Alliance + "/TabContents/SideBarChatTab(Clone)";
		const string Global = Side + "/Holder/GlobalChatPanel";
		/// <summary>
		/// Ends with a slash, so a dialog's name is appended directly, as in Root +
		/// "BasicDialogTwoBtn(Clone)/OkButton".
		/// </summary>
		const string Root = "UIRootInst/Camera/";

		/// <summary>Another player's client: its login, its requests, and what the server tells it on each audit batch.</summary>
		class Bob
		{
			readonly PlayerRun run;
			/// <summary>
			/// The authentication ticket from Bob's login; Send passes it with every later request,
			/// so the server answers as Bob.
			/// </summary>
			readonly string ticket;
			public readonly string clide;

			public Bob(PlayerRun run)
			{
				this.run = run;
				// The login is the one request answered without a ticket; its answer gives both
				// the ticket and Bob's clide.
				RespAllInOneLogin login = run.Server.Answer(new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = "bob", name = "Bob" } }).respAllInOneLogin;
				ticket = login.authenticationTicket;
				clide = login.clide;
			}

			/// <summary>
			/// Requests go to the server's Answer method in-process, not over the socket the game
			/// uses.
			/// </summary>
			public BaseResp Send(BaseReq req)
			{
				return run.Server.Answer(req, ticket);
			}

			/// <summary>
			/// Wraps one change in an audit batch; with no change given it sends an empty
			/// BaseAuditChange, which the tests use just to collect Bob's notifications.
			/// </summary>
			public NotificationsTO Audit(BaseAuditChange change = null)
			{
				ReqAuditChange audit = new ReqAuditChange();
				audit.auditChanges.Add(change ?? new BaseAuditChange());
				return Send(new BaseReq { reqAuditChange = audit, lastGlobalChatId = "" }).notifications;
			}

			/// <summary>
			/// Lets Bob make a clan of the given type before the player looks for one or is invited
			/// into it.
			/// </summary>
			public ClanTO CreateClan(string name, ClanTypeTO type)
			{
				return Send(new BaseReq { reqCreateClan = new ReqCreateClan { name = name, clanSettings = new ClanSettingsTO { clanType = type } } }).respCreateClan.clan;
			}

			/// <summary>
			/// Reads the clan as the server holds it, so a test can check what the player's taps
			/// changed; once the last member leaves it is expected to be null.
			/// </summary>
			public ClanTO Clan(string id)
			{
				return Send(new BaseReq { reqGetClan = new ReqGetClan { clanId = id } }).respGetClan.clan;
			}
		}

		/// <summary>
		/// Chat text travels Base64-encoded, so notifications' messages are decoded before they are
		/// compared.
		/// </summary>
		static string FromBase64(string s)
		{
			return StringUtils.FromBase64(s);
		}

		/// <summary>
		/// Bob's message is sent before the player reaches home, so it is the global chat's first
		/// row (000000).
		/// </summary>
		[Fact]
		public void AGlobalChatSendersProfileOpensAndTheirVillageIsVisited()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Bob bob = new Bob(run);
				bob.Audit(new BaseAuditChange { sendGlobalChat = new SendGlobalChat { message = StringUtils.ToBase64("hello") } });
				Assert.True(run.ReachHome());
				// Both are prefixes: sender taps Bob's name in that row, and an entry name
				// ("Profile", "Visit") is appended to menu.
				string sender = "tap " + Global + "/Table/000000/Sender", menu = "tap " + Root + "GlobalChatContextMenuRight(Clone)/";
				string profile = run.Lines("tap " + Side + "/GlobalChatButton", sender, menu + "Profile", "wait 2", "screen");
				Assert.Contains("ProfilePanelLoaded(Clone)", profile);
				Assert.Contains("Name  \"Bob\"", profile);

				// The profile panel is closed before the sender is tapped again; "wait 8" gives
				// the visit time to load Bob's village.
				string visit = run.Lines("tap " + Root + "ProfilePanelLoaded(Clone)/CloseButton", sender, menu + "Visit", "wait 8", "screen");
				// The active world is now Bob's village in visiting mode, not the player's own.
				Assert.Equal(TileWorldMode.Visiting, GameManager.instance.activeWorld.mode);
				Assert.Equal(bob.clide, GameManager.instance.activeWorld.ownersProfile.clide);
				Assert.Contains("VisitHUD(Clone)", visit);
				Assert.Contains("Name  \"Bob\"", visit);
				Assert.Contains("ProfilePanel(Clone)", run.Lines("tap " + Root + "VisitHUD(Clone)/ProfileButton", "screen"));

				// Leaving by the visit HUD's Home button puts the player's own village back in
				// Canvas mode.
				run.Lines("tap " + Root + "ProfilePanel(Clone)/CloseButton", "tap " + Root + "VisitHUD(Clone)/HomeButton", "wait 8");
				Assert.Equal(TileWorldMode.Canvas, GameManager.instance.activeWorld.mode);
			}
		}

		[Fact]
		public void AClanIsMadeAskingToJoinIsApprovedAndAMemberIsPromotedKickedAndTheClanLeft()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Bob bob = new Bob(run);
				Assert.True(run.ReachHome());
				string settings = Root + "ClanSettingsPanel(Clone)";
				// A clan without a name is refused: the panel stays and no clan is made.
				string refused = run.Lines("tap " + Side + "/AllianceButton", "tap " + Alliance + "/TabContents/SideBarJoinClanTab(Clone)/CreateButton", "tap " + settings + "/SaveButton", "screen");
				// The refused save leaves the panel up with its "Create a clan" title.
				Assert.Contains("ClanSettingsPanel(Clone)", refused);
				Assert.Contains("Label  \"Save changes\"", refused);
				Assert.Contains("Text  \"Create a clan\"", refused);
				// The server has no clan for the player yet either.
				Assert.True(string.IsNullOrEmpty(run.ServerState().profile.clanId));
				// The "type" lines fill the name and description fields before the same Save is
				// tapped again; the welcome panel that follows is closed.
				run.Lines("type " + settings + "/Content/ClanSettingsGeneral(Clone)/Name Wolves", "type " + settings + "/Content/ClanSettingsGeneral(Clone)/Description Hunters of the north", "tap " + settings + "/SaveButton", "tap " + Root + "WelcomeToClanPanel(Clone)/CloseButton");
				// The clan's id comes from the server, and Bob's reads below use it.
				string clanId = run.ServerState().profile.clanId;
				Assert.Equal("Wolves", GameManager.instance.profile.GetClan().GetName());
				Assert.Equal(ClanTypeTO.OpenClan, bob.Clan(clanId).clanSettings.clanType);
				// Its settings: from now on joining asks for approval.
				run.Lines("tap " + Alliance + "/SettingsButton", "tap " + Root + "ClanDetailsPanel(Clone)/SettingsButton", "tap " + settings + "/Content/ClanSettingsGeneral(Clone)/Closed",
					"tap " + settings + "/SaveButton", "wait 6", "tap " + Root + "ClanDetailsPanel(Clone)/BackButton");
				// After the "Closed" toggle is saved, the server holds the clan as approval-only;
				// its description is stored Base64-encoded.
				Assert.Equal(ClanTypeTO.ApprovalOnlyClan, bob.Clan(clanId).clanSettings.clanType);
				Assert.Equal("Hunters of the north", StringUtils.FromBase64(bob.Clan(clanId).clanSettings.clanDescription));

				// Bob asks to join; the request shows in the clan's chat and is approved there.
				bob.Audit(new BaseAuditChange { requestJoinClan = new RequestJoinClan { clanId = clanId } });
				// Bob's join request reaches the player through the game's own audit batches;
				// "wait 6" lets them run until the request's Accept button shows in the clan chat.
				Assert.Contains("AcceptButton", run.Lines("wait 6", "screen"));
				run.Lines("tap " + Chat + "/Table/000000/Undecided/AcceptButton", "wait 6");
				// Membership is checked on both sides: in the server's clan and in the game's copy
				// of it.
				Assert.Contains(bob.Clan(clanId).members, m => m.clide == bob.clide);
				Assert.Contains(GameManager.instance.profile.GetClan().GetMembers(), m => m.clide == bob.clide);

				// From the clan's details Bob is made an elder, then kicked.
				run.Lines("tap " + Alliance + "/SettingsButton", "screen");
				// The test does not rely on which of the two member rows (the player and Bob)
				// comes first; it reads each row's Name label to find Bob's.
				string item = new[] { "item0000001", "item0000002" }.First(i => GameObject.Find(Root + "ClanDetailsPanel(Clone)/Members/" + i + "/Name").GetComponent<UILabel>().text == "Bob");
				// Both prefixes are used twice, once for Promote and once for Kick.
				string more = "tap " + Root + "ClanDetailsPanel(Clone)/Members/" + item + "/MoreButton", menu = "tap " + Root + "ClanMemberContextMenuLeft(Clone)/Buttons/";
				run.Lines(more, menu + "Promote", "wait 6");
				Assert.Equal(ClanRoleTO.Elder, bob.Clan(clanId).members.Single(m => m.clide == bob.clide).role);
				// Kick asks first; the two-button dialog's OK confirms it.
				run.Lines(more, menu + "Kick", "tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 6");
				Assert.DoesNotContain(bob.Clan(clanId).members, m => m.clide == bob.clide);
				// Bob learns of it from his next audit, as a membership change with Kicked status.
				Assert.Contains(bob.Audit().notifications, n => n.membershipChange != null && n.membershipChange.status == MembershipStatus.Kicked);

				// The leader, alone, leaves: the clan is gone.
				run.Lines("tap " + Root + "ClanDetailsPanel(Clone)/SettingsButton", "tap " + settings + "/LeaveButton", "tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 6");
				// When the leader leaves alone, the clan is gone everywhere: the game has no clan,
				// the server profile has no clan id, and reading the clan returns null.
				Assert.Null(GameManager.instance.profile.GetClan());
				Assert.True(string.IsNullOrEmpty(run.ServerState().profile.clanId));
				Assert.Null(bob.Clan(clanId));
			}
		}

		[Fact]
		public void ClanAndGlobalChatReachTheOtherPlayerAndAMessageIsReported()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Bob bob = new Bob(run);
				// Bob's clan exists before the player searches, so it is among the suggested
				// clans; his global message is sent now so it is already in the global chat later.
				ClanTO clan = bob.CreateClan("Bears", ClanTypeTO.OpenClan);
				bob.Audit(new BaseAuditChange { sendGlobalChat = new SendGlobalChat { message = StringUtils.ToBase64("rude words") } });
				Assert.True(run.ReachHome());
				// The player finds the clan among the suggested ones and joins it.
				run.Lines("tap " + Side + "/AllianceButton", "tap " + Alliance + "/TabContents/SideBarJoinClanTab(Clone)/FindButton",
					"tap " + Root + "FindClanPanel3(Clone)/SuggestedArea/Grid/SuggestedClanItem(Clone)", "tap " + Root + "ClanDetailsPanel(Clone)/JoinLeaveButton",
					"tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 6", "tap " + Root + "WelcomeToClanPanel(Clone)/CloseButton");
				// The join is confirmed by the server's clan id for the player.
				Assert.Equal(clan.id, run.ServerState().profile.clanId);

				// Bob's clan message goes out in his audit batch while the player types into the
				// clan chat, so the screen should show both.
				bob.Audit(new BaseAuditChange { sendChat = new SendChat { message = StringUtils.ToBase64("Welcome") } });
				string chat = run.Lines("type " + Chat + "/Input Hello Bears", "wait 6", "screen");
				Assert.Contains("Label  \"Welcome\"", chat);
				Assert.Contains("Label  \"Hello Bears\"", chat);
				// Bob receives the player's message as a ClanChat notification.
				Assert.Contains(bob.Audit().notifications, n => n.notificationType == NotificationType.ClanChat && FromBase64(n.chat.message) == "Hello Bears");

				string global = run.Lines("tap " + Side + "/GlobalChatButton", "type " + Global + "/Input Hi all", "screen");
				Assert.Contains("Label  \"rude words\"", global);
				// The message goes out with the next audit batch.
				bool heard = false;
				// heard is kept once true, because RunUntil calls the condition once more after
				// its loop; the result then does not depend on a later audit returning the message
				// again.
				run.RunUntil(() => heard = heard || bob.Audit().notifications.Any(n => n.notificationType == NotificationType.GlobalChat && FromBase64(n.globalChat.message) == "Hi all"), 20);
				Assert.True(heard);

				// Bob's message (the older one) is reported.
				run.Lines("tap " + Global + "/Table/000001/Sender", "tap " + Root + "GlobalChatContextMenuRight(Clone)/Report", "tap " + Root + "GlobalChatReportConfirm(Clone)/ConfirmButton", "wait 6");
				Assert.Contains(bob.clide, run.Server.ReportedChats().Select(c => c.senderClide));
			}
		}

		[Fact]
		public void ATroopRequestFromThePortalIsFilledByAClanMateAndTheClanIsRallied()
		{
			using (PlayerRun run = new PlayerRun())
			{
				Bob bob = new Bob(run);
				ClanTO clan = bob.CreateClan("Bears", ClanTypeTO.OpenClan);
				Assert.True(run.ReachHome());
				// Bob invites the player after home is reached; the test then waits until the
				// game's profile shows the clan.
				bob.Audit(new BaseAuditChange { inviteToJoinClan = new InviteToJoinClan { targetClide = GameManager.instance.profile.clide } });
				Assert.True(run.RunUntil(() => GameManager.instance.profile.GetClan() != null, 20));
				// The guild hall is the portal; request is its HUD action button.
				string portal = "tap " + PlayerRun.World + "/BLD_guildhall_1", request = "tap " + PlayerRun.Hud + "/ActionButtons/HUDButtonCostSymb(Clone)";
				run.Lines("tap " + Root + "WelcomeToClanPanel(Clone)/CloseButton", portal, request, "wait 6");

				// The clan mate is told of the request, sized by the portal's free space, and gives a swordsman.
				TroopRequestTO asked = bob.Audit().notifications.Single(n => n.notificationType == NotificationType.TroopRequest).troopRequest;
				Assert.Equal(GameManager.instance.profile.clide, asked.requesterClide);
				// The request's cap equals the profile's free space for donated troops.
				Assert.Equal(GameManager.instance.profile.GetFreeDonatedTroopSpace(), asked.cap);
				Assert.Equal(TroopDonationStatus.RequestAccepted, bob.Send(new BaseReq { reqDonateTroop = new ReqDonateTroop { requesterClide = asked.requesterClide, troopRefID = "TRP_swordsman_1" } }).respDonateTroop.acceptStatus);
				// The donation reaches the game through its own audit batches.
				Assert.True(run.RunUntil(() => GameManager.instance.profile.GetDonatedTroops().Count == 1, 20));
				Assert.Equal("TRP_swordsman_1", run.ServerState().donatedTroops.Single().troopRefID);
				// The side bar shows the filled count against the cap, e.g. "1/5" when the cap was
				// 5.
				Assert.Contains("Count  \"1/" + asked.cap + "\"", run.Lines("tap " + Side + "/AllianceButton", "screen"));

				// Asking again so soon offers to skip the wait for diamonds; paid, the request goes out again.
				int diamonds = GameManager.instance.profile.GetResource(ResourceTypes.Premium);
				// Paying here skips the wait: diamonds go down, and the game and the server agree
				// on the new amount.
				run.Lines(request, "tap " + Root + "ReqNotMetWithCost(Clone)/PayButton", "tap " + Root + "DiamondConfirm(Clone)/OkButton", "wait 6");
				Assert.True(GameManager.instance.profile.GetResource(ResourceTypes.Premium) < diamonds);
				Assert.Equal(GameManager.instance.profile.GetResource(ResourceTypes.Premium), run.ServerState().profile.resources.First(r => r.resourceType == ResourceTypeTO.Premium).amount);
				// The new request is one smaller: with a cap of 5 before, it asks for 4.
				Assert.Contains(bob.Audit().notifications, n => n.notificationType == NotificationType.TroopRequest && n.troopRequest.cap == asked.cap - 1);

				// The rally is confirmed in a dialog; Bob receives it as a MsgRallyClan message.
				run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/RallyButton", "tap " + Root + "BasicDialogTwoBtn(Clone)/OkButton", "wait 6");
				Assert.Contains(bob.Audit().notifications, n => n.notificationType == NotificationType.Message && n.message.messageType == MessageTypeTO.MsgRallyClan);
			}
		}

		[Fact]
		public void AClanMateWatchesAReplaySharedToTheClan()
		{
			// Two data folders act as two devices: a PlayerRun on the same folder starts again as
			// that device's player.
			string dataA = Path.Combine(Path.GetTempPath(), "social-" + Guid.NewGuid().ToString("N"));
			string dataB = Path.Combine(Path.GetTempPath(), "social-" + Guid.NewGuid().ToString("N"));
			using (GameServer server = new GameServer(0))
			{
				// New players count as onboarded, so both starts go straight to the home village.
				server.Answers.NewPlayersOnboarded = true;
				server.Start();
				// sender is the player on dataA; its ticket lets the test send requests as that
				// player directly.
				string sender = BattleJobTests.PlayerPastOnboarding(server, dataA), ticket = server.Ticket(sender);
				server.Answer(new BaseReq { reqCreateClan = new ReqCreateClan { name = "Bears" } }, ticket);
				// The clan mate, invited into the clan.
				using (PlayerRun run = new PlayerRun(port: server.Port, data: dataB))
				{
					Assert.True(run.ReachHome());
					ReqAuditChange invite = new ReqAuditChange();
					invite.auditChanges.Add(new BaseAuditChange { inviteToJoinClan = new InviteToJoinClan { targetClide = GameManager.instance.profile.clide } });
					// The invite goes out in an audit batch sent as the sender, the clan's maker.
					server.Answer(new BaseReq { reqAuditChange = invite, lastGlobalChatId = "" }, ticket);
					Assert.True(run.RunUntil(() => GameManager.instance.profile.GetClan() != null, 20));
				}
				// The clan's leader attacks a player and shares the replay with the clan.
				int damage;
				// Starting again on dataA logs in as the sender.
				using (PlayerRun run = new PlayerRun(port: server.Port, data: dataA))
				{
					Assert.True(run.ReachHome());
					run.Lines("tap " + PlayerRun.Hud + "/NormalContainer/Buttons/BattleButton", "wait 3", "tap " + Root + "WorldMapUI(Clone)/Multiplayer/FindBattleButton", "wait 4");
					run.Lines(BattleJobTests.AttackAndGiveUp());
					// The battle can last a while, so the wait for its result overlay is up to 150
					// s.
					Assert.True(run.RunUntil(() => UnityEngine.Object.FindObjectOfType<BattleResultOverlay>() != null, 150));
					// The recorded damage percentage is kept to compare with the replay's result.
					damage = (int)WorldView.current.battleManager.GetPercentageComplete100();
					run.Lines("tap " + Root + "BattleResult(Clone)/ReplayButton", "wait 3", "tap " + Root + "BattleReplayPanel(Clone)/ShareButton",
						"type " + Root + "ShareReplayPanel(Clone)/Input Look at this", "tap " + Root + "ShareReplayPanel(Clone)/ConfirmButton", "wait 6");
				}
				// The clan mate's chat shows who shared it and the message; watching loads the replay by id and plays it to the recorded result.
				using (PlayerRun run = new PlayerRun(port: server.Port, data: dataB))
				{
					Assert.True(run.ReachHome());
					string chat = run.Lines("tap " + Side + "/AllianceButton", "screen");
					// The chat row names the sender by the username the server holds for it.
					Assert.Contains("Sender  \"" + server.PlayerState(sender).profile.username + "\"", chat);
					Assert.Contains("Label  \"Look at this\"", chat);
					run.Lines("tap " + Chat + "/Table/000000/WatchButton");
					// The replay is done when its panel is up and the battle manager is in the
					// post-battle state.
					Assert.True(run.RunUntil(() => UnityEngine.Object.FindObjectOfType<BattleReplayPanel>() != null && WorldView.current.battleManager.GetState() == BattleState.BattleState_PostBattle, 150));
					// The replay reaches the same damage percentage as the recorded battle.
					Assert.Equal(damage, (int)WorldView.current.battleManager.GetPercentageComplete100());
				}
			}
		}
	}
}
