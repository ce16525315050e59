/*
 * Loads sprite collections, animations, fonts and JPG-based textures, routing each texture request
 * by path prefix to resources, asset bundles, streamed content or web downloads. Texture pairs (a
 * main texture plus an optional alpha texture) are wrapped in JPGAlphaTexture. When the
 * CacheUISprites feature is on, released pairs are pooled by path and handed back by
 * LoadJPGTextureWithAlpha, and the pool is emptied all at once when its total count reaches a
 * configured limit. A pair is marked destroyable only when UnpackTexturesFromBytes is set and its
 * path is neither a "res/" nor an "ab/" path; that mark also decides whether the pair may be
 * pooled or resized.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class SpritesLibrary : MonoBehaviour 
{
	/// <summary>
	/// Prefixes tested at the start of a texture path. "jpgs/" is stripped first, and the remaining
	/// prefixes choose the source.
	/// </summary>
	public const string JPGS_RES_DIR = "jpgs/";
    public const string STREAMED_DIR_PREFIX = "s3/";
    public const string ASSET_BUNDLE_PREFIX = "ab/";
    public const string RES_DIR_PREFIX = "res/";
    public const string HTTP_PREFIX = "http://";
    public const string HTTPS_PREFIX = "https://";

    /// <summary>
    /// Lazily filled caches shared by all callers; spritesCollection can also be replaced through
    /// its setter.
    /// </summary>
    private static tk2dSpriteCollectionData _spritesCollection;
    private static tk2dSpriteAnimation _animationsCollection;
    private static tk2dFontData _defaultFont;

    /// <summary>
    /// Instantiates the WorldSprites prefab on every call and returns its collection data;
    /// PreloadSpriteCollection keeps the single copy that the property returns.
    /// </summary>
    public static tk2dSpriteCollectionData LoadSpritesCollection()
    {
        GameObject prefab = AssetBundleManager.Instance.GetResourceLoader().Load<GameObject>("WorldSprites");
        prefab = GameObject.Instantiate(prefab) as GameObject;
        return prefab.GetComponent<tk2dSpriteCollectionData>();
    }
    public static void PreloadSpriteCollection()
    {
        if (_spritesCollection == null)
        {
            _spritesCollection = LoadSpritesCollection();
        }
    }
    public static tk2dSpriteCollectionData spritesCollection
    {
        get
        {
            PreloadSpriteCollection();
            return _spritesCollection;
        }
        set
        {
            _spritesCollection = value;
        }
    }
    public static tk2dSpriteAnimation animationsCollection
    {
        get
        {
            if (_animationsCollection == null)
                _animationsCollection = AssetBundleManager.Instance.GetResourceLoader().Load<tk2dSpriteAnimation>("WorldAnimations");
            return _animationsCollection;
        }
    }

    public static tk2dFontData defaultFont
    {
        get
        {
            // Loaded through Resources directly rather than through the asset bundle loader.
            if (_defaultFont == null)
                _defaultFont = (Resources.Load("DefaultFont", typeof(tk2dFont)) as tk2dFont).data;
            return _defaultFont;
        }
    }

	public const string defaultAnimationName = "default";
	/// <summary>
	/// When true, plain paths are read as raw image bytes from a TextAsset and decoded here; when
	/// false, they are loaded as ready-made Texture2D resources.
	/// </summary>
	public static bool UnpackTexturesFromBytes = true;
    /// <summary>
    /// Pool of released texture pairs, keyed by the path they were requested with; several pairs
    /// can share a key.
    /// </summary>
    private static Dictionary<string, List<JPGAlphaTexture>> jpgTextures = new Dictionary<string, List<JPGAlphaTexture>>();

    public const string SPRITES_COLLECTION_CONTAINER = "SpritesLibrary";

    /// <summary>
    /// Resolves a path to a texture by prefix. For example, "jpgs/s3/hero" is cut to "s3/hero" and
    /// then to "hero" for the streaming loader, while "jpgs/hero" ends up as the resource
    /// "jpgs/hero". Any exception is logged and whatever result was set so far, normally null, is
    /// returned.
    /// </summary>
    public static Texture2D LoadJPGTexture(string path)
    {
        Logger.LogCh("asset", "LoadDynamicTexture: " + path);
        Texture2D result = null;
        try
        {
            if (IsJpgPath(path))
            {
                path = GetJpgPath(path);
            }
            if (IsResPath(path))
            {
                path = GetResPath(path);
                result = AssetBundleManager.Instance.GetResourceLoader().Load<Texture2D>(path);
            }
            else if (IsURLPath(path))
            {
                result = CachedURLImageLoader.Instance.GetTexture(path);
            }
            else if (IsStreamedPath(path))
            {
                path = GetStreamedPath(path);
                result = StreamingContentLoader.Instance.GetTexture(path);
                // A missing streamed texture is retried through its fallback path, which goes
                // through the whole prefix routing again. The inequality check keeps it from
                // calling itself again with the same path.
                if (!result)
                {
                    // Fallback to CND
                    Logger.DebugCh("asset", "Didn't find cached version of streaming asset '" + path + "'.");
                    string fallbackPath = StreamingContentLoader.Instance.GetFallBackPath(path);
                    if (!string.IsNullOrEmpty(fallbackPath) && fallbackPath != path)
                    {
                        Logger.DebugCh("asset", "Using streaming asset fallback '" + fallbackPath + "' instead.");
                        result = LoadJPGTexture(fallbackPath);
                    }
                }
                else
                {
                    Logger.DebugCh("asset", "Found cached version of streaming asset '" + path + "'.");
                }
            }
            else if (IsAssetBundlePath(path))
            {
                path = GetAssetBundlePath(path);
                result = AssetBundleManager.Instance.GetResourceLoader().Load<Texture2D>(path);
            }
            else if (!UnpackTexturesFromBytes)
            {
                result = AssetBundleManager.Instance.GetResourceLoader().Load<Texture2D>(JPGS_RES_DIR + path);
            }
            else
            {
                TextAsset t = AssetBundleManager.Instance.GetResourceLoader().Load<TextAsset>(JPGS_RES_DIR + path);
                if (t)
                {
                    // The 1x1 RGB24 texture is a placeholder that LoadImage resizes to the decoded
                    // image; the TextAsset is unloaded once its bytes are decoded.
                    result = new Texture2D(1, 1, TextureFormat.RGB24, false);
                    result.LoadImage(t.bytes);
                    Resources.UnloadAsset(t);
                }
            }

            // Clamp and bilinear settings apply whatever the source; an unnamed texture is named
            // after the path with its prefixes removed.
            if (result)
            {
                result.wrapMode = TextureWrapMode.Clamp;
                result.filterMode = FilterMode.Bilinear;
                if (string.IsNullOrEmpty(result.name))
                {
                    result.name = path;
                }
            }
        }
        catch (System.Exception ex)
        {
            Logger.ErrorCh("UI", ErrorCode.JPG_LOAD_ERROR, "Error loading jpg at path " + path + ": " + ex);
        }

        return result;
    }

    /// <summary>
    /// With caching on, only the first pooled pair for the exact path is checked. If it is
    /// destroyable, it is restored and removed from the pool; otherwise a fresh pair is loaded. The
    /// alpha path is the given path plus "Alpha", e.g. "jpgs/hero" gives "jpgs/heroAlpha".
    /// </summary>
    public static JPGAlphaTexture LoadJPGTextureWithAlpha(string path, bool noAlpha = false)
    {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CacheUISprites))
        {
            // Runs before the lookup, so reaching the size limit empties the pool even when this
            // path had a match.
            CheckJpgTextureCount();
            if (jpgTextures.ContainsKey(path))
            {
                if (jpgTextures[path].Count > 0)
                {
                    JPGAlphaTexture result = jpgTextures[path][0];
                    if (result.CanDestroy)
                    {
                        result.UnPool();
                        jpgTextures[path].RemoveAt(0);
                        return result;
                    }
                }
            }
        }

        JPGAlphaTexture tex = new JPGAlphaTexture();
        tex.path = path;
        tex.MainTexture = LoadJPGTexture(path);
        if (!noAlpha)
        {
            tex.AlphaTexture = LoadJPGTexture(path + "Alpha");
        }
        // Only textures decoded from bytes and not from "res/" or "ab/" may be destroyed, pooled
        // or resized.
        string loadPath = IsJpgPath(path) ? GetJpgPath(path) : path;
        tex.CanDestroy = UnpackTexturesFromBytes && !IsResPath(loadPath) && !IsAssetBundlePath(loadPath); // Don't destroy textures in Asset bundles
        return tex;
    }

    /// <summary>
    /// Scales in place through a temporary render texture. For example, 512x256 at 0.5 gives
    /// 256x128, with the int casts dropping any fraction. The source is blitted at the new size,
    /// the texture is resized and read back from the active render target, and then the previous
    /// target is restored and the temporary one released. The same instance is returned, and a
    /// scale of exactly 1 skips all the work.
    /// </summary>
    public static Texture2D ResizeTexture(Texture2D texture, float scale)
    {
        if (scale == 1.0f)
            return texture;
        RenderTexture rtTemp = RenderTexture.GetTemporary((int)((float)texture.width * scale), (int)((float)texture.height * scale), 0);
        RenderTexture active = RenderTexture.active;
        RenderTexture.active = rtTemp;
        Graphics.Blit(texture, rtTemp);
        texture.Resize(rtTemp.width, rtTemp.height);
        texture.ReadPixels(new Rect(0, 0, rtTemp.width, rtTemp.height), 0, 0);
        texture.Apply();
        RenderTexture.active = active;
        RenderTexture.ReleaseTemporary(rtTemp);
        return texture;
    }

    /// <summary>
    /// True for any path with a recognised prefix, i.e. one that LoadJPGTexture routes somewhere
    /// other than its plain resource folder.
    /// </summary>
    public static bool IsDynamicLoadedPath(string path)
    {
        return IsJpgPath(path) || IsStreamedPath(path) || IsResPath(path) || IsURLPath(path) || IsAssetBundlePath(path);
    }
    public static bool IsJpgPath(string path)
    {
        // Each prefix test uses IndexOf == 0, so the prefix must start the path; a null path
        // throws.
        return path.IndexOf(JPGS_RES_DIR) == 0;
    }
    public static string GetJpgPath(string path)
    {
        return path.Substring(JPGS_RES_DIR.Length);
    }

    public static bool IsStreamedPath(string path)
    {
        return path.IndexOf(STREAMED_DIR_PREFIX) == 0;
    }
    public static string GetStreamedPath(string path)
    {
        return path.Substring(STREAMED_DIR_PREFIX.Length);
    }

    public static bool IsAssetBundlePath(string path)
    {
        return path.IndexOf(ASSET_BUNDLE_PREFIX) == 0;
    }
    public static string GetAssetBundlePath(string path)
    {
        return path.Substring(ASSET_BUNDLE_PREFIX.Length);
    }

    public static bool IsResPath(string path)
    {
        return path.IndexOf(RES_DIR_PREFIX) == 0;
    }
    public static string GetResPath(string path)
    {
        return path.Substring(RES_DIR_PREFIX.Length);
    }

    public static bool IsURLPath(string path)
    {
        return path.IndexOf(HTTP_PREFIX) == 0 || path.IndexOf(HTTPS_PREFIX) == 0;
    }

    /// <summary>
    /// Only drops the pooled entries from the dictionary; the textures themselves are not destroyed
    /// here.
    /// </summary>
    public static void ClearJPGTextures()
    {
        Logger.DebugCh("UI", "SpritesLibrary.ClearJPGTextures");
        jpgTextures.Clear();
    }

    public static void AddJpgTexture(string path, JPGAlphaTexture texture)
    {
        // Null or empty paths are not pooled.
        if (!string.IsNullOrEmpty(path))
        {
            if (!jpgTextures.ContainsKey(path))
            {
                jpgTextures[path] = new List<JPGAlphaTexture>();
            }

            jpgTextures[path].Add(texture);
        }
    }

    /// <summary>
    /// Counts entries across all paths and clears the whole pool once the total reaches
    /// uiMaxImagesInCache. For example, with a limit of 50, having 30 + 20 pooled clears
    /// everything.
    /// </summary>
    public static void CheckJpgTextureCount()
    {
        int value = GameManager.instance.gameConfig.globalSettings.uiMaxImagesInCache;
        int count = 0;
        foreach (KeyValuePair<string, List<JPGAlphaTexture>> pair in jpgTextures)
        {
            count += pair.Value.Count;
        }
        if (count >= value)
        {
            ClearJPGTextures();
        }
    }
}

/// <summary>
/// A value type, so each copy holds its own texture fields; clearing one copy in Destroy leaves
/// copies held elsewhere, including the pooled one, untouched.
/// </summary>
public struct JPGAlphaTexture
{
    public Texture MainTexture;
    public Texture AlphaTexture;

    /// <summary>
    /// Copies of the textures kept while the pair is pooled, because Reset clears the visible
    /// fields right after pooling.
    /// </summary>
    private Texture pooledMainTexture;
    private Texture pooledAlphaTexture;

    public bool CanDestroy;

    public string path;

    /// <summary>
    /// Does nothing unless CanDestroy is set. With caching on, a copy of this pair is pooled under
    /// its path; otherwise both textures are destroyed. In both cases this copy's fields are then
    /// cleared.
    /// </summary>
    public void Destroy()
    {
        if (CanDestroy)
        {
            if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.CacheUISprites))
            {
                Pool();
            }
            else
            {
                if (MainTexture)
                {
                    UIUtils.Destroy(MainTexture);
                    MainTexture = null;
                }
                if (AlphaTexture)
                {
                    UIUtils.Destroy(AlphaTexture);
                    AlphaTexture = null;
                }
            }
            Reset();
        }
    }

    private void Pool()
    {
        pooledMainTexture = MainTexture;
        pooledAlphaTexture = AlphaTexture;
        // Passes a copy that still holds both textures and the pooled references set just above.
        SpritesLibrary.AddJpgTexture(path, this);
    }

    public void UnPool()
    {
        MainTexture = pooledMainTexture;
        AlphaTexture = pooledAlphaTexture;
    }

    private void Reset()
    {
        MainTexture = null;
        AlphaTexture = null;
    }

    /// <summary>
    /// Only destroyable pairs may be resized, since resizing changes the texture in place.
    /// </summary>
    public bool CanResize
    {
        get
        {
            return CanDestroy;
        }
    }

    public void Resize(float scale)
    {
        if (!CanResize)
        {
            return;
        }
        // Textures that are not Texture2D instances are left unchanged.
        if (MainTexture is Texture2D)
        {
            MainTexture = SpritesLibrary.ResizeTexture(MainTexture as Texture2D, scale);
        }
        if (AlphaTexture is Texture2D)
        {
            AlphaTexture = SpritesLibrary.ResizeTexture(AlphaTexture as Texture2D, scale);
        }
    }
}
