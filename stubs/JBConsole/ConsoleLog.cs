// Stand-in for JBConsole, the in-game log console (ConsoleLog): one line of the log. Compiled into Game.csproj,
// since it names the game's copy of JBConsole's ConsoleLevel (src/ConsoleDefinitions.cs).
using System;

public class ConsoleLog
{
	public DateTime Time;
	public ConsoleLevel level;
	public string channel;
	public string message;
	public int errorCode;
}
