// The server stand-in's home layout: the moves of one ReqAuditChange (a swap, an edit-mode save) are placed by the
// layout the whole request leaves.
using System.Linq;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Server;
using Xunit;

namespace Game.Tests.server
{
	public class HomeLayoutTests
	{
		private readonly GameServer server = new GameServer(0);
		private RespAllInOneLogin login;

		private ReqRepStatus Audit(params BaseAuditChange[] changes)
		{
			ReqAuditChange q = new ReqAuditChange();
			q.auditChanges.AddRange(changes);
			return server.Answers.Answer(new ClientServerMessageHeader { authentication = login.authenticationTicket }, new BaseReq { reqAuditChange = q }).status;
		}

		private string At(int id)
		{
			BuildingTO b = server.PlayerState(login.clide).world.buildings.Single(x => x.id == id);
			return b.x + "," + b.y;
		}

		private static BaseAuditChange Move(int id, int x, int y)
		{
			return new BaseAuditChange { moveBuilding = new MoveBuildingsAuditChange { buildingId = id, targetX = x, targetY = y } };
		}

		[Fact]
		public void SwapsAndEditModeSavesAreTakenAsOneLayout()
		{
			login = server.Answers.Answer(new ClientServerMessageHeader(), new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = "layout" } }).respAllInOneLogin;
			// Wall 10 (18,14) dropped on wall 12 (20,14): the game moves 12 onto 10's tile first.
			Assert.Equal(ReqRepStatus.OK, Audit(Move(12, 18, 14), Move(10, 20, 14)));
			// Edit mode: the cannon (19,15, 3x3) onto the walls' row, the walls placed back beside it, one save.
			Assert.Equal(ReqRepStatus.OK, Audit(Move(9, 18, 14), Move(10, 21, 14), Move(11, 22, 14), Move(12, 23, 14)));
			Assert.Equal("18,14 21,14 22,14 23,14", string.Join(" ", new[] { 9, 10, 11, 12 }.Select(At)));
			// A wall onto the cannon, which stays: refused.
			Assert.Equal(ReqRepStatus.ERROR, Audit(Move(10, 31, 5), Move(11, 19, 15)));
			Assert.Equal("22,14", At(11));
		}
	}
}
