using System;
using System.Globalization;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using System.Linq;
using System.Text;

/// <summary>
/// Lang.
/// </summary>
public class Lang
{
    /// <summary>
    /// Default language key. "en":
    /// </summary>
    public const string DEFAULT_LANG_KEY = "en";

    /// <summary>
    /// The default lang dictionary.
    /// </summary>
    private static Dictionary<string, LangText> _defaultLangDict;
    /// <summary>
    /// The lang dictionary.
    /// </summary>
    private static Dictionary<string, LangText> _langDict;
    /// <summary>
    /// Gets the default lang dictionary.
    /// </summary>
    /// <value>The default lang dictionary.</value>
    private static Dictionary<string, LangText> DefaultLangDictionary
    {
        get
        {
            if (_defaultLangDict == null)
            {
				_defaultLangDict = CreateDictionary(DefaultLocale);
            }
            return _defaultLangDict;
        }
    }

    /// <summary>
    /// Gets the lang dictionary.
    /// </summary>
    /// <value>The lang dictionary.</value>
    private static Dictionary<string, LangText> LangDictionary
    {
        get
        {
            InitSelectedLocale();
            return _langDict;
        }
    }
    /// <summary>
    /// The _selected lang key.
    /// </summary>
    private static string _selectedLangKey = DEFAULT_LANG_KEY;
	private static string _langVersion;


	public static event Action<string> OnLanguageChange;

    /// <summary>
    /// Gets the format provider.
    /// </summary>
    /// <value>The format provider.</value>
    public static CultureInfo formatProvider;

	/// <summary>
	/// For debugging purpose only -- needed for debug language.. to know what key it is supposed to display
	/// </summary>
	public static bool addDebug = false;
	
	public class CharacterRange
	{
		public int MinChar;
		public int MaxChar;

		public CharacterRange(int min, int max)
		{
			this.MinChar = min;
			this.MaxChar = max;
		}

		/// <summary>
		/// Merges the specified other range into this one.
		/// </summary>
		/// <param name="other">Other.</param>
		public void Merge(CharacterRange other)
		{
			this.MinChar = Math.Min(this.MinChar, other.MinChar);
			this.MaxChar = Math.Max(this.MaxChar, other.MaxChar);
		}

		public List<CharacterRange> Remove(CharacterRange range)
		{
			var removeResult = new List<CharacterRange>();
			CharacterRange self = this;
			CharacterRange other = range;

			// Case 1, Need to split
			if(self.MinChar < other.MinChar && self.MaxChar > other.MaxChar)
			{
				removeResult.Add(new CharacterRange(self.MinChar, other.MinChar-1));
				removeResult.Add(new CharacterRange(other.MaxChar+1, self.MaxChar));
				return removeResult;
			}

			//case 2, other contains this
			if(self.MinChar >= other.MinChar && self.MaxChar <= other.MaxChar)
			{
				return removeResult;
			}

			//case 3, HighBound case
			if(self.MinChar >= other.MinChar && self.MinChar < other.MaxChar)
			{
				removeResult.Add(new CharacterRange(other.MaxChar+1, self.MaxChar));
				return removeResult;
			}

			//case 4, LowBound case
			if(self.MaxChar > other.MinChar && self.MaxChar <= other.MaxChar)
			{
				removeResult.Add(new CharacterRange(self.MinChar, other.MinChar-1));
				return removeResult;
			}

			removeResult.Add(new CharacterRange(self.MinChar, self.MaxChar));
			return removeResult;
		}

		public static bool AreAdjacent(CharacterRange a, CharacterRange b)
		{
			// True when b starts right after a ends, or ends right before a starts. Example:
			// [41,43] and [44,50] are adjacent.
			bool isNextTo = a.MaxChar + 1 == b.MinChar;

			bool isPreceeding = a.MinChar - 1 == b.MaxChar;

			return isNextTo || isPreceeding;		
		}

		public static bool AreOverlapping(CharacterRange a, CharacterRange b)
		{
			//Scenario 1, a.Max lies within b.
			//[     ]
			//  [    ]
			bool scenario1 = a.MaxChar >= b.MinChar && a.MaxChar <= b.MaxChar;

			//Scenario 2
			//  [    ]
			//[     ]
			bool scenario2 = a.MinChar >= b.MinChar && a.MinChar <= b.MaxChar;

			//Scenario 3
			//     [    ]
			//  [         ]
			bool scenario3 = a.MinChar <= b.MinChar && a.MaxChar >= b.MaxChar;

			//Scenario 4
			//  [         ]
			//     [    ]
			bool scenario4 = a.MinChar >= b.MinChar && a.MaxChar <= b.MaxChar;

			// Any shared character counts. Touching ranges without an overlap are handled by
			// AreAdjacent.
			return scenario1 || scenario2 || scenario3 || scenario4;
		}

