/*
 * Singleton that loads the manifest and asset bundles, keeps the bundles by URL and serves assets
 * from them. LoadAssetBundlesForStartUpCoroutine runs the manifest loader, whose success callback
 * registers entries, then the startup bundle loader, whose handler registers each bundle, drives
 * the loading panel and keeps the screen awake. When startup finishes without errors, sprite
 * textures are swapped in and language changes start background loads; a failure clears the
 * manifest and restarts the game. A non-null manifestLoader marks the manifest as done, and
 * bundlesByUrl is shared with every loader as the set to skip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleManager
{
    /// <summary>
    /// Created on first access through Instance and never reset here.
    /// </summary>
    private static AssetBundleManager instance;

    /// <summary>
    /// Entries registered from manifest loads, unique by URL; the startup loader selects bundles
    /// from this list.
    /// </summary>
    private List<BundleManifestEntry> ManifestEntries = new List<BundleManifestEntry>();
    /// <summary>
    /// Loaded bundles keyed by manifest URL. They are passed to loaders as existingAssetBundles so
    /// registered URLs are skipped, and LoadResource searches them.
    /// </summary>
    private Dictionary<string, AssetBundle> bundlesByUrl = new Dictionary<string, AssetBundle>();

    private ResourceLoader resourceLoader;
    /// <summary>
    /// Optional override; while it is null, GetCoroutineHelper falls back to the shared helper.
    /// </summary>
    private CoroutineHelper coroutineHelper;

    /// <summary>
    /// Non-null once a manifest load has started. The startup coroutine skips all work while it is
    /// set, and language loads read entries from it.
    /// </summary>
    private AssetBundleManifestLoader manifestLoader;

    private AssetBundleLoader bundleStartupLoader;
    /// <summary>
    /// Non-null while a language load runs; the background handler clears it when finished so the
    /// next language change can start another.
    /// </summary>
    private AssetBundleByLanguageLoader bundleByLanguageLoader;

    /// <summary>
    /// Kept after a background load so GetAndClearIfBackgroundAssetBundleLoaded can report it once.
    /// </summary>
    private BackgroundAssetBundleLoaderProgressHandler bundleBackgroundProgressHandler;

    /// <summary>
    /// Passes manifest loader callbacks on to the loading panel, the screen sleep setting and the
    /// game restart.
    /// </summary>
    private class ManifestProgressHandler : AssetBundleManifestLoader.IProgressHandler
    {
        private readonly AssetBundleManager manager;
        private const int ManifestDownloadRetries = 1;
        private int initialScreenSleepTimeout;

        public ManifestProgressHandler(AssetBundleManager manager)
        {
            this.manager = manager;
        }

        public void OnStartManifestLoad()
        {
            LoadingPanel.Show(HardCodedText.LoadingScreenDownloadingAssetBundleManifest, null, true);
            Logger.DebugCh("AssetBundle", "Starting manifest load - showing loading screen.");

            // The previous timeout is saved so success can restore it; NeverSleep keeps the device
            // from sleeping during a long download.
            initialScreenSleepTimeout = Screen.sleepTimeout;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        public void OnManifestLoadProgress(float percentage)
        {
            LoadingPanel.SetProgress(percentage);
            Logger.DebugCh("AssetBundle", "Manifest load progress " + percentage + ".");
        }

        public void OnManifestLoadSuccess(List<BundleManifestEntry> manifestEntries)
        {
            if (manager != null)
            {
                // Entries reach the manager list here, before the startup bundle loader reads that
                // list.
                manager.RegisterManifestEntries(manifestEntries);
            }
            Screen.sleepTimeout = initialScreenSleepTimeout;
            Logger.DebugCh("AssetBundle", "Manifest load success - hiding loading screen.");
        }

        public void OnClearCachedManifestDueToError()
        {
            Logger.DebugCh("AssetBundle", "Manifest load caused cached version to be cleared.");
        }

        public void OnManifestLoadFailure(AssetBundleManifestLoader manifestLoader)
        {
            Logger.DebugCh("AssetBundle", "Manifest load failed - hiding loading screen.");
            LoadingPanel.Hide();

            // Clearing manifestLoader lets the next startup call run the whole manifest load
            // again.
            manager.ClearManifest();

            GameManager.instance.RestartDueToError("AssetBundleDownloadFailedError", true, ErrorCodeDetails.CreateDetails(ErrorCode.ASSET_BUNDLE_MANIFEST_DOWNLOAD_ERROR));
        }
    }

    /// <summary>
    /// Shows download progress, registers bundles, counts failures and, when loading finishes,
    /// decides between continuing and restarting.
    /// </summary>
    private class StartupAssetBundleLoaderProgressHandler : AssetBundleLoader.IProgressHandler
    {
        private readonly AssetBundleManager manager;
        private readonly string langKey;

        /// <summary>
        /// Public state read by callers; IsFinished turns true when OnBundleLoadFinished runs.
        /// </summary>
        public int NumberOfBundlesLoaded = 0;
        public bool IsFinished = false;

        private LoadingPanel loadingPanel;
        private int errors = 0;
        private int initialScreenSleepTimeout;

        public StartupAssetBundleLoaderProgressHandler(AssetBundleManager manager, string langKey)
        {
            this.manager = manager;
            this.langKey = langKey;
        }

        public void OnBundleLoadStart()
        {
            Logger.InfoCh("AssetBundle", "Started download of asset bundles.");

            loadingPanel = LoadingPanel.Show(HardCodedText.LoadingScreenDownloadingAssetBundles, null, true);

            initialScreenSleepTimeout = Screen.sleepTimeout;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        public void OnBundleLoadProgress(float percentage, float filePercent, long sizesBytes, long totalBytesForAllBundles, bool isCached)
        {
            // Converts overall progress back to bytes, e.g. 0.4 of 50,000,000 gives 20,000,000.
            // The text shows megabytes by dividing by 1024 twice, about 19.1 of 47.7.
            long bundleBytesLoaded = (long)(totalBytesForAllBundles * percentage);
            Logger.DebugCh("AssetBundle", "Bundle load progress " + percentage + ", " + bundleBytesLoaded + "/" + sizesBytes + ".");

            LoadingPanel.SetProgress(percentage);
            // The text is updated only when the panel returned by Show is available; the progress
            // bar is set either way.
            if (loadingPanel)
            {
				var text = isCached ?
					HardCodedText.LoadingScreenCachedAssetBundlesWithSize(bundleBytesLoaded / 1024f / 1024f, totalBytesForAllBundles / 1024f / 1024f) :
					HardCodedText.LoadingScreenDownloadingAssetBundlesWithSize(bundleBytesLoaded / 1024f / 1024f, totalBytesForAllBundles / 1024f / 1024f);

                loadingPanel.SetText(text);
            }
        }

        public void OnBundleLoadComplete(BundleManifestEntry manifestEntry, AssetBundle assetBundle)
        {
            Logger.InfoCh("AssetBundle", "Downloaded asset bundle '" + manifestEntry.url + "' complete.");

            NumberOfBundlesLoaded++;

            if (manager != null)
            {
                // Registration makes the bundle visible to LoadResource and marks it as already
                // present for later loads.
                manager.RegisterAssetBundle(manifestEntry, assetBundle);
            }
        }

        public void OnBundleLoadFinished()
        {
            Logger.InfoCh("AssetBundle", "Finished download of asset bundles with " + errors + " errors.");

            IsFinished = true;
            LoadingPanel.Hide();

			// errors rises only in OnBundleLoadFailed, which the loader calls once just before
			// ending its run, so it is 0 or 1 per run.
			if (errors == 0)
            {
                // On success, placeholder sprite sheets are replaced from the new bundles, and
                // language changes start triggering background loads.
                AssetBundleSpriteFixUp.UpdateWorldSpritesAfterAssetBundleLoad();
                manager.StartWatchingForLanguageChanges();
            }
            else
            {
                // On failure the game restarts with a download error, and the manifest is cleared
                // so the next startup run reloads it.
                GameManager.instance.RestartDueToError("AssetBundleDownloadFailedError", true, ErrorCodeDetails.CreateDetails(ErrorCode.ASSET_BUNDLE_DOWNLOAD_ERROR));

                manager.ClearManifest();
            }

            // Restored on both branches, undoing the NeverSleep set in OnBundleLoadStart.
            Screen.sleepTimeout = initialScreenSleepTimeout;
        }

        public void OnBundleRetry(BundleManifestEntry failedBundle, ErrorCode errorCode, string error, int attempt, int retries)
        {
            var message = string.Format("Error downloading asset bundle '{0}' attempt ({1}/{2}) for language key '{3}'. Will retry. {4}", failedBundle.url, attempt, retries, langKey, error);
            Logger.ErrorCh("AssetBundle", errorCode, message);
        }

        public void OnBundleLoadFailed(BundleManifestEntry failedBundle)
        {
            errors++;
        }
    }

    /// <summary>
    /// Handles language loads without any UI: it registers bundles and frees the manager for the
    /// next language load when done.
    /// </summary>
    private class BackgroundAssetBundleLoaderProgressHandler : AssetBundleLoader.IProgressHandler
    {
        private readonly AssetBundleManager manager;
        private readonly string langKey;

        public int NumberOfBundlesLoaded = 0;
        public bool IsFinished = false;

        public BackgroundAssetBundleLoaderProgressHandler(AssetBundleManager manager, string langKey)
        {
            this.manager = manager;
            this.langKey = langKey;
        }

        public void OnBundleLoadStart()
        {
            Logger.DebugCh("AssetBundle", "Started background download of asset bundles.");
        }

        public void OnBundleLoadProgress(float percentage, float filePercent, long sizesBytes, long totalBytesForAllBundles, bool isCached)
        {
            // Don't do anything to the loading screen because we got here without one
        }

        public void OnBundleLoadComplete(BundleManifestEntry manifestEntry, AssetBundle assetBundle)
        {
            Logger.DebugCh("AssetBundle", "Background downloaded asset bundle '" + manifestEntry.url + "'.");

            NumberOfBundlesLoaded++;

            if (manager != null)
            {
                manager.RegisterAssetBundle(manifestEntry, assetBundle);
            }
        }

        public void OnBundleLoadFinished()
        {
            Logger.DebugCh("AssetBundle", "Finished background download of asset bundles.");

            IsFinished = true;
            // Clearing the loader lets LoadAssetBundlesForLanguageCoroutinue start again on the
            // next language change.
            manager.bundleByLanguageLoader = null;
        }

        public void OnBundleRetry(BundleManifestEntry failedBundle, ErrorCode errorCode, string error, int attempt, int retries)
        {
            var message = string.Format("Error background downloading asset bundle '{0}' attempt ({1}/{2}) for language key '{3}'. Will retry. {4}", failedBundle.url, attempt, retries, langKey, error);
            Logger.ErrorCh("AssetBundle", errorCode, message);
        }

        /// <summary>
        /// Background failures are only logged through OnBundleRetry and are not counted.
        /// </summary>
        public void OnBundleLoadFailed(BundleManifestEntry failedBundle)
        {
        }
    }

    /// <summary>
    /// Makes the next LoadAssetBundlesForStartUpCoroutine call redo the manifest and startup loads;
    /// bundles in bundlesByUrl stay registered and are skipped then.
    /// </summary>
    public void ClearManifest()
    {
        manifestLoader = null;
    }

    public static AssetBundleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AssetBundleManager();
            }

            return instance;
        }
    }

    /// <summary>
    /// Created lazily with this manager; later calls return the same loader.
    /// </summary>
    public ResourceLoader GetResourceLoader()
    {
        if (resourceLoader == null)
        {
            resourceLoader = new ResourceLoader(this);
        }
        return resourceLoader;
    }

    public void SetCoroutineHelperOverride(CoroutineHelper helper)
    {
        using (new DebugLogMethod("AssetBundle_HiResolution"))
        {
            coroutineHelper = helper;
        }
    }

    public CoroutineHelper GetCoroutineHelper()
    {
        // The override wins when set; otherwise the shared helper from CoroutineHelperManager is
        // used.
        return coroutineHelper ?? CoroutineHelperManager.GetCoroutineHelper();
    }

    public void ClearCoroutineHelperOverride()
    {
        using (new DebugLogMethod("AssetBundle_HiResolution"))
        {
            // Stops every coroutine on the override first, so loads started through it end before
            // the fallback helper takes over.
            coroutineHelper.StopAllCoroutines();
            coroutineHelper = null;
        }
    }

    /// <summary>
    /// Lookup keeps only the part after the last slash, so "ui/icons/star" becomes "star". Names
    /// with no slash, a slash only at index 0, or a trailing slash come back unchanged.
    /// </summary>
    private static string GetResourceNameForFlatAbStructure(string name)
    {
        var lastForwardSlashIndex = name.LastIndexOf('/');
        if (lastForwardSlashIndex > 0)
        {
            var oldName = name;
            if (lastForwardSlashIndex < name.Length - 1)
            {
                name = name.Substring(lastForwardSlashIndex + 1);
                Logger.DebugCh("ResourceLoader", "Stripping name to match AB flat structure '" + oldName + "' -> '" + name + "'.");
            }
        }
        return name;
    }

    public object LoadResource(string name)
    {
        Logger.DebugCh("ResourceLoader", "Finding asset '" + name + "' from bundles.");

        name = GetResourceNameForFlatAbStructure(name);

        object asset = null;

        // The first bundle in dictionary enumeration order that contains the name supplies the
        // asset; null is returned when no bundle does.
        foreach (var assetBundle in bundlesByUrl.Values)
        {
            if (assetBundle.Contains(name))
            {
                asset = assetBundle.LoadAsset(name);
                break;
            }
        }

        return asset;
    }

    public T LoadResource<T>(string name) where T : UnityEngine.Object
    {
        Logger.DebugCh("ResourceLoader", "Finding asset '" + name + "' from bundles.");

        name = GetResourceNameForFlatAbStructure(name);

        T asset = null;

        foreach (var assetBundle in bundlesByUrl.Values)
        {
            if (assetBundle.Contains(name))
            {
                // The search stops at the first bundle containing the name even if LoadAsset<T>
                // returns null there; a null result is logged below.
                asset = assetBundle.LoadAsset<T>(name);
                break;
            }
        }

        if (asset == null)
        {
            Logger.DebugCh("ResourceLoader", "Failed to find asset '" + name + "' from bundles.");
        }

        return asset;
    }

    public void RegisterManifestEntries(List<BundleManifestEntry> bundleManifestEnties)
    {
        if (bundleManifestEnties != null)
        {
            bundleManifestEnties.ForEach(entry =>
            {
                // Duplicate URLs are ignored, so the first entry registered for a URL wins; a null
                // list does nothing.
                var alreadyRegistered = ManifestEntries.Exists(manifest => manifest.url == entry.url);
                if (!alreadyRegistered)
                {
                    ManifestEntries.Add(entry);
                }
            });
        }
    }

    public void RegisterAssetBundle(BundleManifestEntry manifestEntry, AssetBundle assetBundle)
    {
        // The first bundle registered for a URL is kept; later ones and null arguments fall
        // through to the log below.
        if (manifestEntry != null && assetBundle != null && !bundlesByUrl.ContainsKey(manifestEntry.url))
        {
            bundlesByUrl.Add(manifestEntry.url, assetBundle);
        }
        else
        {
            Logger.DebugCh("AssetBundle", "Ignoring asset budle '" + manifestEntry.url + "' as its already loaded.");
        }
    }

    public IEnumerator LoadAssetBundlesForStartUpCoroutine()
    {
        // The manifestLoader will be null if the assetBundlesAreInitialized failed
        // This allows us to retry if the initial load and cached load fails in some way
        if (manifestLoader == null)
        {
            manifestLoader = new AssetBundleManifestLoader();
            // Waits for the manifest load to finish; on success its callback has already filled
            // ManifestEntries.
            yield return GetCoroutineHelper().StartCoroutine(manifestLoader.LoadViaCoroutine(new ManifestProgressHandler(this)));

            var langKey = Lang.GetSelectedLocaleKey();

            bundleStartupLoader = new AssetBundleLoader();
            // The startup loader reads the manager's own entry list and dictionary, and its
            // handler writes loaded bundles back into that dictionary.
            yield return GetCoroutineHelper().StartCoroutine(bundleStartupLoader.LoadViaCoroutine(ManifestEntries, bundlesByUrl, langKey, new StartupAssetBundleLoaderProgressHandler(this, langKey)));
        }
        else
        {
            Logger.LogCh("AssetBundle", "Skipping asset bundle for start up because it looks like its already done.");
        }
    }

    public void StartWatchingForLanguageChanges()
    {
        // Each call adds one more subscription, and UninstallBundleByLanguageChecker removes one.
        Lang.OnLanguageChange += OnLanguageChangeHandler;
    }

    public void UninstallBundleByLanguageChecker()
    {
        Lang.OnLanguageChange -= OnLanguageChangeHandler;
    }

    private void OnLanguageChangeHandler(string langKey)
    {
        var helper = GetCoroutineHelper();
        if (helper != null)
        {
            // Nothing happens when no coroutine helper is available.
            helper.StartCoroutine(LoadAssetBundlesForLanguageCoroutinue(langKey));
        }
    }

    public IEnumerator LoadAssetBundlesForLanguageCoroutinue(string languageKey)
    {
        Logger.DebugCh("AssetBundle", "Starting background load of asset bundles for language '" + languageKey + "'.");

        // If we still have a bundle loader we skip this step because its doesn't care about language and it shouldn't be a problem for assets to update later on
        if (bundleByLanguageLoader == null)
        {
            bundleByLanguageLoader = new AssetBundleByLanguageLoader();

            var helper = GetCoroutineHelper();
            // Needs the manifest from startup; entries come from manifestLoader rather than from
            // the manager's list.
            if (helper != null && manifestLoader != null)
            {
                bundleBackgroundProgressHandler = new BackgroundAssetBundleLoaderProgressHandler(this, languageKey);
                yield return GetCoroutineHelper().StartCoroutine(bundleByLanguageLoader.LoadViaCoroutine(manifestLoader.ManifestEntries, bundlesByUrl, languageKey, bundleBackgroundProgressHandler));
            }
            else
            {
                Logger.WarnCh("AssetBundle", "Skipping asset bundle load for language '" + languageKey + "' because manifest wasn't already available.");
            }
        }
        else
        {
            Logger.WarnCh("AssetBundle", "Skipping asset bundle load for language '" + languageKey + "' because one is already in progress.");
        }
    }

    public bool GetAndClearIfBackgroundAssetBundleLoaded()
    {
        var result = false;
        // Returns true once per finished background load that registered at least one bundle, then
        // drops the handler so later calls return false until another background load finishes.
        if (bundleBackgroundProgressHandler != null && bundleBackgroundProgressHandler.NumberOfBundlesLoaded > 0 && bundleBackgroundProgressHandler.IsFinished)
        {
            result = true;
            bundleBackgroundProgressHandler = null;
        }
        return result;
    }
}
