/*
 * Queues analytics events and forwards them to a list of AnalyticsLogger implementations, filled
 * here with one SwrveLogger added to the manager's own GameObject. Callers reach the manager
 * through the lazily created instance property and call StartSession, which starts a per-frame
 * coroutine; LogEvent itself only enqueues. Each frame the coroutine hands one queued event to
 * every logger, and roughly every ten seconds it asks every logger to send what it holds.
 * EndSession drains the rest of the queue, flushes, tells loggers the session ended and stops the
 * coroutine. Every logger call is wrapped in a try/catch, so one throwing logger does not stop the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

class AnalyticsLoggerManager : MonoBehaviour
{
    /// <summary>
    /// Pairs an event name with its parameter dictionary while the event waits in the queue; the
    /// dictionary is held by reference, not copied.
    /// </summary>
    private class EventData
    {
        public string eventName;
        public Dictionary<string, object> parameters;

        public EventData(string eventName, Dictionary<string, object> parameters) {
            this.eventName = eventName;
            this.parameters = parameters;
        }
    }

    private List<AnalyticsLogger> loggers = new List<AnalyticsLogger>();
    /// <summary>
    /// True between StartSession and EndSession; both check it, so repeated calls are ignored and
    /// only one coroutine runs.
    /// </summary>
    private bool isRunning;

    /// <summary>
    /// Seconds of summed frame time between SendEvents calls in the coroutine.
    /// </summary>
    private const int POSTING_INTERVAL_SECS = 10;
    private Queue<EventData> queue = new Queue<EventData>();

    
    // Singleton
    private static AnalyticsLoggerManager _instance = null;
    private static GameObject _instanceGO;
    /// <summary>
    /// Set in OnApplicationQuit; after that the getter no longer creates a manager, so it returns
    /// null once OnDestroy has cleared the old one.
    /// </summary>
    private static bool _appQuit = false;
    public static AnalyticsLoggerManager instance
    {
        get
        {
            if( _instance == null && !_appQuit )
            {
                Logger.DebugCh("Analytics", "Creating Analytics Logger Manager");
                _instanceGO = new GameObject("AnalyticsLoggerManager");
                _instance = _instanceGO.AddComponent<AnalyticsLoggerManager>();
                // Keeps the manager, its queue and its session alive across scene loads.
                DontDestroyOnLoad(_instanceGO);
            }
            return _instance;
        }
    }

    /// <summary>
    /// Only enqueues; loggers see the event when the coroutine or EndSession dequeues it, and
    /// anything enqueued before StartSession is dropped by its queue.Clear.
    /// </summary>
    public void LogEvent(string eventName, Dictionary<string, object> parameters) {
        queue.Enqueue(new EventData(eventName, parameters));
    }

    public virtual void StartSession() {
        if (!isRunning) {
            Logger.LogCh("Analytics", "Start Session", UniqueDevice.Id);

            foreach (AnalyticsLogger logger in loggers) {
                try {
                    logger.StartSession();
                }
                catch (Exception e) {
                    Logger.DebugCh("Analytics", "Exception in analytics loop", e);
                }

            }
            queue.Clear();
            // Started by name so EndSession can stop it with StopCoroutine using the same string.
            StartCoroutine("LogAndSendLoop_Coroutine");
            isRunning = true;
        }
    }

    // Send logged in event to all loggers.
    public virtual void OnLoggedIn()
    {
        foreach (AnalyticsLogger logger in loggers)
        {
            try
            {
                logger.OnLoggedIn();
            }
            catch (Exception e)
            {
                Logger.DebugCh("Analytics", "Exception in ending session", e);
            }
        }
    }
    
    public virtual void FlushSession() {
        SendEvents();
    }

    public virtual void EndSession() {
        if (isRunning) {
            // With an empty queue no flush happens here, but each logger's EndSession still runs.
            if (queue.Count > 0) {
                //Send any events still unsent and record the end of session
                while (queue.Count > 0) {
                    ProcessNextQueuedEvent();
                }
                SendEvents();
            }
            foreach (AnalyticsLogger logger in loggers) {
                try {
                    logger.EndSession();
                } catch (Exception e) {
                    Logger.DebugCh("Analytics", "Exception in ending session", e);
                }

            }
            StopCoroutine("LogAndSendLoop_Coroutine");
            isRunning = false;
        }
    }

    void Awake()
    {
        // A second manager, such as one placed in a scene, logs an error and skips InitLoggers, so
        // it has no loggers.
        if( _instance != null && _instance != this )
        {
            Logger.Error(ErrorCode.ASSET_ERROR, "Seems like we have multiple AnalyticsLoggerManager game objects. Please delete from scene.");
            return;
        }

        InitLoggers();
    }

    void OnDestroy()
    {
        if( _instance == this )
        {
            // Ends the session first so queued events reach the loggers before the singleton
            // references are cleared.
            EndSession();
            _instance = null;
            _instanceGO = null;
        }
    }

    void OnApplicationQuit()
    {
        _appQuit = true;
    }

    private IEnumerator LogAndSendLoop_Coroutine() {
        float timer = 0;
        while (true) {
            // At most one event per frame, so 30 queued events take 30 frames to reach the
            // loggers.
            ProcessNextQueuedEvent();
            timer += Time.deltaTime;
            if (timer > POSTING_INTERVAL_SECS) {
                // Subtracting instead of resetting keeps the overshoot: with 0.3 s frames the
                // timer reaches 10.2, sends, and restarts from 0.2.
                timer -= POSTING_INTERVAL_SECS;
                SendEvents();
            }
            yield return null;
        }
    }

    private void ProcessNextQueuedEvent() {
        if (queue.Count > 0) {
            EventData eventData = queue.Dequeue();
            if (eventData != null) {
                LogEvent(eventData);
            }
        }
    }

    void LogEvent(EventData sendEvent)
    {
        foreach (AnalyticsLogger logger in loggers) {
            try {
                logger.LogEvent(sendEvent.eventName, sendEvent.parameters);
            } catch (Exception ex) {
                Logger.DebugCh("Analytics", "Exception in analytics log event", ex);
            }

        }
    }

    private void SendEvents() {
        foreach (AnalyticsLogger logger in loggers) {
            try {
                logger.SendEvents();
            } catch (Exception e) {
                Logger.DebugCh("Analytics", "Exception in analytics send events", e);
            }
        }
    }
    private void AddLogger(AnalyticsLogger newLogger) {
        Logger.DebugCh("Analytics", "Adding new Logger of type '" + newLogger.GetType() + "'");
        loggers.Add(newLogger);
    }

    private void InitLoggers() {
        // Adds the logger as a component on the singleton's GameObject.
        AddLogger(_instanceGO.AddComponent<SwrveLogger>());
    }

    public void NativeMessageToLoggerCallback(string message)
    {
        Logger.DebugCh("Analytics", message);
    }

    public void RegisterReferrer (string message)
    {
        try
        {
            // Parses a query string such as a=1&b=2 into {a:"1", b:"2"}, with values kept as
            // strings. A pair without '=', a repeated key or a null message throws; the catch logs
            // a warning and no event is logged.
            string[] parameters = message.Split('&');
            Dictionary<string, object> eventParams = new Dictionary<string, object>();
            foreach (string s in parameters)
            {
                string[] keyAndValue = s.Split('=');
                eventParams.Add(keyAndValue[0], keyAndValue[1]);
            }
            LogEvent("UserPropChange.Referrer", eventParams);
        }
        catch (Exception ex)
        {
            Logger.WarnCh("Analytics", "Failed to register referrer", ex);
        }
    }
}