		public override string ToString()
		{
			if(MinChar != MaxChar)
			{
				// Values are printed as hexadecimal code points, as used in font character sets.
				return "" + MinChar.ToString("X") + " to " + MaxChar.ToString("X");
			}
			else
			{
				return "" + MinChar.ToString("X");				
			}
		}
	}

	//Go through all texts of the selected locale, then generate the ranges of included characters.
	public static List<CharacterRange> CalculateCharacterRangeForSelectedLocale(out int min, out int max)
	{
		HashSet<char> includedCharacters = new HashSet<char>();
		min = int.MaxValue;
		max = int.MinValue;

		// Requires at least one character across all texts of the selected locale. With none,
		// indexing the last node below throws. Calling this before a locale is loaded (_langDict
		// null) also throws.
		foreach(LangText langText in _langDict.Values)
		{
			char charKey;
			string text = langText.text;
			for(int i = 0; i < text.Length; i++)
			{
				charKey = text[i];
				if(!includedCharacters.Contains(charKey))
				{	
					includedCharacters.Add(charKey);
				}

				min = Math.Min(min, charKey);
				max = Math.Max(max, charKey);
			}
		}

		List<CharacterRange> nodes = new List<CharacterRange>();

		// Each distinct character starts as its own one-wide range, so 'A','B','D' become
		// [41,41],[42,42],[44,44] before merging.
		nodes.AddRange(includedCharacters.ToList().ConvertAll<CharacterRange>((char input) => { 
			return new CharacterRange(input, input);
		}));

		//Sort ranges via minchar.
		nodes.Sort((CharacterRange x, CharacterRange y) => {
			return x.MaxChar - y.MinChar;
		});

		//Generate Ranges
		CharacterRange prev = nodes[nodes.Count - 1];
		// Walks from the end so that removing prev, which always sits after current, never shifts
		// an index still to be visited. Merged runs grow leftward into current, so 'A','B','D' end
		// as [41 to 42] and [44].
		for (int i = nodes.Count - 2; i >= 0; i--)
		{
			CharacterRange current = nodes[i];
			if(CharacterRange.AreOverlapping(current, prev) || CharacterRange.AreAdjacent(current, prev))
			{
				// current absorbs prev and prev is dropped, so current carries the merged span
				// into the next comparison.
				current.Merge(prev);
				nodes.Remove(prev);
			}
			prev = current;
		}

		return nodes;
	}

	public static List<CharacterRange> CalcualteUnusedCharacterRangeFromRange(List<CharacterRange> ranges, int min, int max)
	{
		// Only gaps before each range are added. Example: min 0x41, ranges [41 to 43],[45] gives
		// unused [44]. Ranges are expected in ascending order, as the merge above returns them.
		List<CharacterRange> unused = new List<CharacterRange>();
		int start = min;
		int end = max;
		foreach(CharacterRange range in ranges)
		{
			if(range.MinChar > start)
			{
				unused.Add(new CharacterRange(start, range.MinChar-1)); //-1, because we want the previous character to be not included, since its not a part of the cull list.
			}
			start = range.MaxChar+1; //+1, since the range's last character is used.
		}
		return unused;
	}

