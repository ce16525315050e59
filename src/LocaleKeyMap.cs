using System.Collections.Generic;
using UnityEngine;

/// Class for mapping locale string keys used in the backend to system Locales.
/// Currently we base our keys off of <a href='http://en.wikipedia.org/wiki/ISO_639-1'>ISO-639-1</a>.
public class LocaleKeyMap
{
    /// <summary>
    /// Map used internally.
    /// You could use this in an editor script to, for example, verify all the keys in the map.
    /// </summary>
    public static readonly Dictionary<SystemLanguage, string> Map = new Dictionary<SystemLanguage, string>
    {
        { SystemLanguage.Afrikaans, "af" },
        { SystemLanguage.Arabic, "ar" },
        { SystemLanguage.Basque, "eu" },
        { SystemLanguage.Belarusian, "be" },
        { SystemLanguage.Bulgarian, "bg" },
        { SystemLanguage.Catalan, "ca" },
        { SystemLanguage.Chinese, "zh" },
        { SystemLanguage.Czech, "cs" },
        { SystemLanguage.Danish, "da" },
        { SystemLanguage.Dutch, "nl" },
        { SystemLanguage.English, "en" },
        { SystemLanguage.Estonian, "et" },
        { SystemLanguage.Faroese, "fo" },
        { SystemLanguage.Finnish, "fi" },
        { SystemLanguage.French, "fr" },
        { SystemLanguage.German, "de" },
        { SystemLanguage.Greek, "el" },
        { SystemLanguage.Hebrew, "he" },
        { SystemLanguage.Icelandic, "is" },
        { SystemLanguage.Indonesian, "id" },
        { SystemLanguage.Italian, "it" },
        { SystemLanguage.Japanese, "ja" },
        { SystemLanguage.Korean, "ko" },
        { SystemLanguage.Latvian, "lv" },
        { SystemLanguage.Lithuanian, "lt" },
        { SystemLanguage.Norwegian, "no" },
        { SystemLanguage.Polish, "pl" },
        { SystemLanguage.Portuguese, "pt" },
        { SystemLanguage.Romanian, "ro" },
        { SystemLanguage.Russian, "ru" },
        { SystemLanguage.SerboCroatian, "hr" },
        { SystemLanguage.Slovak, "sk" },
        { SystemLanguage.Slovenian, "sl" },
        { SystemLanguage.Spanish, "es" },
        { SystemLanguage.Swedish, "sv" },
        { SystemLanguage.Thai, "th" },
        { SystemLanguage.Turkish, "tr" },
        { SystemLanguage.Ukrainian, "uk" },
        { SystemLanguage.Vietnamese, "vi" },
        { SystemLanguage.Hungarian, "hu" }
    };

    /// <summary>
    /// Gets the ISO-639-1 key for the given system language, or null if it is not mapped.
    /// </summary>
    /// <returns>The iso16901 key.</returns>
	/// <param name="lang">Lang.</param>
	/// <param name="fallback">Fallback.</param>
    public static string GetIso6391Key(SystemLanguage lang, string fallback = null)
    {        
        string returnKey;
        // TryGetValue leaves returnKey null for unmapped languages. The fallback parameter is not
        // used here.
        Map.TryGetValue(lang, out returnKey);               ///< if we don't have a key we will default to null
        return returnKey;
    }

    /// <summary>
    /// Returns the ISO-639-1 key for the current system language.
    /// </summary>
    /// <param name="fallback">Key returned when no key is found.</param>
    public static string GetSystemIso6391Key(string fallback)
    {
        // The unmapped case is resolved by the caller, which substitutes fallback on null or
        // empty.
        string key = GetIso6391Key(Application.systemLanguage);
		Logger.LogCh("lang", "Key for " + Application.systemLanguage + ": " + key);
        // Runs before the fallback check so Chinese can be split by region first.
        key = ProcessKeyFromIso6391(key);
        if(string.IsNullOrEmpty(key))
        {
            key = fallback;
        }
        	
        return key;
    }

    /// <summary>
    /// Processes the key from main key ISO-639-1.
    /// </summary>
    /// <returns>The local key from iso.</returns>
    /// <param name="key">Key.</param>
    private static string ProcessKeyFromIso6391(string key)
    {
    	Logger.LogCh("lang", "Processing key: " + key);
    	
    	// Chinese alone is split by region, since the backend keys Chinese per region rather than
    	// by the bare "zh".
    	if(key == "zh")
    	{
            string countryCode = string.Empty;
            countryCode = new DeviceHelper().GetCountryCode();
            Logger.LogCh("lang", "Country code: " + countryCode);
            
    		// Matched as a substring of the lower-cased country code, so any code containing "hk"
    		// counts. "hk" is checked before "cn".
    		if (!string.IsNullOrEmpty(countryCode) && countryCode.ToLower().Contains("hk"))
    		{
    			key = "zh-hk";
    		}
    		else if (!string.IsNullOrEmpty(countryCode) && countryCode.ToLower().Contains("cn"))
    		{
    			key = "zh-cn";
    		}
    		else
    		{
    			// An empty or unmatched country code defaults to this variant.
    			key = "zh-tw";
    		}
    	}

    	Logger.LogCh("lang", "Processed key: " + key);
    	return key;
    }
}
