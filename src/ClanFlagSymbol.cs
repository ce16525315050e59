/*
 * Shows a clan flag on the InternalTexture child, using a texture that ClanFlagTextureGenerator
 * builds either from a Clan object or from flag settings passed in directly. SetClan subscribes to
 * the clan's OnClanFlagChanged event, so each flag change redraws through ClanOnClanFlagChanged.
 * DrawUsingSettings stores its own FlagSettings copy and draws once. SetTexture is the one place
 * the shown texture changes: it hands the previous render texture back to RenderTexturePool first,
 * and OnDestroy unsubscribes and releases the last one. After the app resumes, a delayed coroutine
 * checks whether the render texture lost its contents and regenerates it.
 */
using System.Collections;
using UnityEngine;

public class ClanFlagSymbol : SymbolDefinition {
    public UITexture InternalTexture;
    
    /// <summary>
    /// Width and Height set the on-screen box the flag is fitted into. Width is also the pixel
    /// width requested from the generator, scaled down on low-performance devices.
    /// </summary>
    public int Width=240;
    public int Height=240;

    public UILayeringPad Layer = UILayeringPad.Middle2;
    
    public Clan Clan {
        get;
        private set;
    }


    private FlagSettings settings;
    private string clanId;
    
    public void SetClan(Clan clan)
    {
        settings = null;
        // Returning here for the same clan id keeps the event from being subscribed twice. The
        // stored settings were already cleared on the line above.
        if (this.Clan != null && this.Clan.clanId == clan.clanId)
        {
            return;
        }
        if (this.Clan != null)
        {
            // The old clan is unsubscribed before the new one is stored, so its later flag changes
            // no longer redraw this symbol.
            this.Clan.OnClanFlagChanged -= ClanOnClanFlagChanged;
        }
        this.Clan = clan;
        if (this.Clan != null)
        {
            this.Clan.OnClanFlagChanged += ClanOnClanFlagChanged;
            // Draws at once from the clan's current flag settings rather than waiting for the
            // first change event.
            ClanOnClanFlagChanged();
            if (clan.ClanSettings != null)
            {
                settings = new FlagSettings(null);
                settings.CopyFrom(clan.ClanSettings.flagSetting);
            }
        }
    }

    public void DrawUsingSettings(com.torvinex.panda.proto.ClanFlagSettingTO clanSettings)
    {
        DrawUsingSettings(new FlagSettings(clanSettings));
    }

    public void DrawUsingSettings(FlagSettings clanSettings)
    {
        // This copy is what ClanOnClanFlagChanged falls back on when no Clan is set, for example
        // when the texture is regenerated after a resume.
        settings = new FlagSettings(null);
        settings.CopyFrom(clanSettings);
        
        // Example: Width 240 with a scale of 0.5 asks for a 120-pixel texture. It still fills the
        // same box, because SetTexture scales to Width by Height.
        int w = PandaDevice.IsLowPerformance ? Mathf.FloorToInt(Width * GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale) : Width;

        var texture = ClanFlagTextureGenerator.GenerateForClan(clanSettings, w);
        SetTexture(texture);
    }

    public void SetTexture(Texture texture)
    {
        Logger.LogCh("CLANFLAG", "Setting texture");
        // The early return matters: if the same texture went on, ReleaseRenderTexture would hand
        // the texture still on screen back to the pool.
        if (InternalTexture.mainTexture == texture)
        {
            return;
        }
        Logger.LogCh("CLANFLAG", "Doing set texture");
        ReleaseRenderTexture();        
        if (texture)
        {
            InternalTexture.gameObject.SetActive(true);

            InternalTexture.mainTexture = texture;
            // The scale comes from the texture's own size, so a 120-pixel and a 240-pixel flag
            // appear the same size.
            InternalTexture.transform.localScale = UIUtils.GetScaledToFit(texture.width, texture.height, Width, Height, true);
            UIUtils.SetLocalZPosition(InternalTexture.transform, UILayeringLaw.Shared.GetZ(Layer));
        } else {
            // A null or destroyed texture hides the child instead of showing an empty quad.
            InternalTexture.gameObject.SetActive(false);
        }
    }

    public void OnDestroy()
    {
        if (this.Clan != null)
        {
            this.Clan.OnClanFlagChanged -= ClanOnClanFlagChanged;
        }
        ReleaseRenderTexture();
    }

    void OnApplicationPause(bool pause)
    {
        Logger.LogCh("CLANFLAG", "On pause: " + pause);
        // Unity calls this with false when the application resumes.
        if (!pause)
        {
            // Hack to test texture. Renderer MIGHT come back online, but we don't know.
            StartCoroutine(this.RegenerateTexture());
        }
    }

    private IEnumerator RegenerateTexture()
    {
        // Delay a while, so that device can come up online.
        yield return new WaitForSeconds(0.1f);
        // Only a render texture can lose its contents. When IsCreated reports false, it is
        // released and the flag is drawn again from the clan or the stored settings.
        if (InternalTexture && InternalTexture.mainTexture is RenderTexture)
        {
            RenderTexture renderTexture = (RenderTexture)InternalTexture.mainTexture;
            if (!renderTexture.IsCreated())
            {
                ReleaseRenderTexture();
                InternalTexture.mainTexture = null;
                ClanOnClanFlagChanged();
            }
        }
    }

    private void ClanOnClanFlagChanged()
    {
        int w = PandaDevice.IsLowPerformance ? Mathf.FloorToInt(Width * GameManager.instance.gameConfig.globalSettings.lowPerformanceSpriteScale) : Width;
        if (this.Clan != null)
        {
            // With a Clan set, the clan's live settings are used and the stored copy is ignored.
            var texture = ClanFlagTextureGenerator.GenerateForClan(this.Clan.ClanSettings.flagSetting, w);
            SetTexture(texture);
        }
        else if (settings != null)
        {
            var texture = ClanFlagTextureGenerator.GenerateForClan(settings, w);
            SetTexture(texture);
        }
    }
    
    void ReleaseRenderTexture()
    {
        if (InternalTexture && InternalTexture.mainTexture is RenderTexture)
        {
            RenderTexture renderTexture = (RenderTexture)InternalTexture.mainTexture;
            // Render textures shown here are returned to the pool by this symbol, both on
            // replacement and on destroy.
            RenderTexturePool.Release(renderTexture);
            InternalTexture.mainTexture = null;
        }
    }
        
    void OnDrawGizmos()
    {
        Gizmos.matrix = this.transform.localToWorldMatrix;
        Gizmos.color = new Color(0, 1, 0, 0.3f);
        // Dividing by the local scale makes the cube cover Width by Height in parent space once
        // localToWorldMatrix applies the scale. Example: Width 240 and scale 2 give a 120-unit
        // cube, drawn 240 wide.
        Vector3 size = new Vector3(Width / this.transform.localScale.x, Height / this.transform.localScale.y, 1);
        Vector3 center = Vector3.zero;
        
        Gizmos.DrawCube(center, size);
    }
    
    public void SetClanSettingsAndId(string id, com.torvinex.panda.proto.ClanFlagSettingTO flagSetting) {
        // Redraws only when the id changes, so new settings passed for the same id are not drawn.
        if(clanId != id) {
            clanId = id;
            DrawUsingSettings(flagSetting);
        }
    }
}
