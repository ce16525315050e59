// Start: from the "Login" scene (a GameObject holding LoginSequence) to the home village, against the game
// server stand-in on 127.0.0.1, driven by the player's input lines; and the access-code gate.
using System.Linq;
using com.torvinex.panda.proto;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
	public class StartTests
	{
		[Fact]
		public void AcceptingThePrivacyNoticeReachesTheHomeHudWithTheServersPlayer()
		{
			using (PlayerRun run = new PlayerRun(gdprAccepted: false))
			{
				string notice = run.Lines("screen");
				Assert.Contains("NewUserGDPR(Clone)", notice);
				Assert.DoesNotContain("CanvasHUD", notice);

				string home = run.Lines("tap UIRootInst/Camera/NewUserGDPR(Clone)/AcceptButton", "wait 5", "screen");

				Assert.NotNull(WorldView.current.Hud.GetComponent<CanvasHUD>());
				PlayerStateTO state = run.ServerState();
				Assert.Contains("PlayerName  \"" + state.profile.username + "\"", home);
				Assert.Contains("Level  \"" + state.profile.level + "\"", home);
				int coins = state.profile.resources.First(r => r.resourceType == ResourceTypeTO.Solid).amount;
				Assert.Equal(coins, GameManager.instance.profile.GetResource(ResourceTypes.Solid));
				Assert.Contains("Amount  \"" + StringUtils.AddCommasToNumber(coins) + " / ", home);
				// The server's buildings stand in the world, each with its screen point.
				foreach (BuildingTO b in state.world.buildings)
				{
					TileEntity e = GameManager.instance.activeWorld.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence).Find(x => x.GetId() == b.id);
					Assert.True(e != null && e.template.id == b.refID && e.GetTilePos().x == b.x && e.GetTilePos().y == b.y, b.refID);
				}
				Assert.Matches(@"\n    BLD_castle_1  @\(\d+,\d+\)", home);
			}
		}

		[Fact]
		public void CodeRequiredWithoutSavedCodeStopsAtTheAccessCodeScreen()
		{
			// Port 1: nothing listens there, and with no code the game must not try to log in.
			using (PlayerRun run = new PlayerRun(port: 1, codeRequired: true))
			{
				Assert.True(run.RunUntil(() => Object.FindObjectOfType<AuthCodeLogin>() != null));
				Assert.Null(GameManager.instance.activeWorld);
			}
		}
	}
}