	/// <summary>
	/// Init this instance. Called on startup.
	/// </summary>
	public static void Init()
	{
		// Guarantees at least one selectable locale, so selection and the lookups below always
		// have an English entry.
		if(Lang.LocaleInfos.Count == 0)
		{
			// Hack, in case LocaleInfos are missing from config, add english.
			LocaleInfoTO localeInfo = new LocaleInfoTO();
			localeInfo.localeKey = DEFAULT_LANG_KEY;
			localeInfo.name = "English";
			LocaleInfos.Add(localeInfo);
		}
		if(Lang.DefaultLocale == null)
		{
			// Hack, in case DefaultLocale is null, create it.
			LocaleTO defaultLocale = new LocaleTO();
			defaultLocale.localeKey = DEFAULT_LANG_KEY;
			// Writes into the shared config, so DefaultLocale is non-null from here on. The locale
			// has no strings, so the English dictionary is empty.
			GameManager.instance.gameConfig.DefaultLocale = defaultLocale;
		}
		// Sorted by the untranslated name, so the order does not change with the language.
		LocaleInfos.Sort((LocaleInfoTO x, LocaleInfoTO y) => x.name.CompareTo(y.name));
        // A saved choice wins over the device language.
        _selectedLangKey = GetDeviceLangKey();

		DebugLogLangaugeSelectionInfo();

        // A saved or device key not offered by the config falls back to the default locale.
        if (string.IsNullOrEmpty(_selectedLangKey) || GetSelectedLocaleInfo() == null)
        {
            Logger.LogCh("lang", "Changing to default lang key because <" + _selectedLangKey + "> is invalid");
            _selectedLangKey = DefaultLocale.localeKey;
        }
		
		InitSelectedLocale(); 		// init the lang to the one we have saved (otherwise we will load the cached lang)
        // InitSelectedLocale may already have fired the event through SetLangData. This fires it
        // again so listeners always get at least one notification.
        TriggerLanguageChange();

        addDebug = (UnityEngine.PlayerPrefs.GetInt ("pref.dev.langdebug", 0) == 1);
    }

    private static void DebugLogLangaugeSelectionInfo ()
    {
        Logger.DebugCh("lang", "Selected lang key = " + _selectedLangKey);
		System.Text.StringBuilder langKeysBuilder = new System.Text.StringBuilder();
		if (GameManager.instance.gameConfig.LocaleInfos != null)
		{
			foreach (LocaleInfoTO localeInfo in GameManager.instance.gameConfig.LocaleInfos)
			{
				if (langKeysBuilder.Length > 0)
				{
					langKeysBuilder.Append(", ");
				}
				langKeysBuilder.Append(localeInfo.localeKey);
			}
			Logger.DebugCh("lang", "Valid lang keys are = " + langKeysBuilder);
		}
		else
		{
			Logger.DebugCh("lang", "No valid locales found.");
		}
    }

	public static void OnConfigChanged(GameConfig gameConfig)
	{
		if(gameConfig != null)	// Note: we will clear all cached data when a new dict arrives
		{
			_defaultLangDict = null;
			// The selected key is kept and _langDict is nulled, so the next
			// LangDictionary access rebuilds from the then-selected key.
			SetLangData(_selectedLangKey, null, null);
		}
	}

    /// <summary>
    /// Saves the debug flag.
    /// </summary>
    public static void SaveDebugFlag()
    {
        if (addDebug)
        {
            UnityEngine.PlayerPrefs.SetInt("pref.dev.langdebug", 1);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt("pref.dev.langdebug", 0);
        }
    }

    /// <summary>
    /// Gets the device lang key. The key is the previously saved selection if there is one, otherwise
	/// the key of the system language, or english when the system language has no key
    /// </summary>
    /// <returns>The device lang key.</returns>
    public static string GetDeviceLangKey()
    {  
        string settingLangKey = LocaleKeyMap.GetSystemIso6391Key(DEFAULT_LANG_KEY);
        // PlayerPrefs "pref.lang" holds the user's explicit choice. The device key is used only
        // when nothing is saved.
        return UnityEngine.PlayerPrefs.GetString("pref.lang", settingLangKey);
    }

    /// <summary>
    /// Gets the string.
    /// </summary>
    /// <returns>The string.</returns>
    /// <param name="key">Key.</param>
    /// <param name="fallback">Fallback. Used to set a custom fallback only for the missing key.
    /// Misisng key automatically generates a log, but setting a fallback key blocks the log.</param>
    /// <param name="fallBackToEnglish">If set to <c>true</c> fall back to English. This set to 
    /// <c>false</c> is useful for when you need to display English only for a part of the game.</param>
	public static string GetString(string key, string fallback = null, bool fallBackToEnglish = true)
	{
		string text = null;
		if (string.IsNullOrEmpty(key))
		{
			Logger.WarnCh("lang", "LangText key Is Null or empty");
			text = ""; // HACK
        }
		else if (LangDictionary.ContainsKey(key))
		{
			text = LangDictionary[key].text;
		}
		else if (_selectedLangKey != DEFAULT_LANG_KEY)
		{
			if (DefaultLangDictionary.ContainsKey(key) && fallBackToEnglish)
			{
				text = DefaultLangDictionary[key].text;
			}
        }

		// Lookup missed everywhere. Warns once per key, and only when the caller gave no fallback.
		// In debug mode the fallback is ignored and the result is empty.
		if (text == null)
		{			
			if (warnedForAlready.Contains(key) == false && fallback == null)			///< only first time add this as a warning, and add it only if the dev does not specify a fallback
            {
                Logger.WarnCh("lang", "LangText Not found: " + key);
                warnedForAlready.Add(key);
            }
			if (addDebug == false && fallback != null)
			{
				text = fallback;
			}
		}
        else if (addDebug)
        {
            text = "[" + key + "]";
        }

		if (text == null)
		{
			text = string.Empty; // HACK
		}
		return text;
	}

