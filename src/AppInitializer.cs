/*
 * Boots the app and stays alive for its lifetime. Awake sets the frame rate, sets up logging and
 * the analytics and log sessions, attaches helper components and reports whether the previous run
 * ended in an unhandled exception. Update drives GameManager each frame, shows a delayed
 * crash-report dialog, handles the Escape/back key and keeps retrying push registration until the
 * player is logged in. Pause and resume end and restart the sessions, and quitting ends them and
 * closes the game connection. The component also acts as a CoroutineHelper by forwarding to its
 * MonoBehaviour coroutine methods.
 */
using UnityEngine;
using System.Collections;
using com.torvinex.logging;

public class AppInitializer : MonoBehaviour, CoroutineHelper {
	
	/// <summary>
	/// Set by initialize; read by Start and by the static Destroy.
	/// </summary>
	private static AppInitializer _instance;
	
	private bool registeredForPush;

    /// <summary>
    /// Set in Awake when a crash log exists; Update clears it once the dialog is shown.
    /// </summary>
    private bool queueErrorDialog;
    /// <summary>
    /// Counts seconds only while a world is active, before the crash dialog appears.
    /// </summary>
    private float errorLogWait;
	
	// Use this for initialization
	public static AppInitializer initialize ()
	{
		if (_instance == null){
            // The leading slash limits the search to a root-level object with this name, so one
            // created earlier or placed in the scene is reused.
            GameObject appInit = GameObject.Find("/AppInitializer");

            if (appInit) {
                Logger.Debug("App Initialize - already exists, re-using.");
                _instance = appInit.GetComponent<AppInitializer>();
            } else {
                Logger.Debug("App Initialize");
                GameObject appInitGO = new GameObject("AppInitializer");
                _instance = appInitGO.AddComponent<AppInitializer>();


            }
		}
		return _instance;
	}

	public void Start()
    {
        // Check for multiple appInitializer children
        if (_instance != null && _instance != this)
        {
            Logger.Error(ErrorCode.ASSET_ERROR, "Seems like we have multiple AppInitializer game objects. Please delete from scene.");
        }

        FixScreenRotation();
    }

    /// <summary>
    /// Limits auto-rotation to the two landscape orientations, logging the previous settings first.
    /// </summary>
    private static void FixScreenRotation()
    {
        Logger.Log("Current screen rotate settings:, Screen.autorotateToLandscapeLeft = " + Screen.autorotateToLandscapeLeft + ", Screen.autorotateToLandscapeRight = " + Screen.autorotateToLandscapeRight + ", Screen.autorotateToPortrait = " + Screen.autorotateToPortrait + ", Screen.autorotateToPortraitUpsideDown = " + Screen.autorotateToPortraitUpsideDown + ", Screen.orientation = " + Screen.orientation);

        Logger.Log("Fixing auto-rotation.");
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;

        // AutoRotation lets the device turn between the orientations enabled above.
        Screen.orientation = ScreenOrientation.AutoRotation;
    }

    /// <summary>
    /// Gets the Transition Manager child component.
    /// </summary>
    /// <value>The transition manager.</value>
    public TransitionManager TransitionManager
    {
        get
        {
            // Looked up on each access; Awake adds this component, so it exists only after Awake
            // has run.
            return GetComponent<TransitionManager>();
        }
    }
    
    void OnApplicationFocus(bool focus)
    {
		if (focus)
		{
			// Immersive mode is applied again every time focus returns.
			AndroidImmersive.EnableImmersive();
		}
    }
    void OnApplicationPause(bool paused)
	{
		// Pause ends both sessions; resume starts them again.
		if (paused)
		{
			Logger.DebugCh("Initilizer", "PAUSED PAUSED PAUSED");
            Analytics.EndSession();
            Logger.EndSession();
		}
		else
		{
			//Restarting a listening session as it may have otherwise expired
            Logger.DebugCh("Initilizer", "NOT PAUSED");
            Analytics.StartSession();
			Logger.StartSession();

            RemoteNotificationsComponent.ClearNotifications();
		}
	}
	void OnApplicationQuit()
	{
        Logger.DebugCh("Initilizer", "Quit");
        // Prevent user logging out if the client crashes during login.
        PlayerPrefs.Save();
        Analytics.EndSession();
        Logger.EndSession();
        // With mocked comms there is no real connection to close.
        if (!GameManager.instance.mockedComms)
        {
            GameManager.instance.CloseConnection();
        }
    }
	
