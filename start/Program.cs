// Plays the engine's part: sets the engine stand-in's resource folder and persistent data folder, adds the
// game's scenes ("Login" holds LoginSequence, which drives the rest; "BlankScene" is empty), opens "Login"
// and runs frames until the game quits or the program is stopped. Between frames it acts on the player's input
// lines read from standard input (see InputLines); the end of input leaves the game running.
// Usage: dotnet run --project start [-- <resources folder> <persistent data folder>]
using System;
using System.IO;
using UnityEngine.StandIn;

public static class Program
{
	public static int Main(string[] args)
	{
		Engine.ResourcesPath = args.Length > 0 ? args[0] : FindResources();
		Engine.PersistentDataPath = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "game-persistent");
		Engine.AddScene("Login", typeof(LoginSequence));
		Engine.AddScene("BlankScene");
		Engine.OpenScene("Login");
		new InputLines(Console.Out).Run(Console.In);
		return 0;
	}

	/// <summary>The project's Resources/ folder: the first one found from the working folder upwards.</summary>
	static string FindResources()
	{
		for (DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
		{
			string path = Path.Combine(dir.FullName, "Resources");
			if (Directory.Exists(path)) return path;
		}
		return "Resources";
	}
}