	/// <summary>
	/// Gets the string.
	/// </summary>
	/// <returns>The string.</returns>
	/// <param name="key">Key.</param>
	/// <param name="replacements">Replacements.</param>
	/// <param name="fallback">Fallback.</param>
	public static string GetString(string key, Dictionary<string, string> replacements, string fallback = null, bool fallbackToEnglish = true)
	{
		string text = GetString(key, fallback, fallbackToEnglish);

		if (replacements != null)
		{
		    text = StringUtils.ReplaceParametersInString(text, replacements);
		}

		if(addDebug && replacements != null)
		{
			text = text + " : ";
			foreach(KeyValuePair<string, string> replacement in replacements)
			{
				text = text + replacement.Value + " >> " + replacement.Key + "\n";
			}
		}

		return text;
    }
    

    /// <summary>
    /// Messages the params to dictionary.
    /// </summary>
    /// <returns>The params to dictionary.</returns>
    /// <param name="messageParams">Message params.</param>
    public static Dictionary<string, string> MessageParamsToDictionary(List<MessageParamTO> messageParams)
    {
        Dictionary<string, string> paramsDictionary = new Dictionary<string, string>();

        // Later params with the same name overwrite earlier ones. A null list throws.
        foreach (MessageParamTO messageParam in messageParams)
        {
            paramsDictionary [messageParam.name] = messageParam.value;
        }

        return paramsDictionary;
    }


    /// <summary>
    /// Initializes the lang by selected key.
    /// </summary>
	private static void InitSelectedLocale()
    {
        // Only builds when _langDict is null. Setting it to null, as OnConfigChanged and
        // SoftSetLanguageKey do, forces a rebuild on the next lookup.
        if (_langDict == null)
        {
			string savedSelectedKey = GetSelectedLocaleKey();
			if (savedSelectedKey == DEFAULT_LANG_KEY)
            {
                SetLangData(DefaultLocale.localeKey, DefaultLangDictionary, DefaultLocale.version);
            }
            else
			{
				LocaleTO locale = SetLanguageCommand.LoadLocaleByKey(savedSelectedKey);
				// A missing or stale cache installs an empty dictionary under the selected key.
				// GetString then finds nothing there and falls back to the English dictionary
				// until the locale is applied.
				if (!IsLocaleUpToDate(locale))							///< if we don't have the saved locale, we show english until the selected locale arrives.
				{
					Logger.DebugCh("lang", "Loading lang " + savedSelectedKey + " before it is loaded in cache.");
					SetLangData(savedSelectedKey, new Dictionary<string, LangText>(), null);
				}
				else
				{
					ApplyLanguageByLocale(locale);
				}
            }
        }
    }

    /// <summary>
    /// Creates the dictionary from a locale object.
    /// </summary>
    /// <returns>The dictionary.</returns>
    /// <param name="locale">Locale.</param>
	private static Dictionary<string, LangText> CreateDictionary(LocaleTO locale)
    {
        Dictionary<string, LangText> newDict;
		if (locale != null)
        {
			Logger.DebugCh("lang", "Rebuilding locale dictionary for " + locale.localeKey);
			List<LangText> langList = locale.lang;
            newDict = new Dictionary<string, LangText>(langList.Count);
            // Iterates backwards, so with duplicate keys the earliest entry in the list is written
            // last and wins.
            for (int i = langList.Count - 1; i >= 0; i--)
            {
                LangText t = langList [i];
				newDict [t.key] = t;
            }
        }
        else
        {
            newDict = new Dictionary<string, LangText> (0);
        }
        return newDict;
    }

    /// <summary>
    /// Triggers the language change event
    /// </summary>
    private static void TriggerLanguageChange()
    {
        using (new DebugLogMethod("AssetBundle_HiResolution"))
        {
            if (OnLanguageChange != null)
            {
                OnLanguageChange(_selectedLangKey);
            }
        }
    }
    
