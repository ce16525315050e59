/*
 * Drives one Tapjoy video placement through preload, show and finish, and reports the outcome to
 * OnFinished as a VideoErrorState. Init subscribes to the static TJPlacement events and Destroy
 * removes them again. PreloadAdvert creates and requests the placement; the request and content
 * callbacks then record availability in _tapjoyContentAvailable and _contentState. RequestAdvert
 * either shows content or finishes at once. FinishedShowingAdvert is the only place that calls
 * OnFinished, and it acts only while a request is pending. A dismissal finishes the current ad and
 * then immediately preloads the next one.
 */
using System.Collections.Generic;

public class TapJoyDirectAdContent
{
    /// <summary>
    /// Set by the placement callbacks; TryShowAdvert decides from it whether showing counts as
    /// possible.
    /// </summary>
    public enum PreloadState
    {
        NOT_STARTED,
        EVENT_FAILED,
        CONTENT_AVAILABLE,
        CONTENT_NOT_AVAILABLE,
        CONTENT_NOT_LOADED,
        CONTENT_PARTIALLY_LOADED,
        CONTENT_LOADED
    }
    
    /// <summary>
    /// Passed to OnFinished as the result of a request.
    /// </summary>
    public enum VideoErrorState
    {
        NO_ERROR,
        UNITY_EDITOR,
        FAILED_TO_SEND_EVENT,
        NO_VIDEOS_AVAILABLE,
        CONTENT_FAILED_TO_DOWNLOAD,
        CONTENT_FAILED_TO_APPEAR
    }

    /// <summary>
    /// Placement name that PreloadAdvert uses to create the placement.
    /// </summary>
    public const string PLACEMENT = "watch_video_1";
    
    /// <summary>
    /// Sent as ItemID with every analytics event from this class.
    /// </summary>
    private const string CONTENT_ID = "TapJoy";

    /// <summary>
    /// Gates RequestAdvert between showing and finishing at once; it is reset on each preload.
    /// </summary>
    private bool _tapjoyContentAvailable = false;
    /// <summary>
    /// Set by the show callback and cleared on each request; decides whether the finished ad counts
    /// as having appeared.
    /// </summary>
    private bool _contentAppeared = false;
    private VideoErrorState _errorState = VideoErrorState.NO_ERROR;
    private PreloadState _contentState = PreloadState.NOT_STARTED;
    public FinishedDisplayingAdvert OnFinished;
    /// <summary>
    /// Guards FinishedShowingAdvert, so OnFinished fires once per request and callbacks arriving
    /// while no request is pending notify no one.
    /// </summary>
    private bool _adRequested = false;
    /// <summary>
    /// May be null; completion then always reads as false.
    /// </summary>
    private TapjoyInterface _tapjoyInterface;
    
    /// <summary>
    /// The placement from the latest preload, which RequestAdvert shows.
    /// </summary>
    private TapjoyUnity.TJPlacement placement;

    public TapJoyDirectAdContent (TapjoyInterface tapjoyInterface)
    {
        _tapjoyInterface = tapjoyInterface;
    }

    public void Init ()
    {
        // These events are static, so every instance hears every placement; Destroy must run to
        // unsubscribe. Removing a newly built delegate works because delegate equality compares
        // target and method.
        TapjoyUnity.TJPlacement.OnRequestSuccess += new TapjoyUnity.TJPlacement.OnRequestSuccessHandler(OnPlacementRequestSuccess);
        TapjoyUnity.TJPlacement.OnRequestFailure += new TapjoyUnity.TJPlacement.OnRequestFailureHandler(OnPlacementRequestFailure);
        TapjoyUnity.TJPlacement.OnContentReady += new TapjoyUnity.TJPlacement.OnContentReadyHandler(OnPlacementContentReady);
        TapjoyUnity.TJPlacement.OnContentShow += new TapjoyUnity.TJPlacement.OnContentShowHandler(OnPlacementContentShow);
        TapjoyUnity.TJPlacement.OnContentDismiss += new TapjoyUnity.TJPlacement.OnContentDismissHandler(OnPlacementContentDismiss);
    }

