/// <summary>
/// Keeps downloaded files out of the device's cloud backup. Only iOS backs files up, so elsewhere
/// there is nothing to mark.
/// </summary>
public static class NoBackupUtil
{
	public static void SetDoNotBackup(string path)
	{
		Logger.DebugCh("files", "No backup marking on this platform for " + path);
	}
}
