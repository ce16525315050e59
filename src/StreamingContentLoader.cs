using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;

public class StreamingContentLoader : MonoBehaviour
{
    public List<com.torvinex.panda.proto.StreamedContentTemplate> streamedContent;

    private List<com.torvinex.panda.proto.StreamedContentTemplate> orderedContent = new List<com.torvinex.panda.proto.StreamedContentTemplate>();
    private List<com.torvinex.panda.proto.StreamedContentTemplate> queuedForLoading = new List<com.torvinex.panda.proto.StreamedContentTemplate>();
 
    private com.torvinex.panda.proto.StreamedContentTemplate loadingContent;
    private string updatedAssetsUrl = string.Empty;
    
    private WWW www;

    public const string TYPE_ASSET_BUNDLE = "bundle";
    public const string TYPE_JPG = "jpg";
    public bool DebugUnloadedMode = false;
    public string clide;
    
    private static StreamingContentLoader loader = null;

    public void Awake()
    {
        DontDestroyOnLoad(gameObject);

        SetUpQueue();
    }

    private void SetUpQueue()
    {
        streamedContent = GameManager.instance.gameConfig.streamedContent;
        if (streamedContent == null)
        {
            Logger.WarnCh("asset", "Missing streamedContent data in config.");
            return;
        }

        orderedContent.Clear();
        queuedForLoading.Clear();
        foreach (com.torvinex.panda.proto.StreamedContentTemplate sc in streamedContent)
        {
            orderedContent.Add(sc);
        }
        orderedContent.Sort(delegate(com.torvinex.panda.proto.StreamedContentTemplate a, com.torvinex.panda.proto.StreamedContentTemplate b)
        {
            return b.priority.CompareTo(a.priority);
        });

        queuedForLoading.AddRange(orderedContent);
    }

    public void Update()
    {
        if(!Caching.ready)
        {
            return;
        }

        if (loadingContent == null)
        {
            LoadNext();
        }
    }

    private void LoadNext()
    {
        if (queuedForLoading.Count == 0)
        {
            if (streamedContent != GameManager.instance.gameConfig.streamedContent)
            {
                Logger.LogCh("asset", "Game config changed since stream loader started loading. will need to re-check all assets...");
                SetUpQueue();
            }
            return;
        }

        com.torvinex.panda.proto.StreamedContentTemplate sc = queuedForLoading[0];
        queuedForLoading.RemoveAt(0);

        if (IsLoaded(sc))
        {
            // start next load
            loadingContent = null;
        }
        else
        {
            LoadTemplate(sc);
        }
    }
         
    public bool IsLoaded(string id)
    {
        com.torvinex.panda.proto.StreamedContentTemplate content = GetTemplate(id);
        return (content != null) ? IsLoaded(content) : false;
    }

    public Texture2D GetTexture(string id)
    {
        com.torvinex.panda.proto.StreamedContentTemplate content = GetTemplate(id);
        if (content != null && IsLoaded(content))
        {
            string localPath = GetLocalPath(content);
            Logger.LogCh("asset", "Get Streamed Texture: " + localPath);
            try
            {
                byte[] jpgBytes = File.ReadAllBytes(localPath);
                Texture2D tex = new Texture2D(1, 1, TextureFormat.RGB24, false);
                tex.LoadImage(jpgBytes);
                return tex;
            }
            catch (Exception e)
            {
                Logger.ErrorCh("asset", ErrorCode.STREAM_ERROR, "Error loading streamed asset cache: " + e);
            }
        }
        return null;
    }

    public AssetBundle GetAssetBundle(string id)
    {
        com.torvinex.panda.proto.StreamedContentTemplate content = GetTemplate(id);
        if (content != null && IsLoaded(content))
        {
            using (WWW www = WWW.LoadFromCacheOrDownload(GetUrl(content), GetBundleVersion(content)))
            {
                while (!www.isDone) { }
                return www.error == null ? www.assetBundle : null;
            }
        }
        return null;
    }

    public string GetFallBackPath(string id)
    {
        com.torvinex.panda.proto.StreamedContentTemplate content = GetTemplate(id);
        if (content != null)
        {
            return content.fallback;
        }
        return null;
    }

    private com.torvinex.panda.proto.StreamedContentTemplate GetTemplate(string id)
    {
        if (streamedContent == null)
        {
            return null;
        }
        return streamedContent.Find(t => t.id == id);
    }
         
    private void LoadTemplate(com.torvinex.panda.proto.StreamedContentTemplate template)
    {
        loadingContent = template;

        // sanity
        if (string.IsNullOrEmpty(template.url))
        {
            Logger.WarnCh("asset", "Blank streming content url: " + template.id);
            loadingContent = null;
            return;
        }

        // make sure we arent loading multiple things at once
        if (www != null)
        {
            Logger.WarnCh("asset", "Error: Started new load while there is active www load.");  
            return;
        }

        string url = GetUrl(template, true);

        // jpg
        if (template.type == TYPE_JPG)
        {
            Logger.InfoCh("asset", "Load Streamed JPG: " + template.id + " @ " + url);
            www = new WWW(url);
            StartCoroutine(WaitForImageLoad());
        }
        // asset bundle
        else if (template.type == TYPE_ASSET_BUNDLE)
        {
            Logger.InfoCh("asset", "Load Streamed Bundle: " + template.id + " @ " + url + "   " + template.version  );
            www = WWW.LoadFromCacheOrDownload(url, GetBundleVersion(template));
            StartCoroutine(WaitForAssetBundle());
        }
        else
        {
            Logger.WarnCh("asset", "Invalid streaming content template: " + template.id + " " + url);
            loadingContent = null;
        }
    }

