// Test helper for every area's tests: the game server stand-in in-process on a free port of 127.0.0.1, a copy
// of Resources/ whose envconfig points at it, the game started afresh as start/Program.cs does, and the
// player's input lines handled by start/'s InputLines (what they print is returned).
using System;
using System.IO;
using com.torvinex.panda.proto;
using Newtonsoft.Json.Linq;
using Server;
using UnityEngine;
using UnityEngine.StandIn;

namespace Game.Tests.Start
{
	public sealed class PlayerRun : IDisposable
	{
		public const string Hud = "UIRootInst/Camera/CanvasHUD(Clone)";
		public const string World = "GameRunner(Clone)/WorldView";

		readonly string resources;
		readonly StringWriter output = new StringWriter();

		/// <summary>The server stand-in (null when a port was given).</summary>
		public GameServer Server { get; }

		public InputLines Input { get; }

		/// <summary>Starts the server stand-in (or uses the given port) and the game from its "Login" scene;
		/// gdprAccepted: the player accepted the privacy notice on an earlier start; data: the data folder of an
		/// earlier start on this device (default: a new one, a new device).</summary>
		public PlayerRun(bool gdprAccepted = true, int? port = null, bool codeRequired = false, string data = null)
		{
			if (port == null)
			{
				Server = new GameServer(0);
				Server.Start();
			}
			resources = ResourcesFor(port ?? Server.Port, codeRequired);
			// The engine stays up between runs (a quit would end the app-lifetime singletons); only the game starts afresh.
			GameManager.DestroyForTestsOnly();
			// A fresh start has no loggers yet (the old ones would reach the destroyed GameManager).
			Logger.loggers.Clear();
			Engine.ResourcesPath = resources;
			Engine.PersistentDataPath = data ?? Path.Combine(resources, "data");
			if (gdprAccepted) PlayerPrefs.SetInt("pref.gdprAccepted", 1);
			Engine.AddScene("Login", typeof(LoginSequence));
			Engine.AddScene("BlankScene");
			Engine.OpenScene("Login");
			Input = new InputLines(output) { FrameMilliseconds = 1 };
		}

		/// <summary>Handles the input lines as the start program does; returns what they printed.</summary>
		public string Lines(params string[] lines)
		{
			int start = output.GetStringBuilder().Length;
			foreach (string line in lines) Input.Handle(line);
			return output.ToString().Substring(start);
		}

		/// <summary>Runs frames until the condition holds or the seconds pass; whether it holds.</summary>
		public bool RunUntil(Func<bool> until, float seconds = 60f)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			while (!until() && DateTime.UtcNow < end) Input.Frame();
			return until();
		}

		/// <summary>Runs until the home village's HUD is up.</summary>
		public bool ReachHome() { return RunUntil(() => WorldView.current != null && WorldView.current.Hud != null); }

		/// <summary>The server stand-in's state for the game's player.</summary>
		public PlayerStateTO ServerState() { return Server.PlayerState(GameManager.instance.profile.clide); }

		public void Dispose()
		{
			// The game's connection closes first, so no late answer of this server reaches the next run's game.
			if (GameManager.HasInstance()) GameManager.instance.CloseConnection();
			Server?.Dispose();
			try { Directory.Delete(resources, true); } catch (IOException) { }
		}

		/// <summary>A copy of the project's Resources/ whose envconfig points at the port (and asks for the code or not).</summary>
		public static string ResourcesFor(int port, bool codeRequired)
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
	}
}
