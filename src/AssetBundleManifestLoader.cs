/*
 * Coroutine that gets the bundle manifest, reusing JSON cached in PlayerPrefs when its stored URL
 * matches the configured one. Otherwise it downloads up to three times, with a 30-second stall
 * timeout and a 2-second pause after each failure. Every failing attempt clears the PlayerPrefs
 * cache. The result lands in ManifestEntries, and the handler gets OnManifestLoadSuccess or, if no
 * entries were found, OnManifestLoadFailure after one more cache clear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleManifestLoader
{
    /// <summary>
    /// The manifest download is abandoned after more than this many seconds without progress rising
    /// on the 0.1-second polls.
    /// </summary>
    private const float DownloadProgressStuckTimeOutSeconds = 30f;

    public interface IProgressHandler
    {
        void OnStartManifestLoad();
        void OnManifestLoadProgress(float percentage);
        void OnClearCachedManifestDueToError();
        void OnManifestLoadSuccess(List<BundleManifestEntry> manifestEntries);
        void OnManifestLoadFailure(AssetBundleManifestLoader manifestLoader);
    }

    public AssetBundleManifestLoader()
    {
    }

    /// <summary>
    /// Null until a load deserializes something; AssetBundleManager reads it for language loads.
    /// </summary>
    public List<BundleManifestEntry> ManifestEntries { get; private set; }

    public IEnumerator LoadViaCoroutine(IProgressHandler progressHandler = null)
    {
        Logger.DebugCh("AssetBundle", "Starting download of asset manifest '" + GameManager.safeEnvConfig.assetBundle + "'.");

        if (progressHandler != null)
        {
            progressHandler.OnStartManifestLoad();
        } 

        // Waits one frame per check until Unity's cache system reports ready.
        while (!Caching.ready)
        {
            yield return null;
        }

        // Cached manifest information in PlayerPrefs allows something to be loaded if Server urls are down
        var cachedManifestUrl = PlayerPrefs.GetString("pref.cachedAssetBundleManifestUrl");

        if (!string.IsNullOrEmpty(cachedManifestUrl))
        {
            // The cache is used only when it was stored for the currently configured manifest URL;
            // any other stored URL clears it.
            if (GameManager.safeEnvConfig.assetBundle == cachedManifestUrl)
            {
                Logger.InfoCh("AssetBundle", "Using cached manifest information.");
                var cachedManifestContent = PlayerPrefs.GetString("pref.cachedAssetBundleManifestContent");
                // The cache holds a bare list of entries, unlike the downloaded JSON, which is
                // wrapped in BundleManifestList.
                ManifestEntries = JsonWrapper.Deserialize<List<BundleManifestEntry>>(cachedManifestContent,true);
            }
            else
            {
                Logger.InfoCh("AssetBundle", "Cached manifest url differes from expected so clearing cache.");
                ClearCachedManifest(progressHandler);
            }
        }

        // An empty cached list also falls through to a download.
        if (ManifestEntries == null || ManifestEntries.Count == 0)
        {
			int numberOfRetries = 0;
			do
			{
				numberOfRetries++;
				Logger.InfoCh("AssetBundle", "Begining manifest attempt " + numberOfRetries + "/" + 3 + ".");

				// Create a request for the abstract asset bundle that describes the structure of all these asset bundle files on the server.
				using (WWW www = WWWUtils.CreateWWWWithTryCatch(GameManager.safeEnvConfig.assetBundle))
				{
					if (www != null)
					{
						var previousProgress = 0f;
						var timeoutHelper = new TimeoutHelper(DownloadProgressStuckTimeOutSeconds);

						// Wait for download to complete
						while (www != null && !www.isDone)
						{
							yield return new WaitForSeconds(0.1f);

							var currentProgress = www.progress;
							if (progressHandler != null)
							{
								progressHandler.OnManifestLoadProgress(currentProgress);
							}

							var changeInProgressSinceLastCheck = currentProgress - previousProgress;
							previousProgress = currentProgress;

							if (changeInProgressSinceLastCheck > float.Epsilon)
							{
								timeoutHelper.MarkAsGood();
							}
							else
							{
								timeoutHelper.MarkAsBad();
							}

							if (timeoutHelper.TimedOut)
							{
								break;
							}
						}

						if (timeoutHelper.TimedOut)
						{
							Logger.ErrorCh("AssetBundle", ErrorCode.ASSET_BUNDLE_MANIFEST_DOWNLOAD_TIMEOUT_ERROR, "Timeout downloading asset manifest '" + GameManager.safeEnvConfig.assetBundle + "'.");
							FailRetryManifestDownload(progressHandler);
							yield return new WaitForSeconds(2);
							continue;
						}

						if (!string.IsNullOrEmpty(www.error))
						{
							Logger.ErrorCh("AssetBundle", ErrorCode.ASSET_BUNDLE_MANIFEST_DOWNLOAD_ERROR, "Failed to download asset manifest. " + www.error);
							FailRetryManifestDownload(progressHandler);
							yield return new WaitForSeconds(2);
							continue;
						}

						// Empty text sets nothing, so ManifestEntries stays null and the loop
						// tries again without waiting.
						if (!string.IsNullOrEmpty(www.text))
						{
							var wwwText = www.text;
							var bundleManifestList = JsonWrapper.Deserialize<BundleManifestList>(wwwText,true);
							if (bundleManifestList != null)
							{
								// A parsed but empty entries list is not null, so it ends the
								// retry loop and then fails the count check below.
								ManifestEntries = bundleManifestList.entries;
							}
							else
							{
								Logger.ErrorCh("AssetBundle", ErrorCode.ASSET_BUNDLE_MANIFEST_DOWNLOAD_ERROR, "Failed to deserialize the asset manifest content.");
								FailRetryManifestDownload(progressHandler);
								yield return new WaitForSeconds(2);
								continue;
							}
						}
					}
					else
					{
						Logger.ErrorCh("AssetBundle", ErrorCode.ASSET_BUNDLE_MANIFEST_DOWNLOAD_ERROR, "Failed to download asset manifest.");
						FailRetryManifestDownload(progressHandler);
						yield return new WaitForSeconds(2);
						continue;
					}
				}
			}
			while (ManifestEntries == null && numberOfRetries < 3);
        }

        // If all three attempts fail, the handler's cache-clear callback has run three times by
        // now, and FailManifestDownload runs it a fourth time.
        if (ManifestEntries != null && ManifestEntries.Count > 0)
        {
            Logger.DebugCh("AssetBundle", "Downloaded asset bundle manifest successfully.");

            if (progressHandler != null)
            {
                progressHandler.OnManifestLoadSuccess(ManifestEntries);
            }
        }
        else
        {
            Logger.ErrorCh("AssetBundle", ErrorCode.ASSET_BUNDLE_MANIFEST_DOWNLOAD_ERROR, "Manifest download failed, or manifest didn't contain any asset bundles.");
            FailManifestDownload(progressHandler);
        }
    }

    /// <summary>
    /// Final failure clears the cache and also reports the failure; FailRetryManifestDownload only
    /// clears.
    /// </summary>
    private void FailManifestDownload(IProgressHandler progressHandler)
    {
        ClearCachedManifest(progressHandler);

        if (progressHandler != null)
        {
            progressHandler.OnManifestLoadFailure(this);
        }
    }

    private void FailRetryManifestDownload(IProgressHandler progressHandler)
    {
        ClearCachedManifest(progressHandler);
    }

    /// <summary>
    /// Static because it touches only PlayerPrefs keys and the passed handler.
    /// </summary>
    private static void ClearCachedManifest(IProgressHandler progressHandler)
    {
        Logger.DebugCh("AssetBundle", "Clearing cached manifest information.");
        PlayerPrefs.DeleteKey("pref.cachedAssetBundleManifestUrl");
        PlayerPrefs.DeleteKey("pref.cachedAssetBundleManifestContent");

        if (progressHandler != null)
        {
            progressHandler.OnClearCachedManifestDueToError();
        }
    }
}
