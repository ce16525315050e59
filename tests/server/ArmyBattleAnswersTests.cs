// The server stand-in's army and battle answers: the base variant taken back, a campaign node's hero damage, the
// traps a defence spent.
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.server
{
	public class ArmyBattleAnswersTests
	{
		/// <summary>
		/// Each test builds its own GameServer(0), and both tests read the first login's state back
		/// under the id "player-1".
		/// </summary>
		private readonly GameServer server = new GameServer(0);

		private string Login(string device)
		{
			return server.Answers.Answer(new ClientServerMessageHeader(), new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = device } }).respAllInOneLogin.authenticationTicket;
		}

		/// <summary>
		/// Wraps one change in a ReqAuditChange and returns only the status, so state changes are
		/// checked through server.PlayerState.
		/// </summary>
		private ReqRepStatus Audit(string ticket, BaseAuditChange change)
		{
			return server.Answers.Answer(new ClientServerMessageHeader { authentication = ticket }, new BaseReq { reqAuditChange = new ReqAuditChange { auditChanges = { change } } }).status;
		}

		[Fact]
		public void TheBaseVariantIsTakenBackAndACampaignNodesHeroDamageRechargesTheHero()
		{
			string ticket = Login("army");
			// The client sends no variant id for the base variant: it arrives as "".
			Assert.Equal(ReqRepStatus.OK, Audit(ticket, new BaseAuditChange { switchTroopVariant = new SwitchTroopVariantAuditChange { troopType = "swordsman" } }));
			Assert.Equal(ReqRepStatus.OK, Audit(ticket, new BaseAuditChange { completeNode = new CompleteNodeAuditChange { nodeProgress = new NodeProgressTO { nodeId = "node_1" }, heroDamageTaken = { new HeroDamageTO { heroId = "HERO_commander_1", healthRemaining = 1 } } } }));
			// The node reported the hero "HERO_commander_1" left at 1 health, and the hero of type
			// "commander" now has a recharge finish time set.
			Assert.True(server.PlayerState("player-1").heroes.Find(h => h.type == "commander").rechargeFinishTime > 0);
		}

		[Fact]
		public void ADefenceLeavesTheTrapsItSpentSpent()
		{
			string defender = Login("defender"), attacker = Login("attacker");
			Assert.Equal(ReqRepStatus.OK, Audit(defender, new BaseAuditChange { refillTrap = new RefillTrapAuditChange { trapId = 13 } }));
			// The refill leaves trap building 13 with one charge.
			Assert.Equal(1, server.PlayerState("player-1").world.buildings.Find(b => b.id == 13).trapChargesRemaining);
			BattleResultTO result = new BattleResultTO { defenderClide = "player-1", trapsRemaining = new TrapRemainingListTO { trapsRemaining = { new BuildingTrapRemainingTO { buildingId = 13, trapCharges = 0 } } } };
			// The attacker's saveBattle names the defender and reports 0 charges left on building
			// 13. Its status is ignored; only the defender's stored building is checked.
			Audit(attacker, new BaseAuditChange { saveBattle = new SaveBattleAuditChange { battleResult = result, battleReplay = new BattleReplayTO() } });
			Assert.Equal(0, server.PlayerState("player-1").world.buildings.Find(b => b.id == 13).trapChargesRemaining);
		}
	}
}
