/*
 * Downloads images from URLs one at a time and caches them as files under the persistent data
 * path's imgs folder, then turns cached files back into textures on request. Load either fires its
 * callback at once for an already cached file or appends a request to a FIFO list. Each frame,
 * Update starts the next download only while no download is in flight, tracked by currentImage.
 * The WaitForImageLoad coroutine writes the bytes, fires the callback and clears currentImage.
 * Cache files are keyed by a name derived from the URL, so IsLoaded, GetFilePath and GetTexture
 * all depend on GetFileName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public class CachedURLImageLoader : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// Lazily creates a new GameObject carrying this component on first access; later accesses
    /// return the same instance.
    /// </summary>
    public static CachedURLImageLoader Instance
    {
        get
        {
            if(loader == null)
            {
                GameObject go = new GameObject("CachedURLImageLoader");
                loader = go.AddComponent<CachedURLImageLoader>();
            }

            return loader;
        }
    }

    #endregion Properties

    #region Public methods

    public void Awake()
    {
        // Keeps the loader alive across scene loads, so queued downloads and the running coroutine
        // survive scene changes.
        DontDestroyOnLoad(gameObject);
    }

    public void Update()
    {
        // A null currentImage means nothing is downloading. At most one queue entry is taken per
        // frame, so an entry that is already cached still uses up that frame.
        if(currentImage == null)
        {
            LoadNext();
        }
    }

    public void Load(string url, Action<string> onLoaded = null)
    {
        // Null is ignored silently. Because of this check, the next one only warns for an empty
        // string.
        if (url == null)
            return;

        if (string.IsNullOrEmpty(url))
        {
            Logger.WarnCh("asset", "Requesting invalid cached image '" + url + "'.");
            return;
        }

        // A cached file triggers the callback synchronously with no queue entry. Repeated requests
        // made before the download finishes are each queued, and LoadNext resolves the later ones
        // from the cache.
        if (IsLoaded(url))
        {
            if (onLoaded != null)
            {
                onLoaded(url);
            }
        }
        else
        {
            CachedURLImageQueue queue = new CachedURLImageQueue(url, onLoaded);
            Queue.Add(queue);
        }
    }

    /// <summary>
    /// Reads the file from disk on every call and returns a new texture. LoadImage replaces the 1x1
    /// placeholder size with the decoded image's size. Returns null if the URL is not cached or the
    /// read throws.
    /// </summary>
    public Texture2D GetTexture(string url)
    {
        if (IsLoaded(url))
        {
            string filePath = GetFilePath(url);
            Logger.LogCh("asset", "Get Cached Image Texture: " + filePath);
            try
            {
                byte[] fileData = System.IO.File.ReadAllBytes(filePath);
                Texture2D cachedURLImageTexture = new Texture2D(1, 1, TextureFormat.RGB24, false);
                cachedURLImageTexture.LoadImage(fileData);
                return cachedURLImageTexture;
            }
            catch (Exception e)
            {
                Logger.ErrorCh(
                    "asset",
                    ErrorCode.STREAM_ERROR,
                    "Error loading cached image: " + e
                );
            }
        }

        return null;
    }

    public void DeleteAllCachedImages()
    {
        // Deletes the whole imgs folder recursively. Queued requests are kept, and EnsureDirExists
        // recreates the folder on the next successful download.
        DirectoryInfo dir = new DirectoryInfo(GetDirPath());
        if (dir.Exists)
        {
            dir.Delete(true);
        }
    }

    #endregion

    /// <summary>
    /// One pending request: the URL, the cache file name derived from it, and an optional callback
    /// that receives the URL.
    /// </summary>
    private class CachedURLImageQueue
    {
        public string URL;

        public CachedURLImageQueue(string url, Action<string> callback)
        {
            URL = url;
            FileName = GetFileName(url);
            Callback = callback;
        }

        public string FileName { get; private set; }

        public void Loaded()
        {
            if (Callback != null)
            {
                Callback(URL);
            }
        }

        public static string GetFileName(string url)
        {
            if (url != null)
            {
                // strip bad file characters
                url = System.Text.RegularExpressions.Regex.Replace(url, @"[^\w\.\-]", string.Empty);

                // strip anything to long
                if (url.Length > 128)
                {
                    url = url.Substring(url.Length - 128);
                }
            }

            return url;
        }

        private Action<string> Callback;
    }

    #region Private methods

    void LoadNext()
    {
        // Takes the oldest request first (FIFO).
        if (Queue.Count > 0)
        {
            CachedURLImageQueue nextQueue = Queue[0];
            Queue.RemoveAt(0);

            if (IsLoaded(nextQueue.URL))
            {
                // There are ways in which we might be queued up multiple times for the same 
                // URL. (E.g. user scroll up and down in an evet list.) If this happens, 
                // don't try to reload it. Just treat it as loaded.
                nextQueue.Loaded();
            }
            else
            {
                // Setting currentImage here stops Update from starting another download until the
                // coroutine clears it.
                currentImage = nextQueue;
                Logger.InfoCh("asset", "Load Cached Image: " + currentImage.URL);
                WWW upload = new WWW(currentImage.URL);
                StartCoroutine(WaitForImageLoad(upload, currentImage));
            }
        }
    }

    IEnumerator WaitForImageLoad(WWW www, CachedURLImageQueue imageQueue)
    {
        // Suspends the coroutine until the WWW request has finished, whether it succeeded or
        // failed.
        yield return www;

        // The callback fires only after the file has been written. A failed download or write logs
        // a warning, does not call back and does not retry, because the entry is already off the
        // queue.
        if (www.error == null && www.bytes != null)
        {
            try
            {
                EnsureDirExists(); // ensure that the directory exists
                string filePath = GetFilePath(imageQueue.URL);
                FileStream streamOut = System.IO.File.Open(filePath, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(streamOut);
                writer.Write(www.bytes);
                streamOut.Close();

                Logger.InfoCh("asset", "Loaded CachedImage: " + imageQueue.URL + " @ " + filePath);
                imageQueue.Loaded();
                NoBackupUtil.SetDoNotBackup(filePath);
            }
            catch (Exception e)
            {
                Logger.WarnCh(
                    "asset",
                    "Writing stream failed. " + imageQueue.URL + " " + e.Message
                );
            }
        }
        else
        {
            Logger.WarnCh(
                "asset",
                "Failed to download cached image at url: " + www.url
            );
        }

        // Clears currentImage only if it still refers to this request, which lets Update move on
        // to the next entry.
        if (currentImage == imageQueue)
        {
            currentImage = null;
        }

        www.Dispose();
        www = null;
    }

    bool IsLoaded(string url)
    {
        // "Loaded" means only that the cache file exists on disk.
        string fileURL = GetFilePath(url);
        return System.IO.File.Exists(fileURL);
    }

    private string GetFilePath(string url)
    {
        return GetDirPath() + CachedURLImageQueue.GetFileName(url);
    }

    private string GetDirPath()
    {
        return Application.persistentDataPath + "/imgs/";
    }

    void EnsureDirExists()
    {
        DirectoryInfo dir = new DirectoryInfo(GetDirPath());
        if (!dir.Exists)
        {
            dir.Create();
        }
    }

    #endregion

    #region Member Variables

    private List<CachedURLImageQueue> Queue = new List<CachedURLImageQueue>();
    private CachedURLImageQueue currentImage;
    private static CachedURLImageLoader loader;

    #endregion Member Variables
}
