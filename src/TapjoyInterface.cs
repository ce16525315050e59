using System;

using TapjoyUnity;

/// <summary>
/// Scene component that connects to Tapjoy, tracks connection and video results, and owns the
/// direct ad content.
/// </summary>
public class TapjoyInterface : UnityEngine.MonoBehaviour
{
    public TapJoyDirectAdContent directAdContent;

    private enum ConnectionStatus
        {
            NotConnected = 0,
            Pending = 1,
            Connected = 2,
            Failed = 3
        };

    private const string TAPJOY_INTERFACE_GAME_OBJECT = "TapjoyInterface";
    
    private const string TAPJOY_OPTION_COLLECT_MAC_ADDRESS = "TJC_OPTION_COLLECT_MAC_ADDRESS";

    private const string ENABLE_LOGGING_ANDROID = "enable_logging";

	/// <summary>
	/// Specifies the current connection status to Tapjoy
	/// </summary>
	private static ConnectionStatus connectionStatus = 0;

    public bool VideoAdCompleted {
        get { return videoAdCompleted; }
    }

    /// <summary>
    /// The offer wall is only opened once the connect callback has reported success; pending or
    /// failed connections return false.
    /// </summary>
    public bool ShowOffers()
    {
        Logger.InfoCh("Tapjoy", "ShowOffers, IsConnected: " + IsConnected);
        bool offersShown = false;
        if (IsConnected)
        {
            Tapjoy.ShowOffers();
            offersShown = true;
        }
        return offersShown;
    }

	/// <summary>
	/// Called right after the Tapjoy connect call is issued
	/// to setup communication to Tapjoy via callbacks
	/// </summary>
	private void Start()
	{
        Logger.InfoCh("Tapjoy", "C#: Starting and connecting to Tapjoy");

		// Attach, see documentation: http://developer.android.com/reference/android/os/Looper.html
		if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			// Attaches this thread to the Java VM before any Android plugin call is made from it.
			UnityEngine.AndroidJNI.AttachCurrentThread();
		}

		// Kept across scene loads so callbacks still have a live receiver.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);

        Logger.InfoCh("Tapjoy", "Setting tapjoy callback handler to '" + gameObject.name + "'.");
		// Listeners are attached before connecting so the connect result callback is not missed.
		AddListeners();

