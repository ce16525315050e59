// Stand-in for the Google Play OBB downloader plugin (GooglePlayDownloader): there is no external storage for
// expansion files and none is needed, so no path is given and no main expansion file is found.
public static class GooglePlayDownloader
{
	public static string GetExpansionFilePath()
	{
		return null;
	}

	public static string GetMainOBBPath(string expansionFilePath)
	{
		return null;
	}

	public static string GetPathForSavingOBB()
	{
		return null;
	}
}