    public void Destroy ()
    {
        TapjoyUnity.TJPlacement.OnRequestSuccess -= new TapjoyUnity.TJPlacement.OnRequestSuccessHandler(OnPlacementRequestSuccess);
        TapjoyUnity.TJPlacement.OnRequestFailure -= new TapjoyUnity.TJPlacement.OnRequestFailureHandler(OnPlacementRequestFailure);
        TapjoyUnity.TJPlacement.OnContentReady -= new TapjoyUnity.TJPlacement.OnContentReadyHandler(OnPlacementContentReady);
        TapjoyUnity.TJPlacement.OnContentShow -= new TapjoyUnity.TJPlacement.OnContentShowHandler(OnPlacementContentShow);
        TapjoyUnity.TJPlacement.OnContentDismiss -= new TapjoyUnity.TJPlacement.OnContentDismissHandler(OnPlacementContentDismiss);
    }

    public VideoErrorState GetErrorState ()
    {
        return _errorState;
    }

    public PreloadState GetContentState()
    {
        return _contentState;
    }

    /// <summary>
    /// Reads a single feature flag from the game config.
    /// </summary>
    public static bool IsDirectAdsEnabled()
    {
        bool tapjoyVideoEnabled = false;

        tapjoyVideoEnabled = GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TapJoyVideoAdvertsAndroid);