    private bool IsLoaded(com.torvinex.panda.proto.StreamedContentTemplate template)
    {
        if (DebugUnloadedMode) { return false; }

        if (template.type == TYPE_ASSET_BUNDLE)
        {
            return Caching.ready && Caching.IsVersionCached(GetUrl(template), GetBundleVersion(template));
        }
        else
        {
            return File.Exists(GetLocalPath(template));
        }
    }

    private string GetUrl(com.torvinex.panda.proto.StreamedContentTemplate template, bool includeClide = false)
    {
        string url = GetUrlVersion1(template, includeClide);
        if (string.IsNullOrEmpty(updatedAssetsUrl))
        {
            updatedAssetsUrl = EnvConfig.CreateFromFile().streamedAssets;
            if (string.IsNullOrEmpty(updatedAssetsUrl))
            {
                Logger.ErrorCh("asset", ErrorCode.STREAMED_ASSET_URL_NOT_FOUND, "Couldn't find a new streamed asset url from env config so using old one.");
                updatedAssetsUrl = "assets.cdn.example";
            }
        }
        return url.Replace("assets.cdn.example", updatedAssetsUrl);
    }

    private string GetUrlVersion1(com.torvinex.panda.proto.StreamedContentTemplate template, bool includeClide = false)
    {
        if (template.type == TYPE_ASSET_BUNDLE)
        {
#if UNITY_IOS
        string platform = "ios";
#else
        string platform = "android";
#endif
            return template.url.Replace("[os]", platform);
        }
        else
        {
            if (includeClide && !string.IsNullOrEmpty(clide))
            {
                return template.url + "?clide=" + clide;
            }
            else
            {
                return template.url;
            }
        }
    }

    private int GetBundleVersion(com.torvinex.panda.proto.StreamedContentTemplate template)
    {
        // note, while in theory we could have separate numbers for separate instances of bundles
        // unity WWW caching really only uses one global number for the client 

        return template.version;
    }

    IEnumerator WaitForImageLoad()
    {
        yield return www;

        if (www.error == null && www.bytes != null)
        {
            if (loadingContent != null)
            {
                try
                {
                    string path = GetLocalPath(loadingContent);
                    EnsureStreamDirExists();

                    FileStream fs = File.Open(path, FileMode.Create);
                    BinaryWriter bw = new BinaryWriter(fs);
                    bw.Write(www.bytes);
                    fs.Close();
                    Logger.InfoCh("asset", "Loaded Streamed: " + loadingContent.id + " @ " + www.url + ". Save to "+path);

                    NoBackupUtil.SetDoNotBackup(path);  // Platform iOS
                }
                catch (Exception e)
                {
                    Logger.WarnCh("asset", "Writing stream failed. " + loadingContent.id + " " + e.Message);
                }
            }
            else
            {
                Logger.WarnCh("asset", "There is no active loading content while loading jpg!?");
            }
        }
        else
        {
            Logger.WarnCh("asset", "Failed to download image at url: " + www.url);
        }

        loadingContent = null;
        www.Dispose();
        www = null;
    }

    IEnumerator WaitForAssetBundle()
    {
        yield return www;

        // wait for WWW to cache it
		yield return null;

        if(www.error == null)
        {
            if (loadingContent != null)
            {
                Logger.InfoCh("asset", "Loaded Bundle: " + loadingContent.id + " @ " + www.url);
            }
            else
            {
                Logger.WarnCh("asset", "There is no active loading content while loading asset bundle!?");
            }
        }
        else
        {
            Logger.WarnCh("asset", "Failed to download asset bundle at url: " + www.url + " " + www.error);
        }

        loadingContent = null;
        www.Dispose();
        www = null;
    }

    private void EnsureStreamDirExists()
    {
        DirectoryInfo dir = new DirectoryInfo(GetDirPath());
        if (!dir.Exists)
        {
            dir.Create();
        }
    }

    private string GetLocalPath(com.torvinex.panda.proto.StreamedContentTemplate template)
    {
        return GetDirPath() + template.version + "_" + template.id;
    }

    private static string GetDirPath()
    {
        return Application.persistentDataPath + "/streamed/";
    }

    public void DeleteAllCache()
    {
        DirectoryInfo dir = new DirectoryInfo(GetDirPath());
        if (dir.Exists)
        {
            dir.Delete(true);
        }

        Caching.ClearCache();

        Logger.InfoCh("asset", "Deleted all streamed content cache.");
    }

    public static StreamingContentLoader Instance
    {
        get
        {
            Init();
            return loader;
        }
    }

    public static void Init(string clide = null)
    {
        if (!loader)
        {
            GameObject go = new GameObject("StreamingContentLoader");
            loader = go.AddComponent<StreamingContentLoader>();
            loader.clide = clide;
        }
    }
}
