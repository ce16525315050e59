/*
 * Static front end for game audio built on the Fabric library. It lazily creates a persistent
 * listener object, loads the shared audio prefab under it, and then loads per-location and
 * per-track prefabs into FabricManager on demand. Music and effect switches are read from and
 * written to PlayerPrefs, and they decide whether events are posted at all. StartMusic remembers
 * the last track name, so toggling music or pausing and resuming the engine act on that track.
 * Tracks loaded from resources can be extended with audio from streamed asset bundles, and the
 * load lists keep each location or track from being loaded more than once per run.
 */
using System.Collections.Generic;
using Fabric;
using UnityEngine;
using com.torvinex.panda.proto;

public class SoundEngine
{
    /// <summary>
    /// Audio groups that LoadLocation can bring in; Other means no location-specific audio and is
    /// never loaded.
    /// </summary>
    public enum Locations
    {
        Other,
        Canvas,
        Battle,
        Map,
        Territory
    }

    /// <summary>
    /// Locations whose audio has already been requested. Entries are added before loading starts,
    /// so a load that throws is not retried.
    /// </summary>
    private static List<Locations> loadedLocations = new List<Locations>();
    /// <summary>
    /// Track names, with their "Music_" prefix, already passed to LoadMusic. MusicEnabled checks
    /// lastMusic against this list to decide between restarting the track and resuming it.
    /// </summary>
    private static List<string> loadedMusic = new List<string>();
	/// <summary>
	/// When true, each posted effect and each started track is written to the Unity log, together
	/// with whether Fabric accepted it.
	/// </summary>
	public static bool LogPostEvents = false;

    private const string SoundListenerName = "AudioListener";
    /// <summary>
    /// Instance of the shared audio prefab; while it stays null, EnsureInitialized tries again on
    /// each call.
    /// </summary>
    private static GameObject soundEngineGO;

    /// <summary>
    /// Both flags start false and only get their stored values when InitListener calls
    /// RestoreDeviceSettings. Until something has triggered that, PostEvent and StartMusic post
    /// nothing.
    /// </summary>
    private static bool musicEnabled;
    private static bool sfxEnabled;

	/// <summary>
	/// Starts as Other, so SwitchLocation(Other) before any other switch returns at once.
	/// </summary>
	private static Locations currentLocation = Locations.Other;
	/// <summary>
	/// Full event name of the latest StartMusic request, such as "Music_Battle". It is stored even
	/// while music is disabled so the track can be started later.
	/// </summary>
	private static string lastMusic = null;
    private static bool musicFadedOut = false;

	#region  API

	/// <summary>
	/// Root object that carries the AudioListener. The audio prefab is parented under it, so the
	/// prefab also outlives scene loads.
	/// </summary>
	public static GameObject SoundListener { get; private set; }

    /// <summary>
    /// Creates the listener first because the loaded prefab is parented to it. Any exception turns
    /// both music and effects off for this run without touching the stored preferences.
    /// </summary>
    public static void EnsureInitialized()
    {
        try
        {
            if (soundEngineGO == null)
            {
                InitListener();
                Logger.DebugCh("Audio", "Starting Loading Sound");
                // Resource path of the shared audio prefab; if it is missing, only a warning is
                // logged and soundEngineGO stays null.
                GameObject go = AssetBundleManager.Instance.GetResourceLoader().Load<GameObject>("audio/Audio");
                if (go != null)
                {
                    soundEngineGO = GameObject.Instantiate(go);
                    soundEngineGO.transform.parent = SoundListener.transform;
                    Logger.DebugCh("Audio", "Sound Loaded");
                }
                else
                {
                    Logger.WarnCh("Audio", "Didn't find audio prefab.");
                }
            }
        }
        catch (System.Exception ex)
        {
            musicEnabled = false;
            sfxEnabled = false;
            Logger.ErrorCh("Audio", ErrorCode.AUDIO_ERROR, "Error initialising sound engine: " + ex);
        }
    }

    /// <summary>
    /// Loads the Canvas location audio ahead of time without changing currentLocation.
    /// </summary>
    public static void PreloadShared()
	{
		LoadLocation (Locations.Canvas);
	}

