/*
 * Downloads or reuses the asset bundles that a manifest selects for startup or for a language, and
 * reports through an optional IProgressHandler. LoadViaCoroutine first filters entries with
 * ShouldLoadAssetBundle and sums their sizes, then walks them in order. Bundles already in
 * existingAssetBundles are reported complete at once; others are fetched from cache or network
 * with up to three attempts, a 30-second stall timeout and a 5-second pause between attempts. A
 * bundle that runs out of attempts gets Failed plus Finished and ends the whole run. The
 * dictionary is only read here, and handlers register new bundles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleLoader
{
	private const float DownloadProgressStuckTimeOutSeconds = 30.0f;

    public interface IProgressHandler
    {
        void OnBundleLoadStart();
        void OnBundleLoadProgress(float percentage, float filePercent, long sizesBytes, long totalBytesForAllBundles, bool isCached);
        void OnBundleLoadComplete(BundleManifestEntry manifestEntry, AssetBundle assetBundle);
        void OnBundleRetry(BundleManifestEntry failedBundle, ErrorCode errorCode, string error, int attempt, int retries);
        void OnBundleLoadFailed(BundleManifestEntry failedBundle);
        void OnBundleLoadFinished();
    }

    /// <summary>
    /// Selects bundles flagged for startup or listing langKey. It is virtual so subclasses can
    /// change the choice, and this base version ignores existingAssetBundles.
    /// </summary>
    protected virtual bool ShouldLoadAssetBundle(BundleManifestEntry manifestEntry, string langKey, Dictionary<string, AssetBundle> existingAssetBundles)
    {
        return manifestEntry.shouldLoadOnStartup || manifestEntry.shouldLoadOnLanguage.Contains(langKey);
    }

    public IEnumerator LoadViaCoroutine(List<BundleManifestEntry> manifestEntries, Dictionary<string, AssetBundle> existingAssetBundles, string langKey, IProgressHandler progressHandler = null)
	{
		Logger.DebugCh("AssetBundle", "Starting asset bundle load.");

        if (progressHandler != null)
        {
            progressHandler.OnBundleLoadStart();
        }

        // Only selected entries are kept, and totalBytesToLoad sums their manifest sizes, e.g. 10
        // MB + 30 MB = 40 MB, which handlers use to show overall size.
        var manifestsToLoad = new List<BundleManifestEntry>();
        long totalBytesToLoad = 0;

        if (manifestEntries != null)
        {
            foreach (var manifestEntry in manifestEntries)
            {
                if (ShouldLoadAssetBundle(manifestEntry, langKey, existingAssetBundles))
                {
                    manifestsToLoad.Add(manifestEntry);
                    totalBytesToLoad += manifestEntry.sizeBytes;
                }
            }

            Logger.DebugCh("AssetBundle", "Found " + manifestsToLoad.Count + "/" + manifestEntries.Count + " which should be loaded at start up.");
        }

        if (manifestsToLoad.Count > 0)
        {
            float progress = 0;
            // Each bundle gets an equal share of overall progress regardless of its size: with
            // four bundles each share is 0.25.
            float progressPerFile = 1f / manifestsToLoad.Count;

            if (progressHandler != null)
            {
                progressHandler.OnBundleLoadProgress(progress, 0, 0, 0, true);
            }

            foreach (var manifestEntry in manifestsToLoad)
            {
                string url = manifestEntry.url;
                // Checked once per bundle with the same version number 1 passed to the download
                // call, so handlers can tell a cache hit from a network download.
                bool isCached = Caching.IsVersionCached(url, 1);

                // Bundles already loaded are not fetched again; they report full file progress and
                // go to OnBundleLoadComplete with the existing instance.
                if (existingAssetBundles.ContainsKey(url))
                {
                    if (progressHandler != null)
                    {
                        progressHandler.OnBundleLoadProgress(progress + (1.0f * progressPerFile), 1f, manifestEntry.sizeBytes, totalBytesToLoad, isCached);
                    }

                    if (progressHandler != null)
                    {
                        progressHandler.OnBundleLoadComplete(manifestEntry, existingAssetBundles[url]);
                    }
				}
				else
				{
					int numberOfRetries = 0;
					bool success = false;
					do
					{
						// The counter is raised before the attempt, so log messages and
						// OnBundleRetry report attempts 1 to 3.
						numberOfRetries++;
						Logger.InfoCh("AssetBundle", "Begining bundle attempt " + numberOfRetries + "/" + 3 + " for '" + url + "'.");

						using (WWW www = WWWUtils.CreateWWWLoadFromCacheOrDownloadWithTryCatch(url, 1, manifestEntry.crc))
						{
							if (www != null)
							{
								var previousProgress = 0f;
								var timeoutHelper = new TimeoutHelper(DownloadProgressStuckTimeOutSeconds);

								// Wait for download to complete
								while (www != null && !www.isDone)
								{
									// Polls ten times a second; yielding here keeps the frame loop
									// running while Unity downloads.
									yield return new WaitForSeconds(0.1f);

									var currentProgress = www.progress;
									if (progressHandler != null)
									{
										// Overall progress is this file's base plus its share
										// scaled by file progress, e.g. second of four bundles at
										// 0.5 gives 0.25 + 0.5 × 0.25 = 0.375.
										progressHandler.OnBundleLoadProgress(progress + (currentProgress * progressPerFile), currentProgress, manifestEntry.sizeBytes, totalBytesToLoad, isCached);
									}

									var changeInProgresssSinceLastCheck = currentProgress - previousProgress;
									previousProgress = currentProgress;

									// Any rise in progress resets the stall clock, while unchanged
									// progress lets it run, so TimedOut becomes true after more
									// than 30 seconds without a rise.
									if (changeInProgresssSinceLastCheck > float.Epsilon)
									{
										timeoutHelper.MarkAsGood();
									}
									else
									{
										timeoutHelper.MarkAsBad();
									}

									if (timeoutHelper.TimedOut)
									{
										Logger.WarnCh("AssetBundle", "Timeout downloading asset bundle '" + manifestEntry.url + "'.");
										break;
									}
								}

								// An attempt counts as failed if it stalled, reported an error, or
								// ended with progress below 1.
								var anyError = timeoutHelper.TimedOut || !string.IsNullOrEmpty(www.error) || www.progress < 1f;
								if (!anyError)
								{
									var assetBundle = www.assetBundle;
	                                if (assetBundle != null)
									{
										// We create an instance of something in the asset bundle (if we haven't already) to force the assets to load. Otherwise textures and things appear white!
										if (assetBundle.mainAsset != null && !GameObject.Find(assetBundle.mainAsset.name))
		                                {
		                                    var instance = GameObject.Instantiate(assetBundle.mainAsset);
		                                    if (instance != null)
		                                    {
		                                        // DontDestroyOnLoad keeps the instance alive across
		                                        // scene loads, so the assets it references stay
		                                        // loaded.
		                                        UnityEngine.Object.DontDestroyOnLoad(instance);
		                                    }
		                                }
									}
									else
									{
										if (progressHandler != null)
			                            {
											// A download with no loadable bundle is retried like
											// other failures; continue in a do-while jumps
											// straight to the attempt-count check below.
											progressHandler.OnBundleRetry(manifestEntry, ErrorCode.ASSET_BUNDLE_DOWNLOAD_ERROR, "Asset bundle was missing from the download. Perhaps it is for the wrong platform?", numberOfRetries, 3);
			                            }
										yield return new WaitForSeconds(5);
										continue;
									}
								}

								if (!anyError)
								{
									var assetBundle = www.assetBundle;
									if (progressHandler != null)
									{
										progressHandler.OnBundleLoadComplete(manifestEntry, assetBundle);
									}

									// Setting success ends the do-while after this attempt.
									success = true;
								}
								else // download failed
								{
									if (progressHandler != null)
		                            {
										var error = timeoutHelper.TimedOut ? "Timed out." : www.error;
										// Timeouts and www errors both use the timeout error code;
										// only the message text tells them apart.
										progressHandler.OnBundleRetry(manifestEntry, ErrorCode.ASSET_BUNDLE_DOWNLOAD_TIMEOUT_ERROR, error, numberOfRetries, 3);
		                            }
									yield return new WaitForSeconds(5);
									continue;
								}
							}

							// Moves overall progress to the end of this bundle's share, e.g. 0.25
							// to 0.5 with four bundles; the failure paths above skip this through
							// continue.
							progress += progressPerFile;
							if (progressHandler != null)
							{
								progressHandler.OnBundleLoadProgress(progress, 1f, manifestEntry.sizeBytes, totalBytesToLoad, isCached);
							}
						}
					}
					while (!success && (numberOfRetries < 3));

					// our retries didn't work out so try from the start
					if (!success)
					{
						// be make sure we clear the cached version of the manifest information file so we can definitely retry
                        if (manifestEntry.shouldLoadOnStartup)
                        {
                            // Deleting these keys stops AssetBundleManifestLoader from reusing the
                            // cached manifest, so a restart fetches it from the server again. Only
                            // startup bundles trigger this.
                            PlayerPrefs.DeleteKey("pref.cachedAssetBundleManifestUrl");
                            PlayerPrefs.DeleteKey("pref.cachedAssetBundleManifestContent");
                        }

						if (progressHandler != null)
						{
							progressHandler.OnBundleLoadFailed(manifestEntry);

							// N.B. we have to send the finished message from here because the fail short circuits out before the finished message would normally be sent
							progressHandler.OnBundleLoadFinished();
						}

						// Ends the coroutine, so later bundles in the list are not attempted and
						// the closing log below is skipped.
						yield break;
					}
				}
            }
        }

        // Reached after every selected bundle loaded, or when none were selected, in which case
        // the handler sees only Start and Finished.
        Logger.DebugCh("AssetBundle", "Finishing asset bundle load.");
        if (progressHandler != null)
        {
            progressHandler.OnBundleLoadFinished();
        }
    }
}