		TryConnect();
	}

	/// <summary>
	/// Adds and handles all Tapjoy callbacks
	/// </summary>
	private void AddListeners() 
	{
        Logger.InfoCh("Tapjoy", "C#: Awaking and adding Tapjoy Events");
		Tapjoy.OnConnectSuccess += new Tapjoy.OnConnectSuccessHandler (HandleTapjoyConnectSuccess);
		Tapjoy.OnConnectFailure += new Tapjoy.OnConnectFailureHandler (HandleTapjoyConnectFailed);
		Tapjoy.OnVideoStart += new Tapjoy.OnVideoStartHandler(HandleVideoAdStarted);
		Tapjoy.OnVideoError += new Tapjoy.OnVideoErrorHandler(HandleVideoAdFailed);
		Tapjoy.OnVideoComplete += new Tapjoy.OnVideoCompleteHandler(HandleVideoAdCompleted);
        Tapjoy.OnViewDidOpen += new Tapjoy.OnViewDidOpenHandler(HandleViewOpened);
		Tapjoy.OnViewDidClose += new Tapjoy.OnViewDidCloseHandler(HandleViewClosed);

        directAdContent = new TapJoyDirectAdContent(this);
		directAdContent.Init();
	}

	/// <summary>
	/// Console-style method for Connecting to Tapjoy.
	/// </summary>
	public void TryConnect() 
	{
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
        watch.Start();


        Logger.InfoCh("Tapjoy", "Trying to connect to Tapjoy.");

		// Skips a second connect when the SDK already reports a connection, so Reconnect is
		// harmless after success.
		if (!Tapjoy.IsConnected) 
		{
            string appId = GameManager.instance.envConfig.tapjoyAppId;

            Tapjoy.Connect(appId);
        }
	}

    public bool IsConnected
    {
        get { return connectionStatus == ConnectionStatus.Connected; }
    }

    /// <summary>
    /// Event unsubscription mirrors AddListeners; directAdContent is created there, so it must have
    /// run before this.
    /// </summary>
    private void OnDisable()
    {
        Logger.InfoCh("Tapjoy", "C#: Disabling and removing Tapjoy Events");
        Tapjoy.OnConnectSuccess -= new Tapjoy.OnConnectSuccessHandler(HandleTapjoyConnectSuccess);
        Tapjoy.OnConnectFailure -= new Tapjoy.OnConnectFailureHandler(HandleTapjoyConnectFailed);
        Tapjoy.OnVideoStart -= new Tapjoy.OnVideoStartHandler(HandleVideoAdStarted);
        Tapjoy.OnVideoError -= new Tapjoy.OnVideoErrorHandler(HandleVideoAdFailed);
        Tapjoy.OnVideoComplete -= new Tapjoy.OnVideoCompleteHandler(HandleVideoAdCompleted);
        Tapjoy.OnViewDidOpen -= new Tapjoy.OnViewDidOpenHandler(HandleViewOpened);
        Tapjoy.OnViewDidClose -= new Tapjoy.OnViewDidCloseHandler(HandleViewClosed);
        directAdContent.Destroy();
    }

	public void HandleTapjoyConnectSuccess() {
        Logger.InfoCh("Tapjoy", "C#: HandleTapjoyConnectSuccess");
        connectionStatus = ConnectionStatus.Connected;
        // User ID and preloading wait for a profile; without one the connection is kept but no ad
        // is preloaded.
        if (GameManager.instance.profile != null)
        {
            Tapjoy.SetUserID(GameManager.instance.profile.clide);
            if (TapJoyDirectAdContent.IsDirectAdsEnabled() && directAdContent != null)
            {
                directAdContent.PreloadAdvert();
            }
        }
    }

	public void HandleTapjoyConnectFailed() {
        Logger.InfoCh("Tapjoy", "C#: HandleTapjoyConnectFailed");
        connectionStatus = ConnectionStatus.Failed;
    }

		
	/// <summary>
	/// Handler to be cailed when FullScreenAd has been successfully fetched from Tapjoy server
	/// </summary>
	public void HandleGetFullScreenAdSucceeded() 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleGetFullScreenAdSucceeded");

		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "GetFullScreenAd Success but we are not connected.");
		}	
	}
	
	/// <summary>
	/// Handler to be cailed when FullScreenAd could not be fetched from Tapjoy server
	/// </summary>
	public void HandleGetFullScreenAdFailed() 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleGetFullScreenAdFailed");

		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "GetFullScreenAd Failed but we are not connected.");
		}	
	}

	/// <summary>
	/// Handler to be called when DisplayAds has been successfully fetched from Tapjoy server
	/// </summary>
	public void HandleGetDisplayAdSucceeded() 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleGetDisplayAdSucceeded");
		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "GetDisplayAd Success but we are not connected.");
		}
	}
	
	/// <summary>
	/// Handler to be called when DisplayAds could not be fetched from Tapjoy server
	/// </summary>
	public void HandleGetDisplayAdFailed() 
	{

		Logger.InfoCh("Tapjoy", "C#: HandleGetDisplayAdFailed");
		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "GetDisplayAd Failed but we are not connected.");
		}
	}
	
	
	/// <summary>
	/// Needs to be pinged before each call to video ad.
	/// </summary>
	public void ResetVideoAdDetails() 
	{
        videoAdCompleted = false;
	}
	
	/// <summary>
	/// Handler to be called when video ad has successfully started
	/// </summary>
	public void HandleVideoAdStarted() 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleVideoAdStarted");
		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "HandleVideoAd Started but we are not connected.");
		}
	}
	


	/// <summary>
	/// Handler to be called when video ad has failed to start
	/// </summary>
	public void HandleVideoAdFailed(string errror)
	{
		Logger.InfoCh("Tapjoy", "C#: HandleVideoAdFailed");
		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "HandleVideoAd Failed but we are not connected.");
		}
	}
	
	/// <summary>
	/// Handler to be called when video ad has successfully completed.
	/// </summary>
    private bool videoAdCompleted = false;
	public void HandleVideoAdCompleted() 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleVideoAdCompleted");
		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "HandleVideoAd Completed but we are not connected.");
		}
		// Read by direct ad content after dismissal to decide whether the video counts as watched.
		videoAdCompleted = true;
    }
	


	private bool openingFullScreenAd = false;

	/// <summary>
	/// Handler to be called when Virtual Good (fullscreen ad) view has been opened
	/// </summary>
	public void HandleViewOpened(int viewType) 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleViewOpened of view type " + viewType);

		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "View Opened but we are not connected.");
		}
		openingFullScreenAd = true;
	}
	
	/// <summary>
	/// Handler to be called when Virtual Good (fullscreen ad) view has been closed.
	/// </summary>
	public void HandleViewClosed(int viewType) 
	{
		Logger.InfoCh("Tapjoy", "C#: HandleViewClosed of view type "+ viewType);

		if(connectionStatus != ConnectionStatus.Connected)
		{
			Logger.WarnCh("Tapjoy", ErrorCode.TAPJOY_GENERAL_ERROR, "View Closed but we are not connected.");
		}
		openingFullScreenAd = false;
		// Closing any Tapjoy view asks for the currency balance so offer-wall rewards are picked
		// up.
		Tapjoy.GetCurrencyBalance();
	}
}