    /// <summary>
    /// Looks for an existing root-level object named AudioListener (the leading slash limits the
    /// search to the scene root) before creating one. It restores the saved preferences whenever no
    /// listener is known yet.
    /// </summary>
    private static void InitListener()
    {
        if (!SoundListener)
        {
            RestoreDeviceSettings();
            SoundListener = GameObject.Find("/" + SoundListenerName);
            if (!SoundListener)
            {
                SoundListener = new GameObject(SoundListenerName);
                SoundListener.AddComponent<AudioListener>();
                GameObject.DontDestroyOnLoad(SoundListener);
            }
        }
    }

    private static void RestoreDeviceSettings()
    {
        // A missing key reads as 1, so both switches default to on.
        musicEnabled = PlayerPrefs.GetInt("pref.music", 1) > 0;
        sfxEnabled = PlayerPrefs.GetInt("pref.sfx", 1) > 0;
    }

	public static void PostEvent(string eventName)
	{
		try
		{
            // Checked before EnsureInitialized, so with effects off the engine is not even loaded.
            if (!sfxEnabled)
            {
                return;
            }
            EnsureInitialized();

            EventManager ev = EventManager.Instance;
			if (ev != null)
			{
				// Fabric returns false when it could not handle the event; the result is used only
				// for logging.
				bool result = ev.PostEvent (eventName);
				if (LogPostEvents) 
				{
				    if(result)
                        Debug.Log ("Sound success: " + eventName);
				    else
				    {
				        Debug.LogWarning("Sound FAILED: " + eventName);
				    }
				}
			}
			else
			{
				Logger.WarnCh("Audio", "No Audio Event Manager Sound FAIL: " + eventName);
			}
		}
		catch(System.Exception ex)
		{
		    Logger.ErrorCh("Audio", ErrorCode.AUDIO_ERROR, "Error posting audio event: " + ex);
		}
	}

	/// <summary>
	/// Only loads the new location's audio; audio from earlier locations stays loaded.
	/// </summary>
	public static void SwitchLocation(Locations location) 
	{
		if (currentLocation == location) return;
        Logger.InfoCh("asset", "SwitchLocation " + location);

		currentLocation = location;
		LoadLocation(location);
	}

	private static void UnloadLocation (Locations location) 
	{
		// Builds the asset name from the upper-case location, e.g. Battle gives
		// "Audio_BATTLE_BattleAudio"; Other is skipped.
		if (location != Locations.Other) 
		{
			Debug.Log("UNLOAD: Audio_" + location.ToString().ToUpper() + "_" + location + "Audio");
			FabricManager.Instance.UnloadAsset("Audio_" + location.ToString().ToUpper() + "_" + location + "Audio", false);
		}
	}

	private static void LoadLocation(Locations location) 
	{
        // This return happens before the location is recorded, so a later call can still load it.
        if (FabricManager.Instance == null)
        {
            Logger.WarnCh("asset", "FabricManager is null");
            return;
        }

		if (location != Locations.Other && !loadedLocations.Contains(location)) 
		{
			loadedLocations.Add(location);

		    // Used both as the resource name under "audio/" and as the streamed bundle name, e.g.
		    // Map gives "audio/MapAudio" and bundle "MapAudio".
		    string locationName = location + "Audio";

            Logger.InfoCh("Audio", "LOAD: audio/" + locationName);

		    try
		    {
                GameObject go = AssetBundleManager.Instance.GetResourceLoader().Load<GameObject>("audio/" + locationName);
                GameObject clone = GameObject.Instantiate(go);
                if (clone != null)
                {
                    FabricManager.Instance.LoadAsset(clone, "Audio_LOADED");
                }

                // If a streamed bundle with the same name is loaded, its main asset is
                // instantiated and registered with Fabric as well, in addition to the prefab from
                // resources.
                if (StreamingContentLoader.Instance.IsLoaded(locationName))
                {
                    Logger.InfoCh("Audio", "Loading streamed audio " + locationName);
                    AssetBundle assetBundle = StreamingContentLoader.Instance.GetAssetBundle(locationName);
                    if (assetBundle)
                    {
                        assetBundle.LoadAllAssets();
                        GameObject gameObject = GameObject.Instantiate(assetBundle.mainAsset) as GameObject;
                        FabricManager.Instance.LoadAsset(gameObject, "Audio_LOADED");
                    }
                }
		    }
		    catch (System.Exception ex)
		    {
		        Logger.ErrorCh("Audio", ErrorCode.ASSET_ERROR, "Error loading location audio asset " + locationName + "  " + ex);
		    }
        }
	}