        return tapjoyVideoEnabled;
    }

    public void PreloadAdvert ()
    {

        // Cleared first so an error from the last ad does not leak into the next OnFinished.
        _errorState = VideoErrorState.NO_ERROR;
        _tapjoyContentAvailable = false;

        if (_tapjoyInterface != null)
        {
            // Clears the completion flag so a previous video's completion is not counted for this
            // one.
            _tapjoyInterface.ResetVideoAdDetails();
        }

        Logger.InfoCh("Tapjoy", "Sending direct ad event");
        // Each preload replaces the previous placement.
        placement = TapjoyUnity.TJPlacement.CreatePlacement(PLACEMENT);
        placement.RequestContent();
    }

    public void RequestAdvert ()
    {
        // Cleared so that an appearance of an earlier ad does not count for this request.
        _contentAppeared = false;
        _adRequested = true;
        Logger.InfoCh("Tapjoy", "RequestAdvert");

        // Calling this before a preload reports content leads straight to NO_VIDEOS_AVAILABLE and
        // an immediate finish.
        if (_tapjoyContentAvailable)
        {            
            placement.ShowContent();
        }
        else
        {
            _errorState = VideoErrorState.NO_VIDEOS_AVAILABLE;
            FinishedShowingAdvert();
        }
    }

    public void OnPlacementRequestSuccess (TapjoyUnity.TJPlacement placement)
    {
        string contentAvailable = placement.IsContentAvailable() ? "Content available" : "Content not available";

        Logger.InfoCh("Tapjoy", "Send event succeeded: " + contentAvailable);

        _tapjoyContentAvailable = placement.IsContentAvailable();
        _contentState = _tapjoyContentAvailable ? PreloadState.CONTENT_AVAILABLE : PreloadState.CONTENT_NOT_AVAILABLE;

        // Reports failure at once; it reaches OnFinished only if a request is already pending.
        if (!_tapjoyContentAvailable)
        {
            _errorState = VideoErrorState.NO_VIDEOS_AVAILABLE;
            FinishedShowingAdvert();
        }
    }

    public void OnPlacementContentReady(TapjoyUnity.TJPlacement tjPlacement)
    {
        if (tjPlacement.IsContentReady())
        {
            _contentState = PreloadState.CONTENT_LOADED;
            Logger.InfoCh("Tapjoy", "Content loaded, ready");
        }
        else
        {
            _contentState = PreloadState.CONTENT_NOT_LOADED;
            Logger.InfoCh("Tapjoy", "Content not loaded");
        }

        // Content that reports not ready sets CONTENT_NOT_LOADED, TryShowAdvert returns false, and
        // a pending request finishes.
        if (_adRequested && !TryShowAdvert())
        {
            FinishedShowingAdvert();
        }
    }

    public void OnPlacementContentDismiss(TapjoyUnity.TJPlacement tjPlacement)
    {
        Logger.InfoCh("Tapjoy", "Content did disappear");
        FinishedShowingAdvert();
        // Preloads the next ad so a later request has content waiting.
        PreloadAdvert();
    }

    public void OnPlacementRequestFailure(TapjoyUnity.TJPlacement tjPlacement, string error)
    {
        _errorState = VideoErrorState.FAILED_TO_SEND_EVENT;
        _contentState = PreloadState.EVENT_FAILED;

        Logger.InfoCh("Tapjoy", "Send event failed");
        FinishedShowingAdvert();
    }

    public void OnPlacementContentShow(TapjoyUnity.TJPlacement tjPlacement)
    {
        Logger.InfoCh("Tapjoy", "Content appeared");
        _contentAppeared = true;
    }

    public void OnPurchaseRequest(TapjoyUnity.TJActionRequest actionReqeust, string productId)
    {
        Logger.InfoCh("Tapjoy", "Content did request action");
    }

    /// <summary>
    /// Returns true for the loaded, partially loaded and available states and false for all others;
    /// only the loaded states send VideoAd.Started. It does not call ShowContent itself.
    /// </summary>
    private bool TryShowAdvert ()
    {
        bool showAdvert = false;
        switch (_contentState)
        {
            case PreloadState.CONTENT_PARTIALLY_LOADED:
            case PreloadState.CONTENT_LOADED:
                Logger.InfoCh("Tapjoy", "Showing content");

                SendAnalyticsEvent("VideoAd.Started");
                showAdvert = true;
                break;
            case PreloadState.CONTENT_AVAILABLE:
                Logger.InfoCh("Tapjoy", "Tried showing advert, content was available, but not loaded");
                showAdvert = true;
                break;
            case PreloadState.CONTENT_NOT_AVAILABLE:
                Logger.InfoCh("Tapjoy", "Tried showing advert, but content was not available");
                break;
            case PreloadState.CONTENT_NOT_LOADED:
                Logger.InfoCh("Tapjoy", "Tried showing advert, but content was not loaded");
                break;
            case PreloadState.EVENT_FAILED:
                Logger.InfoCh("Tapjoy", "Tried showing advert, but the event failed");
                break;
            case PreloadState.NOT_STARTED:
                Logger.InfoCh("Tapjoy", "Tried showing advert, but event has not been triggered");
                break;
        }

        return showAdvert;
    }

    private void FinishedShowingAdvert ()
    {
        if (_adRequested)
        {
            _adRequested = false;
            bool appeared = _contentAppeared;
            bool watchedToCompletion = false;
            if (_tapjoyInterface != null)
            {
                // Completion counts only for content that appeared; a completion flag without an
                // appearance still gives false.
                watchedToCompletion = appeared && _tapjoyInterface.VideoAdCompleted;
            }

            string message = appeared ? "Content appeared" : "Content did not appear";
            if (appeared)
            {
                if (watchedToCompletion)
                {
                    message += " and was watched to completion";
                    SendAnalyticsEvent("VideoAd.Complete");
                }
                else
                {
                    message += " but was not watched to completion";
                    SendAnalyticsEvent("VideoAd.Incomplete");
                }
            }
            else if (_errorState == VideoErrorState.NO_ERROR)
            {
                _errorState = VideoErrorState.CONTENT_FAILED_TO_APPEAR;
            }

            Logger.InfoCh("Tapjoy", "Finished showing advert: " + message);

            // Copied to a local first, so a handler removed between the null test and the call
            // cannot cause a null invocation.
            FinishedDisplayingAdvert onFinished = OnFinished;
            if (onFinished != null)
            {
                onFinished(_errorState);
            }
        }
    }

    private void SendAnalyticsEvent (string eventId)
    {
        Dictionary<string, object> eventObj = new Dictionary<string, object>();
        eventObj["ItemID"] = CONTENT_ID;

        Analytics.TrackEvent(eventId, eventObj);
    }
}
