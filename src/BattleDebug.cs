/*
 * Holds a battle-logging debug toggle that is persisted in PlayerPrefs and loaded lazily on first
 * read, plus a static log string that grows by prepending.
 */
using UnityEngine;

public class BattleDebug
{
	public static string DebugBattleLogString;
	private static bool hasSetDebugLog = false;
	private static bool _debugBattleLog = false;
	
	public static bool DebugBattleLog
	{
		get
		{
			// The stored preference is read only once; later changes made to PlayerPrefs elsewhere
			// are not seen.
			if(!hasSetDebugLog)
			{
				_debugBattleLog = PlayerPrefs.GetInt("Prefs.Debug.DebugBattleLog", 0) == 1 ? true : false;
				hasSetDebugLog = true;
			}
			return _debugBattleLog;
		}
		set
		{
			_debugBattleLog = value;
			if(_debugBattleLog)
			{
				PlayerPrefs.SetInt("Prefs.Debug.DebugBattleLog", 1);
			}
			else
			{
				PlayerPrefs.SetInt("Prefs.Debug.DebugBattleLog", 0);
			}
		}
	}
	
	public static void AddStaticDebugBattleLog(string s)
	{
		// New entries go on top so the newest reads first, and the string is never trimmed.
		DebugBattleLogString = s + "\n" + DebugBattleLogString;
	}
	
	public static void ClearLog()
	{
		DebugBattleLogString = string.Empty;
	}
}
