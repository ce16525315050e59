/*
 * Registers itself with LangFontResolver on Start and unregisters on destroy. A missing
 * LocalizedFont falls back to a UIFont on the same object. If none is found, it logs a warning but
 * still registers with a null LocalizedFont.
 */
using UnityEngine;

public class HotswitchableLangFont : MonoBehaviour 
{
    public UIFont OriginalFont;
    public UIFont LocalizedFont;
    public string LocaleKey = string.Empty;
    
    void Start()
    {
        if (LocalizedFont == null)
        {
            Logger.Info("HotswitchableLangFont '" + name + "' had no LocalizedFont parameter, so defaulting to its self.");
            LocalizedFont = gameObject.GetComponent<UIFont>();

            if (LocalizedFont == null)
            {
                Logger.Warn("HotswitchableLangFont '" + name + "' had no LocalizedFont and wasn't a Font its self. It will be ignored!");
            }
        }

        LangFontResolver.Register(this);
    }

    void OnDestroy() 
    {
        LangFontResolver.Unregister(this);
    }
}