	public static void FadeOutMusic(float fadeouttime = 2) 
	{
        if (!string.IsNullOrEmpty(lastMusic))
        {
        }
	}

    //Start music
    public static void StartMusic(string music)
    {
        try
        {
            // Fabric music events carry a "Music_" prefix, e.g. "Battle" becomes "Music_Battle".
            // LoadMusic adds the same prefix itself, so it is passed the bare name.
            string musicName = "Music_" + music;
            Logger.InfoCh("asset", "StartMusic: " + music);
            if (musicEnabled)
            {
                EnsureInitialized();

                // Nothing is reposted when the same track is requested again, unless musicFadedOut
                // is set. On a change, the previous track is paused rather than stopped, then the
                // new one is loaded and posted; an empty name only pauses the old track.
                if (lastMusic != musicName || musicFadedOut)
                {
                    if (!string.IsNullOrEmpty(lastMusic) && EventManager.Instance != null)
                    {
                        EventManager.Instance.PostEvent(lastMusic, EventAction.PauseSound);
                    }
                    if (!string.IsNullOrEmpty(music))
                    {
                        LoadMusic(music);

                        if (EventManager.Instance == null)
                        {
                            Debug.LogWarning("EVENT MANAGER INSTANCE WAS NULL!!!");
                        }
                        else
                        {
                            EventManager.Instance.PostEvent(musicName);
                        }
                        if (LogPostEvents)
                            Debug.Log("Music: " + musicName);
                    }
                }
            }
            // These run even when music is disabled, so that MusicEnabled can start the requested
            // track later.
            musicFadedOut = false;
            lastMusic = musicName;
        }
        catch (System.Exception ex)
        {
            Logger.ErrorCh("Audio", ErrorCode.AUDIO_ERROR, "Error starting music, Music: " + music + " error: " + ex);
        }
    }

