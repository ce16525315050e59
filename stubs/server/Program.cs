// Stands in for the game's server: a console program that answers the client's requests on 127.0.0.1.
// Usage: Server [port]           listens on 127.0.0.1:port (default 8000, the client's default port)
//        Server [port] --onboarded       new players start with the onboarding done (its flags saved)
//        Server --write-config [path]   writes the game config's protobuf bytes (default Resources/config/gameConfig.bytes)
using System;
using System.IO;
using System.Threading;

namespace Server
{
	public static class Program
	{
		public const int DefaultPort = 8000;

		public static int Main(string[] args)
		{
			if (args.Length > 0 && args[0] == "--write-config")
			{
				string path = args.Length > 1 ? args[1] : Path.Combine("Resources", "config", "gameConfig.bytes");
				File.WriteAllBytes(path, GameData.ConfigBytes());
				Console.WriteLine("wrote " + path);
				return 0;
			}
			int port = args.Length > 0 && args[0] != "--onboarded" ? int.Parse(args[0]) : DefaultPort;
			GameServer server = new GameServer(port);
			server.Answers.NewPlayersOnboarded = Array.IndexOf(args, "--onboarded") >= 0;
			server.Start();
			Console.WriteLine("game server stand-in listening on 127.0.0.1:" + server.Port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
