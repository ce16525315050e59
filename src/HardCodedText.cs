using System.Globalization;

/// <summary>
/// Loading screen texts shown while the asset bundles (which hold the translations) are still
/// being downloaded, so they cannot come from Lang.
/// </summary>
public static class HardCodedText
{
	public const string LoadingScreenDownloadingAssetBundleManifest = "Checking for new content...";

	public const string LoadingScreenDownloadingAssetBundles = "Downloading new content...";

	public static string LoadingScreenDownloadingAssetBundlesWithSize(float loadedMegabytes, float totalMegabytes)
	{
		return string.Format(CultureInfo.InvariantCulture, "Downloading new content... {0:0.0} / {1:0.0} MB", loadedMegabytes, totalMegabytes);
	}

	public static string LoadingScreenCachedAssetBundlesWithSize(float loadedMegabytes, float totalMegabytes)
	{
		return string.Format(CultureInfo.InvariantCulture, "Loading content... {0:0.0} / {1:0.0} MB", loadedMegabytes, totalMegabytes);
	}
}
