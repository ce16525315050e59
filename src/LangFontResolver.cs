using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LangFontConfig
{
    public string localeKey;
    public UIFont font;
}

/// <summary>
/// Different languages use different fonts.  On mobile we can't provide support for other country's
/// character sets like Chinese or Japanese, so we need to swap out fonts based on the current selected
/// language.
/// </summary>
public class LangFontResolver : MonoBehaviour
{
    //the stored language key for the currently chosen locale
    private string currentLocaleKey;
    //Reference to our UIFontComponent for the widget we're attached to.
    public UIFont uiFont;

    // True once Awake() has subscribed to language changes.
    private bool wasInit;

    //fonts that we know we'll need later on.
    //You can put one of these on your font object, and the resolver
    //will be able to replace it.
    public LangFontConfig[] configs = new LangFontConfig[0];

    public delegate void OnChangeHotSwitchableFontDelegate();

    public static OnChangeHotSwitchableFontDelegate OnChangeHotSwitchableFont;

    /// <summary>
    /// Returns the font to use for a prefab under the selected locale. Outside play mode, and for
    /// locales with no replacement, the prefab itself comes back unchanged.
    /// </summary>
    public static UIFont GetFont(UIFont uiFontPrefab)
    {
        if (!Application.isPlaying)
        {
            return uiFontPrefab;
        }

        if (!IsReplacementLocale(Lang.GetSelectedLocaleKey()))
        {
            return uiFontPrefab;
        }

        if(uiFontPrefab == null)
        {
            Logger.ErrorCh("UI", ErrorCode.UI_ERROR, "Tried to get font for null prefab");
            return null;
        }

        // A registered hotswitchable font wins over the "/Fonts" object. It is matched by the
        // original font's name, not by reference.
        var hotswitchable = resolvers.Find(obj => obj.LocaleKey == Lang.GetSelectedLocaleKey()
                                                  && obj.OriginalFont != null && obj.OriginalFont.name == uiFontPrefab.name);
        if (hotswitchable != null)
        {
            return hotswitchable.LocalizedFont;
        }

        // The "/Fonts" object is looked up once and cached. Failing that, it is loaded from
        // Resources and kept across scene loads, so later calls reuse it.
        if (!fontsObj)
        {
            fontsObj = GameObject.Find("/Fonts");
        }

        if (!fontsObj)
        {
            fontsObj = (GameObject)GameObject.Instantiate(Resources.Load<GameObject>("Fonts"));
            GameObject.DontDestroyOnLoad(fontsObj);
        }

        foreach (Transform child in fontsObj.transform)
        {
            UIFont uiFont = child.GetComponent<UIFont>();
            
            if (uiFont != null && child.name == uiFontPrefab.name)
            {
                return uiFont;
            }
        }

        // With no child named like the prefab, the prefab is returned rather than null.
        Debug.LogWarning("Looking for a font for '" + uiFontPrefab.name + "', but found nothing!");
        return uiFontPrefab;
    }
    
    private static GameObject fontsObj = null;

    /// <summary>
    /// Counts registered hotswitchable fonts per locale, so a locale stays a replacement locale
    /// until its last font is unregistered.
    /// </summary>
    private static readonly ReferenceCounter<string> localesWithReplacements = new ReferenceCounter<string>();

    static readonly List<HotswitchableLangFont> resolvers = new List<HotswitchableLangFont>();

    static readonly List<string> ReplacementLangs = new List<string>()
    {
        "ja", "ru", "tr"
    }; 

    private static bool IsReplacementLocale(string localeKey)
    {
        // The registered-count check uses the selected locale, not the localeKey argument; only
        // the fixed list checks the argument.
        return localesWithReplacements.GetCountForKey(Lang.GetSelectedLocaleKey()) > 0 || ReplacementLangs.Contains(localeKey);
    }

    /// <summary>
    /// Duplicate registrations are ignored with a warning, so the counter is increased only once
    /// per font. Listeners are told so attached resolvers can re-resolve.
    /// </summary>
    public static void Register(HotswitchableLangFont font)
    {
        if (!resolvers.Contains(font))
        {
            Logger.Log("Registering hotswitchable font '" + font.name + "'.");
            resolvers.Add(font);
            localesWithReplacements.Increase(font.LocaleKey);

            if (OnChangeHotSwitchableFont != null)
            {
                OnChangeHotSwitchableFont();
            }
        }
        else
        {
            Logger.Warn("Duplicate Hotswitchable font '" + font.name + "' added.");
        }
    }

    /// <summary>
    /// Decreases the counter only for fonts that were registered, keeping it in step with the list.
    /// </summary>
    public static void Unregister(HotswitchableLangFont font)
    {
        if (resolvers.Contains(font))
        {
            Logger.Log("Unregistering hotswitchable font '" + font.name + "'.");
            resolvers.Remove(font);
            localesWithReplacements.Decrease(font.LocaleKey);
            if (OnChangeHotSwitchableFont != null)
            {
                OnChangeHotSwitchableFont();
            }
        }
        else
        {
            Logger.Warn("Unregistering hotswitchable font '" + font.name + "' which was not registered.");
        }
    }

    public void Start()
    {
        // Subscribed in Start, after Awake, so a registration during Awake of another object may
        // be missed here.
        OnChangeHotSwitchableFont += HandleOnChangeHotSwitchableFontDelegate;
    }

    private void HandleOnChangeHotSwitchableFontDelegate()
    {
        // The cached key is cleared first, so ResolveFont does not return early for the unchanged
        // locale and applies the registered or removed font.
        string localeKey = currentLocaleKey;
        currentLocaleKey = null;
        ResolveFont(localeKey);
    }

    public void Awake()
    {
        uiFont = GetComponent<UIFont>();
        Lang.OnLanguageChange += ResolveFont;

        wasInit = true;
        ResolveFont(Lang.GetSelectedLocaleKey());
    }

    void ResolveFont(string NewLocaleKey)
    {
        // An unchanged locale returns before any lookup; a hotswitchable font registered later for
        // the same locale is applied by the hot-switch handler, which clears the key first.
        if (NewLocaleKey == this.currentLocaleKey)
        {
            // No need to update anything.
            return;
        }

        this.currentLocaleKey = NewLocaleKey;

        Debug.Log("Looking for replacement font in the hotswitchable fonts for " + NewLocaleKey);
        // Hotswitchable fonts take priority over the inspector configs. With neither matching, the
        // replacement is cleared so the default font is shown.
        foreach (HotswitchableLangFont font in resolvers)
        {
            if (font.OriginalFont == this.uiFont && font.LocaleKey.Equals(NewLocaleKey))
            {
                this.uiFont.replacement = font.LocalizedFont;
                Debug.Log("Using replacement font '" + font.LocalizedFont + " named " + (font.LocalizedFont != null ? font.LocalizedFont.name : "null"));
                return;
            }
        }
        
        Debug.Log("Looking for replacement font for " + NewLocaleKey);
        foreach ( LangFontConfig config in configs) {
            if (config.localeKey == NewLocaleKey) {
                this.uiFont.replacement = config.font;
                Debug.Log("Using replacement font " + config.font + " named " + (config.font != null ? config.font.name : "null"));
                return;
            }
        }
        this.uiFont.replacement = null;
    }

    private void OnDestroy()
    {
        OnChangeHotSwitchableFont -= HandleOnChangeHotSwitchableFontDelegate;
        // Only unsubscribe from language changes if Awake ran and subscribed.
        if (this.wasInit)
        {
            Lang.OnLanguageChange -= ResolveFont;
        }
    }
}