    /// <summary>
    /// Sets the lang data.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="dict">Dict.</param>
    private static void SetLangData(string key, Dictionary<string, LangText> dict, string version)
    {
        _selectedLangKey = key;
		_langVersion = version;
        _langDict = dict;
        // Listeners run before formatProvider is replaced, so during the event they still see the
        // previous culture.
        TriggerLanguageChange();

        if (string.IsNullOrEmpty(key) == false)
        {
            try
            {
                // Keys like "zh-hk" must be valid culture names. An unknown one logs and falls
                // back to the English culture.
                formatProvider = CultureInfo.CreateSpecificCulture(key);
            }
            catch (Exception e)
            {
                Logger.Warn("CultureInfo creation failed for key " + key + " - " + e);
                formatProvider = CultureInfo.CreateSpecificCulture(DEFAULT_LANG_KEY);
            }
        }
    }

	public static List<LocaleInfoTO> LocaleInfos
	{
		get { return GameManager.instance.gameConfig.LocaleInfos; }
	}
	public static LocaleTO DefaultLocale
	{
		get { return GameManager.instance.gameConfig.DefaultLocale; }
	}

	/// <summary>
	/// Gets the name of the lang info.
	/// </summary>
	/// <returns>The lang info name.</returns>
	/// <param name="langInfo">Lang info.</param>
	public static string GetLocaleInfoName(LocaleInfoTO langInfo)
	{
		// A locale name doubles as its translation key, and the raw name is the fallback. Passing
		// a fallback also suppresses the missing-key warning.
		return GetString(langInfo.name, langInfo.name, true);
	}

	/// <summary>
	/// Gets the info for lang form the name of the lang.
	/// </summary>
	/// <returns>The info for lang.</returns>
	/// <param name="name">Name.</param>
	private static LocaleInfoTO GetLangForName(string name)
	{
		foreach (LocaleInfoTO info in LocaleInfos)
		{
			if (info.name == name)
			{
				return info;
			}
		}
		return null;
	}

	/// <summary>
	/// Sets the and load language by name of local language. This is used in settings page for example
	/// </summary>
	/// <param name="localName">Local name.</param>

	public static void SetAndLoadLanguageByLocalName(string localName, LanguageSetCallback callback)
	{
		// Matches the translated display name, so the lookup depends on the current language.
		LocaleInfoTO localeInfo = LocaleInfos.Find((LocaleInfoTO i) => GetLocaleInfoName(i) == localName);
		if(localeInfo != null)
		{
			SetAndLoadLanguageByKey(localeInfo.localeKey, callback);
		}
	}

    /// <summary>
    /// Sets language to a specific cultural key.
    /// </summary>
    /// <param name="key">Key.</param>
    public static void SetAndLoadLanguageByKey(string key, LanguageSetCallback callback)
    {
        // Reselecting the current, loaded key is reported as false, the same as a failure.
        if (key == _selectedLangKey && _langVersion != null)
        {
            if (callback != null)
            {
                callback(false);
            }
            return;
        }
        LocaleInfoTO localeInfo = FindLocaleInfoByKey(key);
        if (localeInfo == null)
        {
            if (callback != null)
            {
                callback(false);
            }
            return;
        }
        Logger.LogCh("lang", "SetLanguageKey: " + key);
        // The key and preference are saved before any download. A failed download keeps the new
        // key saved while _langDict still holds the previous language's text.
        _langVersion = null;
        _selectedLangKey = key;
        UnityEngine.PlayerPrefs.SetString("pref.lang", _selectedLangKey);

        LocaleTO locale;
        // English is taken from the game config instead of the local cache.
        if(key == DEFAULT_LANG_KEY)											///< this will not be converted to string. For some reason the default locale ends up with size 0, so we use this helper
        {
            locale = DefaultLocale;
        }
        else
        {
            locale = SetLanguageCommand.LoadLocaleByKey(key);
        }

        if (IsLocaleUpToDate(locale))
        {
            Logger.LogCh("lang", "Cached language is up to date. Using that one. ");
            ApplyLanguageByLocale(locale);
            // The cached locale is applied at once. The command still runs to report the choice,
            // with its result ignored.
            SetLanguageCommand setCmd = new SetLanguageCommand(key);
            setCmd.onSuccess = delegate(BaseResp response) { };
            setCmd.onError = delegate(BaseResp response) { };
            setCmd.execute();
            if (callback != null)
            {
                callback(true);
            }
        }
        else
        {
            Logger.LogCh("lang", "No cached or out of date language. Downloading. ");
            SetLanguageCommand cmd = new SetLanguageCommand(key);
            // Applies only when the command produced a locale. A success without one reports false
            // to the callback.
            cmd.onSuccess = delegate(BaseResp response) {
                if (cmd.LoadedLocale != null)
                {
                    ApplyLanguageByLocale(cmd.LoadedLocale);
                    if (callback != null)
                    {
                        callback(true);
                    }
                }
                else
                {
                    if (callback != null)
                    {
                        callback(false);
                    }
                }
            };
            cmd.onError = delegate(BaseResp response) {
                if (callback != null)
                {
                    callback(false);
                }
            };
            cmd.execute();
        }
        // Fires right away, before any download finishes, so listeners may see the new key with
        // the old dictionary.
        TriggerLanguageChange();
    }