	void Awake()
	{				
		Logger.DebugCh("Initializer", "Awake - App Initializing");
		// ApplySettings can later lower this to 30.
		Application.targetFrameRate = 60;

        // Logging is set up before the channel log below and before the sessions start.
        Logger.Init(new System.Collections.Generic.List<Loggable>{
            new JBConsoleLogger(),
            new LogstashLoggerNew()
        });
        
		Logger.DebugCh("Initilizer", "Awake - App Initializing");

        Analytics.StartSession ();
        Logger.StartSession();
        gameObject.AddComponent<FpsRecorder>();
        gameObject.AddComponent<InactivityDetectionComponent>();
        gameObject.AddComponent<TransitionManager>();
        
        UnhandledExceptionLogger logger = gameObject.AddComponent<UnhandledExceptionLogger>();
        
        // A stored log means the previous run hit an unhandled exception; it is reported again,
        // and Update later offers the user a chance to send a report.
        if(logger.HasLog())
        {
            Logger.Warn("Previously Unhandled Exception:");
            Logger.Error(ErrorCode.UNHANDLED_EXCEPTION, logger.GetLog(), ErrorCode.UNHANDLED_EXCEPTION);
            Analytics.TrackEvent("OpenPreviousCrash");
            queueErrorDialog = true;
        }
        else
        {
            Logger.Info("No previously unhandled exception.");
            Analytics.TrackEvent("Open");
            string rawModel=SystemInfo.deviceModel;
            if(!string.IsNullOrEmpty(rawModel)) Analytics.TrackEvent("user_device", new System.Collections.Generic.Dictionary<string, object> { { "model", rawModel } });
            Analytics.TrackEvent("user_platform_android");
        }

        PandaDevice.UpdateDeviceDetails();
		
		if (Application.isPlaying) {
			// Applied only in play mode.
			DontDestroyOnLoad(gameObject);
		}
    
     	Lang.Init();
	}

    void OnErrorReportDialogClosed(bool clickedOk)
    {
        // Debug users send a full feedback report; other users send only the Logstash report.
        if (clickedOk)
        {
            if (GameManager.instance.IsDebugUser())
            {
                FeedbackScreen.SendReport((int)FeedbackType.Undefined);
            }
            else
            {
                FeedbackScreen.SendLogstashReport();
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
	{
        GameManager.instance.Update();
	    // The dialog waits until a world exists and then five more seconds: if activeWorld is set
	    // at t=3 s, the dialog shows near t=8 s.
	    if (GameManager.instance.activeWorld != null) {
    	    if (queueErrorDialog) {
                errorLogWait += Time.deltaTime;
                if (errorLogWait > 5.0f) {
                    Debug.Log ("Showing Dialog");
    	            queueErrorDialog = false;
                    BasicDialog.Show(Lang.GetString("ErrorWhenPreviouslyRunDialogText"), Lang.GetString("DialogOKButton"), Lang.GetString("DialogCancelButton"), OnErrorReportDialogClosed, true);
    	        }
    	    }
        }

        // In Unity, Escape also reports the Android back key. With the feature flag on, it is
        // routed to RootUI; otherwise a quit confirmation panel opens.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (GameManager.HasInstance() && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AndroidBackButtonLogic)) {
                RootUI.AndroidBackButtonClicked();
            } else {
                ConfirmQuitGamePanel.CreateAndAddToRoot();
            }
        }

        if (!registeredForPush)
        {
            RegisterForPush();
        }
	}
	
	public void RegisterForPush()
	{
        // Retried every frame until the player is logged in with a non-empty clide; the flag is
        // set first, so the component is added only once.
        if(!registeredForPush && GameManager.instance.LoggedIntoGame() && !string.IsNullOrEmpty(GameManager.instance.clide))
        {
            Logger.InfoCh("comms", "Registering for push notifications.");
            registeredForPush = true;
            //This needs to be an instance of a gameobject (in the loaded scenes) 
            gameObject.AddComponent<RemoteNotificationsComponent>();
        }
	}

    public void ApplySettings(com.torvinex.panda.proto.ProfileSettingsTO settings)
    {
        // Energy saving sets the target to 30 fps; null settings keep 60.
        Application.targetFrameRate = (settings != null && settings.energySaving) ? 30 : 60;

    }

    /// <summary>
    /// Needs initialize to have run; removes the GameObject, then tears down GameManager and the
    /// coroutine helpers.
    /// </summary>
    public static void Destroy()
    {
        Logger.Log("Initilizer", "Destroyed");
        UnityEngine.Object.Destroy(_instance.gameObject);
        GameManager.instance.OnDestroy();
        CoroutineHelperManager.Destroy();
    }

    public void ReceivedLocalNotification(string notificationJson)
    {
        // The JSON argument is unused; opened notifications are flushed whatever it holds.
        Notifications.FlushOpenedNotifications();
    }
    
    //For CoroutineHelper
    void CoroutineHelper.StopAllCoroutines() {
        // The explicit interface members forward to MonoBehaviour, so coroutines run on this
        // object that survives scene loads.
        base.StopAllCoroutines();
    }
    
    //For CoroutineHelper
    Coroutine CoroutineHelper.StartCoroutine(IEnumerator routine) {
        return base.StartCoroutine(routine);
    }
}
