// The server stand-in's progress answers: perks bought with skill points, the perk reset's price, map
// expansions, and new players who have done the onboarding.
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.server
{
	public class ProgressAnswersTests
	{
		/// <summary>
		/// Each test builds its own GameServer(0), so players and settings from one test don't
		/// carry into the other.
		/// </summary>
		private readonly GameServer server = new GameServer(0);
		/// <summary>
		/// Set by Login and used by Send and State, so each test logs in before anything else.
		/// </summary>
		private string ticket, clide;

		private PlayerStateTO Login(string device)
		{
			RespAllInOneLogin login = server.Answers.Answer(new ClientServerMessageHeader(), new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = device } }).respAllInOneLogin;
			ticket = login.authenticationTicket;
			clide = login.clide;
			return State();
		}

		private PlayerStateTO State()
		{
			// Reads the state held on the server directly, not through a request.
			return server.PlayerState(clide);
		}

		private BaseResp Send(BaseReq req)
		{
			return server.Answers.Answer(new ClientServerMessageHeader { authentication = ticket }, req);
		}

		/// <summary>
		/// The response is ignored: refusals show only in the state read afterwards.
		/// </summary>
		private void Audit(BaseAuditChange change)
		{
			Send(new BaseReq { reqAuditChange = new ReqAuditChange { auditChanges = { change } } });
		}

		private static BaseAuditChange Gain(string type, int level)
		{
			return new BaseAuditChange { gainPerk = new GainPerkAuditChange { perkType = type, level = level } };
		}

		[Fact]
		public void PerksTakeASkillPointEachAndTheResetChargesPremium()
		{
			Assert.Equal(1, Login("perks").profile.skillPointsAvailable);
			// A level the config lacks, then a perk with no point left: both refused.
			Audit(Gain("perk_cannonhp", 9));
			Audit(Gain("perk_cannonhp", 1));
			// The one skill point went to perk_cannonhp level 1, so perk_wallhp is refused.
			Audit(Gain("perk_wallhp", 1));
			PlayerStateTO state = State();
			Assert.Equal(new[] { "perk_cannonhp:1" }, state.personalPerks.ConvertAll(p => p.type + ":" + p.level).ToArray());
			Assert.Equal(0, state.profile.skillPointsAvailable);
			Assert.Equal(1, state.profile.skillPointsSpent);

			// 10 + 10 a spent point, from 100 premium; every point back.
			Assert.Equal(ReqRepStatus.OK, Send(new BaseReq { reqClearPersonalPerks = new ReqClearPersonalPerks() }).status);
			state = State();
			// The reset costs 10 plus 10 for the one spent point, 20 in all, so 100 premium drops
			// to 80.
			Assert.Equal(80, state.profile.resources.Find(r => r.resourceType == ResourceTypeTO.Premium).amount);
			Assert.Equal(1, state.profile.skillPointsAvailable);
			Assert.Equal(0, state.profile.skillPointsSpent);
			Assert.Empty(state.personalPerks);
			// The client reports 5 premium left: the reset (10) is refused.
			Audit(new BaseAuditChange { resourcesAfter = { new ResourceTO { resourceType = ResourceTypeTO.Premium, amount = 5 } } });
			Assert.Equal(ReqRepStatus.FORBIDDEN, Send(new BaseReq { reqClearPersonalPerks = new ReqClearPersonalPerks() }).status);
		}

		[Fact]
		public void TheMapOnlyGrowsAndOnboardedPlayersStartWithTheFlags()
		{
			Assert.Empty(Login("map").profile.onboardingFlags);
			Audit(new BaseAuditChange { upgradeCanvasSize = new UpgradeCanvasSizeAuditChange { canvasSizeTemplateId = "large" } });
			Assert.Equal("large", State().profile.canvasSize);
			Audit(new BaseAuditChange { upgradeCanvasSize = new UpgradeCanvasSizeAuditChange { canvasSizeTemplateId = "default" } });
			// "default" after "large" is ignored, so the map stays large.
			Assert.Equal("large", State().profile.canvasSize);

			// Only logins after this setting start with the onboarding flags; the "map" player
			// logged in before it and had none.
			server.Answers.NewPlayersOnboarded = true;
			Assert.Equal(new[] { 1, 101, 102 }, Login("onboarded").profile.onboardingFlags.OrderBy(f => f).ToArray());
		}
	}
}
