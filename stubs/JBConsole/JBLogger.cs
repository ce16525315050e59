// Stand-in for JBConsole, the in-game log console (JBLogger): keeps the last lines as ConsoleLog entries and writes
// each line to the engine's Debug log; there is no on-screen console. Compiled into Game.csproj, since it names
// the game's copy of JBConsole's ConsoleLevel. Readers lock on JBLogger.instance while they go through Logs.
using System;
using System.Collections.Generic;

public class JBLogger
{
	private const int MaxLogs = 1000;

	public static readonly JBLogger instance = new JBLogger();

	public readonly List<ConsoleLog> Logs = new List<ConsoleLog>();

	public static void InfoCh(string channel, params object[] objects)
	{
		AddCh(ConsoleLevel.Info, channel, 0, objects);
	}

	public static void AddCh(ConsoleLevel level, string channel, int errorCode, params object[] objects)
	{
		ConsoleLog log = new ConsoleLog();
		log.Time = DateTime.Now;
		log.level = level;
		log.channel = channel;
		log.errorCode = errorCode;
		log.message = string.Join(" ", objects);
		lock (instance)
		{
			if (instance.Logs.Count >= MaxLogs)
			{
				instance.Logs.RemoveAt(0);
			}
			instance.Logs.Add(log);
		}

		string line = "{" + channel + "} " + log.message;
		if (level >= ConsoleLevel.Error)
		{
			UnityEngine.Debug.LogError(line);
		}
		else if (level == ConsoleLevel.Warn)
		{
			UnityEngine.Debug.LogWarning(line);
		}
		else
		{
			UnityEngine.Debug.Log(line);
		}
	}
}