    public static void SetLanguageUsingLocale(LocaleTO locale)
    {
        if (locale != null)
        {
			// The locale is applied without checking its version against the config.
			Logger.LogCh("lang", "SetLanguageUsingLocale: " + locale.localeKey + ", count = " + locale.lang.Count);
            UnityEngine.PlayerPrefs.SetString("pref.lang", locale.localeKey);
            ApplyLanguageByLocale(locale);
        }
    }

	/// <summary>
    /// Sets language to a specific cultural key, without loading corresponding bundle from server. No addressable flow to language bundle.
	/// </summary>
	/// <param name="key">Key.</param>
	public static void SoftSetLanguageKey(string key)
	{
		// Unknown keys become English instead of being rejected.
		if (GameManager.instance.gameConfig.LocaleInfos.Exists((LocaleInfoTO l) => { return l.localeKey == key; }) == false)
		{
			key = DEFAULT_LANG_KEY;
		}
		if (key == _selectedLangKey)
		{
			return;
		}

		Logger.LogCh("lang", "SoftSetLanguageKey: " + key);
		UnityEngine.PlayerPrefs.SetString("pref.lang", key);
		_selectedLangKey = key;
        // Clearing the dictionary makes InitSelectedLocale reload from cache, or leave it empty
        // until the download arrives.
        _langDict = null;
        InitSelectedLocale();
		TriggerLanguageChange();
	}

    /// <summary>
    /// Applies the language by locale object.
    /// </summary>
    /// <param name="locale">Locale.</param>
    private static void ApplyLanguageByLocale(LocaleTO locale)
    {
        SetLangData(locale.localeKey, CreateDictionary(locale), locale.version);
    }

	/// <summary>
	/// Whether the specified locale is up to date with the server.
	/// </summary>
	/// <returns><c>true</c> if the locale is up to date.</returns>
	/// <param name="locale">Locale.</param>
	public static bool IsLocaleUpToDate(LocaleTO locale)
	{
		// A locale counts as current only when its version equals the config version. A null
		// locale is never current.
		return locale != null && locale.version == GameManager.instance.gameConfig.getVersion();
	}

	/// <summary>
	/// Finds the lang info by key.
	/// </summary>
	/// <returns>The lang info by key.</returns>
	/// <param name="key">Key.</param>
	public static LocaleInfoTO FindLocaleInfoByKey(string key)
	{
		return LocaleInfos.Find((LocaleInfoTO i) => i.localeKey == key);
	}

    /// <summary>
    /// Gets the currently selected lang info object.
    /// </summary>
    /// <returns>The selected lang info.</returns>
    public static LocaleInfoTO GetSelectedLocaleInfo()
    {
        return FindLocaleInfoByKey(GetSelectedLocaleKey());
    }

	/// <summary>
	/// Gets the currently selected lang version.
	/// </summary>
	/// <returns>The selected lang version.</returns>
	public static string GetSelectedLocaleVersion()
	{
		return _langVersion;
	}

	/// <summary>
	/// Gets the key for the selected lang.
	/// </summary>
	/// <returns>The selected lang.</returns>
	public static string GetSelectedLocaleKey()
    {
        return _selectedLangKey;
    }

	/// <summary>
	/// check if the current app language is Japanese
	/// </summary>
	/// <returns><c>true</c>, if japanese, <c>false</c> otherwise.</returns>
    public static bool IsJapan()
    {
        return _selectedLangKey == "ja";
    }

    /// <summary>
    /// Dictionary to know if we already warned about those keys.
    /// </summary>
    private static HashSet<string> warnedForAlready = new HashSet<string>();
}
