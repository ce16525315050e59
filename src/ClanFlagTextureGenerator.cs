/*
 * Renders a clan flag into a pooled square RenderTexture. The flag has a background layer (flag,
 * flagColor) and an icon layer (flagIcon, flagIconColor). GenerateForClan uses one shader pass
 * that blends both layers plus a cloth texture. GenerateForClanLegacy is used when the feature
 * flag is off or the device is low on memory or performance; it blends each layer in its own pass
 * with an older shader. Both paths start by blitting a shared transparent blank texture and
 * restore RenderTexture.active afterwards. RandomizeClanFlag fills a FlagSettings with random
 * sprites and colours from the game config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class ClanFlagTextureGenerator {
    public const int FLAG_SIZE = 256;

    private static Texture2D clothTexture;

    /// <summary>
    /// A size of 0 or less picks 32 on low-performance devices and 128 otherwise. The pool's
    /// preferred size is then capped at FLAG_SIZE (256). The pool key combines the flag and icon
    /// ids.
    /// </summary>
    public static RenderTexture GenerateForClan(FlagSettings clanSettings,
            int size = 0) {
        if(!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ClanFlagTexture)
                || PandaDevice.IsLowMemory || PandaDevice.IsLowPerformance) {
            return GenerateForClanLegacy(clanSettings, size);
        }
        if(clanSettings == null) {
            return null;
        }
        if(size <= 0) {
            if(PandaDevice.IsLowPerformance) {
                size = 32;
            } else {
                size = 128;
            }
        }
        size = Mathf.Min(RenderTexturePool.GetPreferedSize(size), FLAG_SIZE);
        GameConfig gameConfig = GameManager.instance.gameConfig;
        var preActive = RenderTexture.active;
        var result = RenderTexturePool.Get(size, size, "flag_" + clanSettings.flag + "_" + clanSettings.flagIcon);
        var blank = GetBlankTexture(size, clanSettings);
        Graphics.Blit(blank, result);
        BlendFlag(gameConfig, clanSettings, result);
        RenderTexture.active = preActive;
        return result;
    }

    /// <summary>
    /// The cloth texture is loaded once and kept in a static. A missing colour entry falls back to
    /// gray. If only one layer sprite loads, it is used for both decal slots. If neither loads, the
    /// target keeps only the blank fill.
    /// </summary>
    static void BlendFlag(GameConfig config, FlagSettings clanSettings, RenderTexture target) {
        if(clothTexture == null) {
            clothTexture = SpritesLibrary.LoadJPGTexture("flags/ClothBlendTexture");
        }        
        ClanFlagSprite t1Sprite = config.GetClanFlagSprite(clanSettings.flag);
        ClanFlagSprite t2Sprite = config.GetClanFlagSprite(clanSettings.flagIcon);
        var preActive = RenderTexture.active;
        ClanFlagColor flagColorTO = config.GetClanFlagColor(clanSettings.flagColor);
        Color flagColor = flagColorTO != null ? StringUtils.GetColorFromHexString(flagColorTO.color) : Color.gray;
        flagColorTO = config.GetClanFlagColor(clanSettings.flagIconColor);
        Color flagIconColor = flagColorTO != null? StringUtils.GetColorFromHexString(flagColorTO.color) : Color.gray;
        // The active render texture is cleared while the JPG textures load and restored
        // afterwards.
        RenderTexture.active = null;
        Texture2D t1 = t1Sprite != null ? SpritesLibrary.LoadJPGTexture("flags/" + t1Sprite.sprite) : null;
        Texture2D t2 = t2Sprite != null ? SpritesLibrary.LoadJPGTexture("flags/" + t2Sprite.sprite) : null;
        if(t1 == null) {
            t1 = t2;
        } else if (t2 == null) {
            t2 = t1;
        }
        RenderTexture.active = preActive;
        if(t1 && t2) {            
            // Not sure if shader is a bit too clever this time for rarely used feature... :)
            Graphics.SetRenderTarget(target);            
            mat.SetColor("_DecalColor", flagColor);
            mat.SetTexture("_DecalTex", t1);
            mat.SetColor("_DecalColor2", flagIconColor);
            mat.SetTexture("_DecalTex2", t2);
            mat.SetTexture("_ClothTex", clothTexture);
            target.DiscardContents();
            Graphics.Blit(target, target, mat);
            Graphics.SetRenderTarget(null);
            // Release sprites from memory
            if(SpritesLibrary.UnpackTexturesFromBytes) {
                Object.Destroy(t1);
                Object.Destroy(t2);
            }
        }
    }

    /// <summary>
    /// Unlike GenerateForClan, this path sets the result as the active target during blending. It
    /// skips either layer whose sprite id is not found in the config.
    /// </summary>
    public static RenderTexture GenerateForClanLegacy(FlagSettings clanSettings,
            int size = 0) {
        if(clanSettings == null) {
            return null;
        }
        if(size <= 0) {
            if(PandaDevice.IsLowPerformance) {
                size = 32;
            } else {
                size = 128;
            }
        }
        size = Mathf.Min(RenderTexturePool.GetPreferedSize(size), FLAG_SIZE);
        GameConfig gameConfig = GameManager.instance.gameConfig;        
        ClanFlagSprite t1Sprite = gameConfig.GetClanFlagSprite(clanSettings.flag);
        var legacyRenderTarget = RenderTexturePool.Get(size, size, "flag_" + clanSettings.flag + "_" + clanSettings.flagIcon);
        var preActive = RenderTexture.active;
        RenderTexture.active = legacyRenderTarget;
        Graphics.Blit(GetBlankTexture(size, clanSettings), legacyRenderTarget);
        if(t1Sprite != null) {
            ClanFlagColor legacyChosenColor = gameConfig.GetClanFlagColor(clanSettings.flagColor);
            Color legacyFlagColor = legacyChosenColor != null ? StringUtils.GetColorFromHexString(legacyChosenColor.color) : Color.gray;
            BlendFlag(t1Sprite.sprite, legacyFlagColor, legacyRenderTarget);
        }
        t1Sprite = gameConfig.GetClanFlagSprite(clanSettings.flagIcon);
        if(t1Sprite != null) {
            ClanFlagColor legacyChosenColor = gameConfig.GetClanFlagColor(clanSettings.flagIconColor);
            Color legacyFlagColor = legacyChosenColor != null ? StringUtils.GetColorFromHexString(legacyChosenColor.color) : Color.gray;
            BlendFlag(t1Sprite.sprite, legacyFlagColor, legacyRenderTarget);
        }
        RenderTexture.active = preActive;
        return legacyRenderTarget;
    }

    /// <summary>
    /// One legacy pass tints a single decal texture with the given colour and blits the target onto
    /// itself through legacyMat. If the texture fails to load, nothing is drawn.
    /// </summary>
    static void BlendFlag(string flagsprite, Color color, RenderTexture target) {
        var preActive = RenderTexture.active;
        RenderTexture.active = null;
        Texture2D blendTex = SpritesLibrary.LoadJPGTexture("flags/" + flagsprite);
        RenderTexture.active = preActive;
        if(blendTex) {
            legacyMat.SetColor("_DecalColor", color);
            legacyMat.SetTexture("_DecalTex", blendTex);
            Graphics.Blit(target, target, legacyMat);
            if(SpritesLibrary.UnpackTexturesFromBytes) {
                Object.Destroy(blendTex);
            }
        }
    }

    private static Texture2D blankTexture = null;
    /// <summary>
    /// The texture is built only on the first call, using that call's size and background colour.
    /// Later calls return the same texture whatever they pass, and Graphics.Blit scales it to each
    /// target.
    /// </summary>
    private static Texture2D GetBlankTexture(int size, FlagSettings settings) {
        if(blankTexture == null) {
            blankTexture = new Texture2D(size, size);
            Color32[] colors = new Color32[size * size];
            // Alpha is forced to 0 in both the default and the configured colour, so the blank is
            // fully transparent while carrying the background RGB.
            Color32 texColor = new Color32(1, 1, 1, 0);

            if(settings != null) {
                ClanFlagColor chosenColor = GameManager.instance.gameConfig.GetClanFlagColor(settings.flagColor);
                if (chosenColor != null) {
                    texColor = StringUtils.GetColorFromHexString(chosenColor.color);
                    texColor.a = 0;
                }
            }
            for (int k = colors.Length - 1; k >= 0; --k) {
                colors[k] = texColor;
            }
            blankTexture.SetPixels32(colors);
            blankTexture.Apply();
        }

        return blankTexture;
    }

    /// <summary>
    /// Returns true when flag or flagIcon is set.
    /// </summary>
    public static bool HasFlagSet(ClanFlagSettingTO clanSettings) {
        return !string.IsNullOrEmpty(clanSettings.flag) || !string.IsNullOrEmpty(clanSettings.flagIcon);
    }

    public static void RandomizeClanFlag(FlagSettings flagSetting) {
        List<ClanFlagSprite> sprites = GameManager.instance.gameConfig.clanFlagSprites;
        List<ClanFlagColor> flagColors = new List<ClanFlagColor>(GameManager.instance.gameConfig.clanFlagColors);
        List<ClanFlagSprite> l0 = new List<ClanFlagSprite>();
        List<ClanFlagSprite> l1 = new List<ClanFlagSprite>();
        // Layer 0 sprites are background candidates; every other layer value counts as an icon. An
        // empty group leaves its field unchanged.
        foreach (ClanFlagSprite sprite in sprites) {
            if (sprite.layer == 0)
                l0.Add(sprite);
            else
                l1.Add(sprite);
        }
        if (l0.Count > 0) {
            flagSetting.flag = l0[Random.Range(0, l0.Count)].id;
        }
        if (l1.Count > 0) {
            flagSetting.flagIcon = l1[Random.Range(0, l1.Count)].id;
        }

        // With two or more colours, the icon colour is redrawn until it differs from the
        // background colour. With exactly one colour, rnd2 stays 0, so both layers share it.
        if(flagColors.Count > 0) {
            int rnd1 = Random.Range(0, flagColors.Count);
            flagSetting.flagColor = flagColors[rnd1].id;
            int rnd2 = 0;
            if(flagColors.Count > 1) {
                do {
                    rnd2 = Random.Range(0, flagColors.Count);
                } while(rnd1 == rnd2);
            }
            flagSetting.flagIconColor = flagColors[rnd2].id;
        }
    }

    /// <summary>
    /// Both materials are created when the class is first used, from shaders looked up by name.
    /// </summary>
    private static Material mat = new Material(Shader.Find("FlagLayerShader"));
    private static Material legacyMat = new Material(Shader.Find("FlagLayerShaderOld"));
}
