using UnityEngine;

public class FyberGameService : IGameService
{
    const bool SHOW_NOTIFICATIONS = false;
    const string CLOSE_FINISHED = "CLOSE_FINISHED";
    const string CLOSE_ABORTED = "CLOSE_ABORTED";
    const string ERROR = "ERROR";
    const string CURRENCY = "Diamonds";
    const string CONTENT_ID = "Fyber";

    private SponsorPay.SponsorPayPlugin sponsorPayPlugin = null;
    public bool AdvertsAvailable { get; private set; }
    public event System.Action VideoAvailableStateChanged;
    public event System.Action VideoWatched;

    static System.Collections.Generic.Dictionary<string, int> air;
    public void Initialize()
    {
        CreateGameObject();
        sponsorPayPlugin = SponsorPayPluginMonoBehaviour.PluginInstance;
        AddEvents();

        EnvConfig envConfig = GameManager.instance.envConfig;

        string userId = GameManager.instance.profile.clide;

        // note: set notifications property from Native API
        // not needed if you call showBrandEngageRewardNotification method
        sponsorPayPlugin.ShowBrandEngageRewardNotification(SHOW_NOTIFICATIONS);
        sponsorPayPlugin.ShowVCSNotifications(SHOW_NOTIFICATIONS);
        
        // add more parameter as you need to
        ContentVersion(); 

        sponsorPayPlugin.Start(envConfig.fyberAppID, userId, envConfig.fyberSecurityToken);

        Logger.DebugCh(CONTENT_ID, "userId: " + userId);
        Logger.DebugCh(CONTENT_ID, "Initialize");
    }

    public void PostInitialize()
    {
        bool showLogs = false;
        #if PAWS_TEST
        showLogs = true;
        #endif

        sponsorPayPlugin.EnableLogging(showLogs); // View this in android ddms
        sponsorPayPlugin.RequestBrandEngageOffers(CURRENCY, true);

        Logger.DebugCh(CONTENT_ID, "PostInitialize");
    }

    public void PlayVideoAdvert()
    {
        if(AdvertsAvailable) 
        {
            Logger.DebugCh(CONTENT_ID, "Play video");
            sponsorPayPlugin.StartBrandEngage();
        } 
        else 
        {
            Logger.DebugCh(CONTENT_ID, "No Adverts available");
        } 
    }

    public void Destroy()
    {
        RemoveEvents();
    }

    private void ContentVersion()
    {
        string contentVersion = GameManager.instance.gameConfig.getVersion();
        
        var customParam = new System.Collections.Generic.Dictionary<string, string>
        {
            { "pub0", contentVersion },
            { "pub1", GameManager.instance.contentTime.ToString() }
        };
        sponsorPayPlugin.AddParameters(customParam);
        Logger.DebugCh(CONTENT_ID, "contentVersion : " +contentVersion);
    }

    private void CreateGameObject()
    {
        GameObject PluginGameObject = new GameObject();
        PluginGameObject.name = "FyberSponsorPayGameObject";
        PluginGameObject.AddComponent<SponsorPayPluginMonoBehaviour>();
        UnityEngine.Object.DontDestroyOnLoad(PluginGameObject);
        Logger.DebugCh(CONTENT_ID, "CreateGameObject");
    }

    private void AddEvents()
    {
        sponsorPayPlugin.OnNativeExceptionReceived += OnNativeExceptionReceivedFromSDK;
        sponsorPayPlugin.OnBrandEngageRequestResponseReceived += OnSPBrandEngageResponseReceived;
        sponsorPayPlugin.OnBrandEngageRequestErrorReceived += OnSPBrandEngageErrorReceived;
        sponsorPayPlugin.OnBrandEngageResultReceived += OnMBEResultReceived;

        Logger.DebugCh(CONTENT_ID, "AddEvents");
    }

    private void RemoveEvents()
    {
        sponsorPayPlugin.OnNativeExceptionReceived -= OnNativeExceptionReceivedFromSDK;
        sponsorPayPlugin.OnBrandEngageRequestResponseReceived -= OnSPBrandEngageResponseReceived;
        sponsorPayPlugin.OnBrandEngageRequestErrorReceived -= OnSPBrandEngageErrorReceived;
        sponsorPayPlugin.OnBrandEngageResultReceived -= OnMBEResultReceived;

        Logger.DebugCh(CONTENT_ID, "RemoveEvents");
    }
    
    private void OnNativeExceptionReceivedFromSDK(string message)
    {
        Logger.ErrorCh(CONTENT_ID, ErrorCode.FYBER_ERROR,"OnNativeExceptionReceivedFromSDK :" + message);
    }

    private void OnSPBrandEngageResponseReceived(bool offersAvailable)
    {
        AdvertsAvailable = offersAvailable;
        
        if (VideoAvailableStateChanged != null)
        {
            VideoAvailableStateChanged();
        }

        Logger.DebugCh(CONTENT_ID, "OnSPBrandEngageResponseReceived :" + offersAvailable);

    }

    private void OnSPBrandEngageErrorReceived(string message)
    {
        Logger.ErrorCh(CONTENT_ID, ErrorCode.FYBER_ERROR,"OnSPBrandEngageErrorReceived :" + message);
    }
        
    private void OnMBEResultReceived(string message)
    {
        Logger.DebugCh(CONTENT_ID,"OnMBEResultReceived :" + message);
        switch(message) 
        {
            case CLOSE_FINISHED:
                Logger.DebugCh(CONTENT_ID, CLOSE_FINISHED);
                Analytics.TrackEvent("Fyber.VideoWatched");
                if (VideoWatched != null)
                {
                    VideoWatched();
                }
                break;
            case CLOSE_ABORTED:
                Logger.DebugCh(CONTENT_ID, CLOSE_ABORTED);
                Analytics.TrackEvent("Fyber.VideoCancel");
                break;
            case ERROR:
                Logger.DebugCh(CONTENT_ID, ERROR);
                Analytics.TrackEvent("Fyber.VideoError");
                break;
        }
        //必ずプレイヤーが広告を見終わるたびにリクエストする必要があります
        sponsorPayPlugin.RequestBrandEngageOffers(CURRENCY, true);
    }
}
