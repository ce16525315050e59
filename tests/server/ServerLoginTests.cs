/*
 * Starts a game server on a local port, points the client's socket at it, and runs a login and
 * then a profile sync, each polled to completion by Await. The login's ticket goes to GameManager
 * before the sync is sent. The synced player state is then built into a GameWorld, and every
 * building id the server sent must be found as a tile entity there. RepoPath finds the resource
 * folder by walking up from the test binaries.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using com.torvinex.network;
using com.torvinex.panda.proto;
using Xunit;

/// <summary>
/// The client's login and profile sync, sent through RequestManager to the game server stand-in on
/// 127.0.0.1.
/// </summary>
public class ServerLoginTests
{
	[Fact]
	public void LoginAndSyncProfileBringBackAVillageTheClientBuilds()
	{
		UnityEngine.StandIn.Engine.ResourcesPath = RepoPath("Resources");
		// A first start, as LoginSequence makes it: no GameManager yet, the console logger only.
		GameManager.DestroyForTestsOnly();
		Logger.Init(new List<com.torvinex.logging.Loggable> { new UnityLogger() });
		// The server is built with port 0, and the port it actually uses is read back from
		// server.Port below.
		using (Server.GameServer server = new Server.GameServer(0))
		{
			server.Start();
			SocketConfiguration socket = GameManager.instance.GetSocketConfiguration();
			socket.host = "127.0.0.1";
			socket.port = server.Port;
			socket.useSsl = false;
			socket.useCompression = true;
			// Reconnects after the socket settings change, so the requests below go to the local
			// server.
			GameManager.instance.getRequestManager().reconnect();

			AllInOneLoginCommand login = new AllInOneLoginCommand(new List<LoginStrategy>(), LoginBy.CINTA);
			login.execute();
			RespAllInOneLogin loggedIn = Await(login).respAllInOneLogin;
			Assert.False(string.IsNullOrEmpty(loggedIn.clide));
			Assert.False(string.IsNullOrEmpty(loggedIn.authenticationTicket));
			// The sync request below needs the ticket from this login.
			GameManager.instance.updateAuthenticationToken(loggedIn.authenticationTicket);

			SyncProfileCommand sync = new SyncProfileCommand();
			sync.execute();
			PlayerStateTO state = Await(sync).respSyncProfile.playerState;
			Assert.Equal(loggedIn.clide, state.profile.clide);
			Assert.NotEmpty(state.world.buildings);
			// A starting mine holds its gather time from the player's creation: a new start goes on with its stock.
			Assert.Contains(state.world.buildings, b => b.refID == "BLD_liquidmine_1" && b.resources.Exists(r => r.resource.resourceType == ResourceTypeTO.Liquid && r.gatherTime == state.profile.createdTime));

			GameWorld world = new GameWorld(WorldSetup.FromTransferObject(state));
			world.PopulateFromTransferObject(state);
			foreach (BuildingTO building in state.world.buildings)
			{
				Assert.NotNull(world.FindTileEntityById(building.id));
			}
			GameManager.instance.getRequestManager().Dispose();
		}
	}

	private static BaseResp Await(ServerCommand command)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// Polls every 10 ms for up to 10 seconds; if no response arrives in that time, the NotNull
		// assert fails the test.
		while (command.response == null && watch.ElapsedMilliseconds < 10000)
		{
			Thread.Sleep(10);
		}
		Assert.NotNull(command.response);
		Assert.Equal(ReqRepStatus.OK, command.response.status);
		return command.response;
	}

	private static string RepoPath(string name)
	{
		DirectoryInfo dir = new DirectoryInfo(System.AppContext.BaseDirectory);
		// Walks up through parent directories until one holds Game.sln, and takes that folder as
		// the repository root.
		while (!File.Exists(Path.Combine(dir.FullName, "Game.sln")))
		{
			dir = dir.Parent;
		}
		return Path.Combine(dir.FullName, name);
	}
}