	/// <summary>
	/// Adds the "Music_" prefix itself and records the name before loading, so a missing prefab is
	/// logged once and not retried. When a streamed bundle with the same name is loaded, it is
	/// registered and its clips are merged into the resource prefab's Music component.
	/// </summary>
	public static void LoadMusic(string music) 
	{			
        music = "Music_" + music;
		if (!loadedMusic.Contains(music))
		{
			loadedMusic.Add(music);
            Logger.InfoCh("asset", "LOAD MUSIC: audio/" + music);
		    GameObject go = AssetBundleManager.Instance.GetResourceLoader().Load<GameObject>("audio/" + music);
		    if (!go)
		    {
                Logger.WarnCh("asset", "FAILED TO LOAD MUSIC: " + music);
                return;
		    }
		    GameObject clone = GameObject.Instantiate(go);
            FabricManager.Instance.LoadAsset(clone, "Audio_LOADED");

            if (StreamingContentLoader.Instance.IsLoaded(music))
            {
                Logger.InfoCh("asset", "Loading streamed music " + music);
                try
                {
                    AssetBundle assetBundle = StreamingContentLoader.Instance.GetAssetBundle(music);
                    if (assetBundle)
                    {
                        assetBundle.LoadAllAssets();
                        GameObject gameObject = GameObject.Instantiate(assetBundle.mainAsset) as GameObject;
                        if (gameObject)
                        {
                            FabricManager.Instance.LoadAsset(gameObject, "Audio_LOADED");
                            MergeMusic(gameObject, clone);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.ErrorCh("asset", ErrorCode.STREAM_ERROR, "Error loading streamed music asset " + music + "  " + ex);
                }
            }
		}
	}

    /// <summary>
    /// Moves the AudioComponents found under go into the child of target named "Music". A
    /// RandomComponent with that name is preferred and receives each clip through AddComponent.
    /// Only if there is none is a SequenceComponent named "Music" used; its playlist array is
    /// rebuilt with the new clips appended, and inactive clips are included. For example, 3
    /// existing plus 2 streamed gives 5 entries in that order. If neither component exists, nothing
    /// moves.
    /// </summary>
    private static void MergeMusic(GameObject go, GameObject target)
    {
        RandomComponent[] rc = target.GetComponentsInChildren<RandomComponent>();
        RandomComponent music = null;
        foreach (RandomComponent r in rc)
        {
            if (r.gameObject.name == "Music")
            {
                music = r;
                break;
            }
        }

        if (music)
        {
            AudioComponent[] acs = go.GetComponentsInChildren<AudioComponent>();
            foreach (AudioComponent ac in acs)
            {
                ac.transform.parent = music.transform;
                music.AddComponent(ac);
            }
            return;
        }

        SequenceComponent[] scs = target.GetComponentsInChildren<SequenceComponent>();
        SequenceComponent seq = null;
        foreach (SequenceComponent r in scs)
        {
            if (r.gameObject.name == "Music")
            {
                seq = r;
                break;
            }
        }
        if (seq)
        {
            Component[] currentComponents = seq._playlist;

            AudioComponent[] acs = go.GetComponentsInChildren<AudioComponent>(true);
            foreach (AudioComponent ac in acs)
            {
                ac.transform.parent = seq.transform;
            }

            Component[] newComponents = new Component[currentComponents.Length + acs.Length];
            currentComponents.CopyTo(newComponents, 0);
            acs.CopyTo(newComponents, currentComponents.Length);            
            seq._playlist = newComponents;
        }
    }

    /// <summary>
    /// Both act on whatever lastMusic holds and do nothing before any track has been requested.
    /// </summary>
    private static void ResumeMusic()
    {
        if (!string.IsNullOrEmpty(lastMusic))
        {
            EventManager.Instance.PostEvent(lastMusic, EventAction.ResumeSound);
        }
    }
    private static void PauseMusic()
    {
        if (!string.IsNullOrEmpty(lastMusic))
        {
            EventManager.Instance.PostEvent(lastMusic, EventAction.PauseSound);
        }
    }

    /// <summary>
    /// Reading or writing calls InitListener first, so the stored preference is loaded before it is
    /// returned or compared.
    /// </summary>
    public static bool MusicEnabled
    {
        get
        {
            InitListener();
            return musicEnabled;
        }
        set
        {
            InitListener();
            // Only a real change is saved and acted on.
            if (musicEnabled != value)
            {
                musicEnabled = value;
                PlayerPrefs.SetInt("pref.music", value ? 1 : 0);
                if (value)
                {
                    // A track requested while music was off was never loaded, so it is restarted
                    // through StartMusic. lastMusic is cleared first so that StartMusic's
                    // same-track check does not skip it. Otherwise the paused track is resumed.
                    if (!string.IsNullOrEmpty(lastMusic) && !loadedMusic.Contains(lastMusic))
                    {
                        string music = lastMusic.Substring("Music_".Length);
                        lastMusic = null;
                        StartMusic(music);
                    }
                    else
                        ResumeMusic();
                }
                else
                    PauseMusic();
            }
        }
    }

    public static void ResumeEngine()
    {
        // Skipped when music is off or no track has been requested; PauseEngine fades the track to
        // a pause, and this sends Fabric's resume-input-stream action for it.
        if (!musicEnabled || string.IsNullOrEmpty(lastMusic))
            return;
        EventManager.Instance.PostEvent(lastMusic, EventAction.ResumeInputStream);
    }
    public static void PauseEngine()
    {
        if (!musicEnabled || string.IsNullOrEmpty(lastMusic))
            return;
        EventManager.Instance.PostEvent(lastMusic, EventAction.FadeToPause);
    }
    
    /// <summary>
    /// Unlike MusicEnabled, a change here does not pause or resume anything already playing; it
    /// only affects later PostEvent calls.
    /// </summary>
    public static bool SfxEnabled
    {
        get
        {
            InitListener();
            return sfxEnabled;
        }
        set
        {
            if (sfxEnabled != value)
            {
                sfxEnabled = value;
                PlayerPrefs.SetInt("pref.sfx", value ? 1 : 0);
            }
        }
    }

    /// <summary>
    /// A null settings object is ignored. The values go through the property setters, so they are
    /// saved and music reacts at once.
    /// </summary>
    public static void ApplySettings(ProfileSettingsTO settings)
    {
        if (settings != null)
        {
            MusicEnabled = settings.music;
            SfxEnabled = settings.sfx;
        }
    }

    /// <summary>
    /// Plays the intro clip on a new AudioSource on the listener, bypassing Fabric, so it does not
    /// depend on the audio prefab having loaded.
    /// </summary>
    public static void PlaySplashSound()
    {
        InitListener();
        if (sfxEnabled)
        {
            AudioSource audio = SoundListener.AddComponent<AudioSource>();
            audio.clip = AssetBundleManager.Instance.GetResourceLoader().Load<AudioClip>("audio/intro");
            audio.Play();
        }
    }

    #endregion
}
