/*
 * Startup MonoBehaviour for the Login scene that runs MainSequence as a coroutine from Start. The
 * sequence first downloads the OBB expansion file when the environment config gives a path, writes
 * it to the expansion directory and asks Android to restart the app. It then loads startup asset
 * bundles unless an error from the last run is recorded. Finally it selects one of the following:
 * showing that error, forcing an upgrade, asking for an auth code, or logging in through the
 * enabled strategies. A PlayerPrefs counter tracks the loading sequence and is reset on login
 * success or failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using com.torvinex;
using com.torvinex.logging;
using com.torvinex.network.proto;
using UnityEngine;

public class LoginSequence : MonoBehaviour, CoroutineHelper
{
    public UnityEngine.Object[] SceneDependantAssets;

    /// <summary>
    /// Static, so the flag survives reloads of the Login scene within the same process; set when
    /// the splash is shown.
    /// </summary>
    private static bool SeenSplash = false;
    private GameObject splash;

    /// <summary>
    /// Filled on the first LoginAllInOne call and reused afterwards, so retries do not create new
    /// strategy instances.
    /// </summary>
    private List<LoginStrategy> strategies = new List<LoginStrategy>();

    /// <summary>
    /// Static and set only after the OBB bytes are written, so MainSequence skips LoadObb on later
    /// runs in this process.
    /// </summary>
    private static bool obbDone;

    /// <summary>
    /// PlayerPrefs key counting loading sequences started; MarkLoadingSequenceDone resets it to 0.
    /// </summary>
    private const string LOADING_SEQUENCE_IN_PROGRESS_PREF = "LoadingSequence";
    
    /// <summary>
    /// True when a main OBB path is found inside the expansion file directory.
    /// </summary>
    private bool CheckForObbOnStart()
    {
        var expPath = GooglePlayDownloader.GetExpansionFilePath();
        var mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
        return mainPath != null;
    }

    /// <summary>
    /// True only while the OBB is not yet done and the environment config has a non-empty obbPath;
    /// used to pick the loading panel mode.
    /// </summary>
    private bool WillRequirePreloadForOBB()
    {
        var willDownloadObb = !obbDone;

        if (willDownloadObb)
        {
            string mainPath = EnvConfig.CreateFromFile().obbPath;
            willDownloadObb = string.IsNullOrEmpty( mainPath ) == false;
        }

        return willDownloadObb;
    }

    /// <summary>
    /// Downloads the file at the configured obbPath, polling every 0.2 s to push WWW progress (0 to
    /// 1) to the loading panel.
    /// </summary>
    protected IEnumerator LoadObb()
    {
        string mainPath = EnvConfig.CreateFromFile().obbPath;
        if( string.IsNullOrEmpty( mainPath ) == false )
        {
            LoadingPanel.Show("Downloading Game Data", null, true);
            WWW www = null;
            try
            {
                www = new WWW(mainPath);
            }
            catch (Exception e)
            {
                GameManager.instance.RestartDueToError(e.Message, true, ErrorCodeDetails.CreateDetails(ErrorCode.OBB_ERROR));
            }

            while(www == null || !www.isDone)
            {
                yield return new WaitForSeconds(0.2f);
                if (www != null)
                {
                    LoadingPanel.SetProgress(www.progress);
                }
            }

            // A download error is only logged; the restart and Login reload below still run.
            if (www.error != null)
            {
                Debug.Log("www load obb error: " + www.error);
            }
            else
            {
                // The expansion directory is created first so that WriteAllBytes has a folder to
                // write into.
                System.IO.Directory.CreateDirectory(GooglePlayDownloader.GetExpansionFilePath());
                byte[] result = www.bytes;
                if (result != null)
                {
                    System.IO.File.WriteAllBytes(GooglePlayDownloader.GetPathForSavingOBB(), result);
                    obbDone = true;
                }
                else
                {
                    Debug.Log("load obb: Bytes were null");
                }
            }
        
            LoadingPanel.Show("Starting", null, true);
            yield return new WaitForSeconds(1f);

            // The Login scene is loaded one second after the restart request.
            RestartGameAfterOBBDownload();
        
            yield return new WaitForSeconds(1f);
            Application.LoadLevel("Login");
        }
        else
        {
            Debug.Log( "Skipped OBB loading because no OBB path was provided." );
        }
    }

    /// <summary>
    /// Starts the restarter activity through an Android Intent built from the current Unity
    /// activity, using JNI calls through AndroidJavaClass and AndroidJavaObject.
    /// </summary>
    public void RestartGameAfterOBBDownload()
    {
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent", currentActivity, new AndroidJavaClass("com.torvinex.unity3d.obb_downloader.ObbDownloaderGameRestarterActivity"));
            int flag = 0x00010000;
            intentObject.Call<AndroidJavaObject>("addFlags", flag);
            currentActivity.Call("startActivity",intentObject);
            // Java-side failures leave a pending JNI exception; it is described and cleared so
            // that later JNI calls are not affected.
            if (AndroidJNI.ExceptionOccurred() != System.IntPtr.Zero)
            {
                Debug.LogError("Exception occurred while attempting to start ObbDownloaderGameRestarterActivity - is the AndroidManifest.xml incorrect?");
                AndroidJNI.ExceptionDescribe();
                AndroidJNI.ExceptionClear();
            }
        }
    }

    /// <summary>
    /// Runs the asset bundle manager's startup load on the shared coroutine helper and waits for it
    /// to finish.
    /// </summary>
    private IEnumerator LoadStartupAssetBundles()
    {
        Logger.DebugCh("Login", "Starting asset bundle start up check.");
        yield return CoroutineHelperManager.GetCoroutineHelper().StartCoroutine( AssetBundleManager.Instance.LoadAssetBundlesForStartUpCoroutine() );
        Logger.DebugCh("Login", "Finished asset bundle start up check.");
        yield return null;
    }

    /// <summary>
    /// Increments the in-progress counter and saves it, e.g. a stored 0 becomes 1; a value of 1 or
    /// more read beforehand means an earlier sequence never reached MarkLoadingSequenceDone.
    /// </summary>
    private IEnumerator RecoverLoadingSequenceCrash()
    {
        Logger.InfoCh("Login", "Marking loading sequence started");
        int loadingSequenceCount = PlayerPrefs.GetInt( LOADING_SEQUENCE_IN_PROGRESS_PREF, 0 );
        PlayerPrefs.SetInt( LOADING_SEQUENCE_IN_PROGRESS_PREF, loadingSequenceCount + 1 );
        PlayerPrefs.Save();

        if( loadingSequenceCount >= 1 )
        {
        }

        Logger.InfoCh("Login", "Finished RecoverLoadingSequenceCrash");
        yield return null;
    }

    /// <summary>
    /// Called from both OnLoginSuccess and onFailure, so any finished login attempt clears the
    /// counter.
    /// </summary>
    private void MarkLoadingSequenceDone()
    {
        Logger.InfoCh("Login", "Marking loading sequence done");
        PlayerPrefs.SetInt(LOADING_SEQUENCE_IN_PROGRESS_PREF, 0);
        PlayerPrefs.Save();
    }

    void Awake()
    {
    }

    /// <summary>
    /// GameManager.dontInstantiate stays true until FinishMainSequence clears it.
    /// </summary>
    void Start()
    {
        GameManager.dontInstantiate = true;

        // Loggers are only initialised when none exist, so entering the scene again does not add a
        // second UnityLogger.
        if (Logger.loggers.Count == 0)
        {
            Logger.Init( new List< Loggable > { new UnityLogger() });
        }
		
        StartCoroutine(MainSequence());
    }

    /// <summary>
    /// Also rerun by OnTryAgainClicked. When LoadObb triggers the app restart, the steps after it
    /// may never run.
    /// </summary>
    private IEnumerator MainSequence()
    {
        if( obbDone == false )
        {
            Logger.DebugCh( "AssetBundle_HiResolution", "Starting OBB download start up check. If it works you may not see an end." );
            yield return StartCoroutine(LoadObb());
            Logger.DebugCh( "AssetBundle_HiResolution", "Finished OBB download start up check." );
        }

        // When an error from the last run is recorded, bundle loading is skipped and
        // FinishMainSequence shows that error instead.
        if (!PandaErrorHandling.CheckLastError())
        {
            yield return CoroutineHelperManager.GetCoroutineHelper().StartCoroutine( LoadStartupAssetBundles() );

        }

        FinishMainSequence ();
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    /// <summary>
    /// Shows the loading panel at zero progress, adds the splash animation prefab under it, plays
    /// the splash sound and destroys the splash after 0.5 s.
    /// </summary>
    public IEnumerator WaitStartSequenceSplash()
    {
        LoadingPanel panel = LoadingPanel.Show( string.Empty, string.Empty, WillRequirePreloadForOBB() );
        LoadingPanel.SetProgress( 0f );
        SeenSplash = true;

        UnityEngine.Object spl = Resources.Load("UI/SplashAnimation");
        splash = NGUITools.AddChild(panel.gameObject, spl as GameObject);
        SoundEngine.PlaySplashSound();
        yield return new WaitForSeconds(0.5f);
        if (splash) UnityEngine.Object.Destroy(splash);
    }

    /// <summary>
    /// Enables the UI, switches navigation to the LOGIN context, then takes the first match of:
    /// last error, forced upgrade, code required but missing, otherwise login. The init timer
    /// covers only this synchronous part, since login only starts here.
    /// </summary>
    private void FinishMainSequence()
    {
        Logger.InfoCh("Login", "FinishMainSequence");
        AnalyticsTimer.Start("init");
        RootUI.EnableUIInteraction();
        GameManager.dontInstantiate = false;
        GameManager.instance.mockedComms = false;
		GameManager.instance.AppInitializer.TransitionManager.TransitionOut();
        GameManager.instance.navigation.SetContext(StateContext.LOGIN);
        if (PandaErrorHandling.CheckAndShowLastError())
        {
			LoadingPanel.Hide();
        }
        else if (CheckVersionForceUpgrade())
        {
            LoadingPanel.Hide();
            LoginProcessBase.ShowForceUpgrade();
        }
        else if (GameManager.instance.envConfig.codeRequired && !HasCode())
        {
            LoadingPanel.Hide();
            RootUI.AddGameObjectToRoot("UI/AuthCodeLogin");
        }
        else
        {
            LoginAllInOne();
        }

        AnalyticsTimer.End("init");
    }

    /// <summary>
    /// A missing remote version info means no forced upgrade.
    /// </summary>
    private bool CheckVersionForceUpgrade()
    {
        VersionInfoTO remoteVersion = GameManager.instance.remoteVersionInfo;

        return remoteVersion != null && remoteVersion.forcedUpgrade;

    }

    /// <summary>
    /// Only enabled strategies are added, and OnAdded runs after the strategy is already in the
    /// list.
    /// </summary>
    private void tryAddStrategy<LoginStrategyType>() where LoginStrategyType : LoginStrategy, new() {
        LoginStrategyType strategy = new LoginStrategyType();
        if (strategy.isEnabled())
        {
            strategies.Add( strategy );
            strategy.OnAdded();
        }
    }
    
    /// <summary>
    /// On the first call, strategies are built in the order Cinta, Google Play, Game Center. The
    /// callbacks are wired before StartLogin so that an immediate result still reaches them.
    /// </summary>
    private void LoginAllInOne()
    {
        if (strategies.Count == 0) {
            tryAddStrategy<CintaLoginStrategy>();
            tryAddStrategy<GooglePlayLoginStrategy>();
            tryAddStrategy<GameCenterLoginStrategy>();
        }

        var AllInOne = new LoginProcessAllInOne(strategies, null);
		AllInOne.onLoginSuccess = OnLoginSuccess;
		AllInOne.onLoginFailure = onFailure;
		AllInOne.StartLogin();

    }

    /// <summary>
    /// Ignores strategies without interactive login. Returns false at once if any interactive
    /// strategy is logged in. Returns true only if at least one interactive strategy exists, and
    /// false for an empty list.
    /// </summary>
    private bool shouldShowTutorialPrompt()
    {
        bool interactiveLogin = false;
        foreach (var strategy in strategies)
        {
            if (strategy.hasInteractiveLogin())
            {
                if (strategy.isLoggedIn())
                {
                    //if any strategy is logged in, don't show the screen!
                    return false;
                }
                interactiveLogin = true;
            }
        }
        return interactiveLogin;
    }

    private void OnLoginSuccess()
    {
        // Stores both device IDs so that IsFreshDevice returns false from now on.
        SetAsNonFreshDevice();

        MarkLoadingSequenceDone();
    }

    private void onFailure(BaseResp response)
    {
        // The connection is closed before the failure dialog is shown.
        GameManager.instance.CloseConnection();
        PandaErrorHandling.ShowLoginFailure(response);

        MarkLoadingSequenceDone();
    }

    /// <summary>
    /// Sends an error feedback report only when OK was clicked; either way the main sequence is
    /// restarted.
    /// </summary>
    private void OnErrorReportDialogClosed(bool clickedOk)
    {
        if ( clickedOk )
        {
            FeedbackScreen.SendReport((int)FeedbackType.ERROR);
        }

        OnTryAgainClicked( true );
    }

    /// <summary>
    /// The clickedOk value is ignored; the whole MainSequence runs again.
    /// </summary>
    private void OnTryAgainClicked(bool clickedOk)
    {
        StartCoroutine(MainSequence());
    }

    /// <summary>
    /// True only when neither stored device ID matches the current one; a match on either ID makes
    /// the device non-fresh.
    /// </summary>
    public static bool IsFreshDevice()
    {
        bool ret = true;
        if (PlayerPrefs.GetString("pref.deviceid", "") == UniqueDevice.Id)
        {
            ret = false;
        }
        if (PlayerPrefs.GetString("pref.deviceidnew", "") == UniqueDevice.GetCinta())
        {
            ret = false;
        }
        return ret;
    }

    static void SetAsNonFreshDevice()
    {
        PlayerPrefs.SetString("pref.deviceid", UniqueDevice.Id);
        PlayerPrefs.SetString("pref.deviceidnew", UniqueDevice.GetCinta());
    }
        
    /// <summary>
    /// Mode 0 is normal; ShouldUseDevLogin checks for mode 1.
    /// </summary>
    public static void SetNormalLoginMode()
    {
        PlayerPrefs.SetInt("pref.loginMode", 0);
    }

    public static void SetDevLoginMode()
    {
    }

    public static bool ShouldUseDevLogin()
    {
        return PlayerPrefs.GetInt("pref.loginMode", 0) == 1;
    }

    /// <summary>
    /// Consulted by FinishMainSequence when the environment config requires a code.
    /// </summary>
    public static bool HasCode()
    {
        return PlayerPrefs.GetString( "pref.validationCode", "" ) != "";
    }

    /// <summary>
    /// Explicit CoroutineHelper members forward to the MonoBehaviour's own coroutine methods.
    /// </summary>
    void CoroutineHelper.StopAllCoroutines()
    {
        StopAllCoroutines();
    }

    Coroutine CoroutineHelper.StartCoroutine(IEnumerator routine)
    {
        return StartCoroutine( routine );
    }
}
