/*
 * Texture widget that draws the image found at Path, reloading whenever Path differs from the last
 * drawn path. Each Update and SetPath compare the two paths. On a change, the old texture and
 * material are released and the image is loaded through SpritesLibrary. If that load fails for a
 * URL path, the image is fetched through CachedURLImageLoader and the load is retried when the
 * fetch completes. ReapplyTexture builds a material whose shader depends on whether there is a
 * separate alpha texture and on panel clipping, then sizes the widget. OnReapplied lets an owner
 * react once a texture is in place.
 */
using System;
using System.IO;
using UnityEngine;

[ExecuteInEditMode]
public class UIDynamicTexture : UITexture, UILayeringImmune
{
    /// <summary>
    /// Invoked after a URL-loaded texture is applied and on enable when a texture exists; not
    /// raised by SetTexture.
    /// </summary>
    public Action OnReapplied;

    public string Path;

    /// <summary>
    /// Path that was last drawn; set back to null after a failed load so the next check retries.
    /// </summary>
    string _drawnPath;
    Material mat;
    JPGAlphaTexture jpgATexture;

    public bool NoAlpha;

    public override void Update()
    {
        base.Update();

        DrawIfRequired();
    }

    public void SetPath(string path)
    {
        Path = path;
        
        DrawIfRequired();
    }

    public void SetTexture(Texture tex, bool shouldManageMemory)
    {
        Clear();
        // Using the same value for both paths makes DrawIfRequiredInternal treat the supplied
        // texture as already drawn.
        _drawnPath = Path = "texture";
        jpgATexture.MainTexture = tex;
        jpgATexture.AlphaTexture = null;
        jpgATexture.CanDestroy = shouldManageMemory;
        
        ReapplyTexture();
    }

    void DrawIfRequired()
    {
        // True means the current path is drawn or empty, so no download is needed.
        if (DrawIfRequiredInternal())
        {
            return;
        }

        if (SpritesLibrary.IsURLPath(Path))
        {
            CachedURLImageLoader.Instance.Load(Path, (string loadedPath) => {
                // Drops the callback if the component was destroyed or Path changed while the
                // download was running.
                if (this == null || loadedPath != Path)
                {
                    return;
                }

                // _drawnPath was reset to null on the failed attempt, so this call loads again.
                DrawIfRequiredInternal();
                if (jpgATexture.MainTexture != null && OnReapplied != null)
                {
                    OnReapplied();
                }
            });
        }
    }

    // true if texture is loaded
    // false if try loads a texture
    bool DrawIfRequiredInternal()
    {
        if (_drawnPath == Path)
        {
            return true;
        }
        _drawnPath = Path;

        Clear();

        if (string.IsNullOrEmpty(Path))
        {
            return true;
        }

        jpgATexture = SpritesLibrary.LoadJPGTextureWithAlpha(Path, NoAlpha);
        if (jpgATexture.MainTexture == null)
        {
            // Because Update calls this every frame, a path that keeps failing is retried each
            // frame.
            _drawnPath = null;
            return false;
        }
        // The texture is shrunk on low-performance devices; ReapplyTexture later divides
        // localScale by the same factor, e.g. with 0.5 the half-size texture is scaled back up by
        // 2 to its intended size.
        if (PandaDevice.IsLowPerformance && jpgATexture.CanResize)
        {
            jpgATexture.Resize(GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale);
        }

        ReapplyTexture();
        return true;
    }

    override protected void OnEnable()
    {
        base.OnEnable();

        ReapplyTexture();

        if (jpgATexture.MainTexture && OnReapplied != null)
        {
            OnReapplied();
        }
    }

    void ReapplyTexture()
    {
        // The previous material is destroyed before a new one is built, so materials do not pile
        // up across reapplies.
        if (mat)
        {
            material = null;
            UIUtils.Destroy(mat);
            mat = null;
        }

        if (jpgATexture.AlphaTexture)
        {
            // Clipped panels need the AlphaClip variant of each shader.
            string shaderName = panel && panel.clipping != UIDrawCall.Clipping.None ? "AlphaShader (AlphaClip)" : "AlphaShader";
                    
            mat = new Material(Shader.Find(shaderName));
            mat.mainTexture = jpgATexture.MainTexture;
            mat.SetTexture("_AlphaTex", jpgATexture.AlphaTexture);

            material = mat;

            this.enabled = true;
        }
        else if (jpgATexture.MainTexture)
        {
            string shaderName = panel && panel.clipping != UIDrawCall.Clipping.None ? "Unlit/Transparent Colored (AlphaClip)" : "Unlit/Transparent Colored";

            mat = new Material(Shader.Find(shaderName));
            mat.mainTexture = jpgATexture.MainTexture;

            material = mat;

            this.enabled = true;
        }
        else
        {
            // With no texture the widget is disabled so it draws nothing.
            material = null;
            this.enabled = false;
        }
        
        if (jpgATexture.MainTexture)
        {
            MakePixelPerfect();

            if (PandaDevice.IsLowPerformance && jpgATexture.CanResize)
            {
                transform.localScale /= GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale;
            }

            UIStretch st = GetComponent<UIStretch>();
            // UIStretch is refreshed because MakePixelPerfect just changed the scale it stretches
            // from.
            if (st)
            {
                st.Update();
            }
        }
    }

    public void OnDestroy()
    {
        Clear();
    }

    void Clear()
    {
        material = null;
        Clean(jpgATexture, mat);
        mat = null;
    }

    static void CleanDelayed(JPGAlphaTexture jpg, Material m)
    {
        Clean(jpg, m);
    }

    static void Clean(JPGAlphaTexture jpg, Material m)
    {
        // Render textures go back to RenderTexturePool, and MainTexture is cleared before
        // jpg.Destroy runs.
        if (jpg.MainTexture is RenderTexture)
        {
            RenderTexturePool.Release(jpg.MainTexture as RenderTexture);
            jpg.MainTexture = null;
        }
        jpg.Destroy();
        if (m)
        {
            UIUtils.Destroy(m);
        }
    }
}
