// Start: from the "Login" scene (a GameObject holding LoginSequence) to the home village, against the game
// server stand-in on 127.0.0.1; and the access-code gate.
using System;
using System.IO;
using System.Linq;
using com.torvinex.panda.proto;
using Newtonsoft.Json.Linq;
using Server;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Game.Tests.Start
{
	public class StartTests
	{
		// A copy of the project's Resources/ whose envconfig points at the given port (and asks for the code or not).
		static string ResourcesFor(int port, bool codeRequired)
		{
			string source = FindResources();
			string copy = Path.Combine(Path.GetTempPath(), "start-res-" + Guid.NewGuid().ToString("N"));
			foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
			{
				string target = Path.Combine(copy, Path.GetRelativePath(source, file));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
			string envconfig = Path.Combine(copy, "envconfig.json");
			JObject env = JObject.Parse(File.ReadAllText(envconfig));
			env["socket"]["port"] = port;
			env["codeRequired"] = codeRequired;
			File.WriteAllText(envconfig, env.ToString());
			return copy;
		}

		static string FindResources()
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string path = Path.Combine(dir.FullName, "Resources");
				if (File.Exists(Path.Combine(path, "envconfig.json"))) return path;
			}
			throw new DirectoryNotFoundException("Resources");
		}

		// What start/Program.cs does, with a fresh engine and game, until the condition holds or 60 s pass.
		static void RunUntil(string resources, Func<bool> until)
		{
			// The engine stays up between runs (a quit would end the app-lifetime singletons); only the game starts afresh.
			GameManager.DestroyForTestsOnly();
			// A fresh start has no loggers yet (the old ones would reach the destroyed GameManager).
			Logger.loggers.Clear();
			Engine.ResourcesPath = resources;
			Engine.PersistentDataPath = Path.Combine(Path.GetTempPath(), "start-data-" + Guid.NewGuid().ToString("N"));
			// The player has accepted the privacy notice on an earlier start (PlayerPrefs live in the data folder).
			PlayerPrefs.SetInt("pref.gdprAccepted", 1);
			Engine.AddScene("Login", typeof(LoginSequence));
			Engine.AddScene("BlankScene");
			Engine.OpenScene("Login");
			DateTime end = DateTime.UtcNow.AddSeconds(60);
			Engine.Run(() => until() || DateTime.UtcNow > end, 0);
		}

		[Fact]
		public void ReachesHomeVillageWithTheServersBuildings()
		{
			using (GameServer server = new GameServer(0))
			{
				server.Start();
				// A player who has done the onboarding (its first start leaves home for the tutorial battle).
				server.Answers.NewPlayersOnboarded = true;
				RunUntil(ResourcesFor(server.Port, false), () => WorldView.current != null && WorldView.current.Hud != null);

				GameWorld world = GameManager.instance.activeWorld;
				Assert.NotNull(world);
				Assert.Equal(TileWorldMode.Canvas, world.mode);
				Assert.NotNull(WorldView.current.Hud.GetComponent<CanvasHUD>());
				var placed = world.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence);
				foreach (BuildingTO building in GameData.StartState().world.buildings)
				{
					Assert.Contains(placed, e => e.GetId() == building.id && e.template.id == building.refID
						&& e.GetTilePos().x == building.x && e.GetTilePos().y == building.y);
				}
			}
		}

		[Fact]
		public void CodeRequiredWithoutSavedCodeStopsAtTheAccessCodeScreen()
		{
			// Port 1: nothing listens there, and with no code the game must not try to log in.
			RunUntil(ResourcesFor(1, true), () => UnityEngine.Object.FindObjectOfType<AuthCodeLogin>() != null);

			Assert.NotNull(UnityEngine.Object.FindObjectOfType<AuthCodeLogin>());
			Assert.Null(GameManager.instance.activeWorld);
		}
	}
}
