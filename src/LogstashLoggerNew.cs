/*
 * Sends log lines to a Logstash TCP endpoint as newline-terminated JSON. Logger calls first pass
 * the config gate in ShouldLog and the deduplication and ignored-code filter in HandleLog.
 * ReportLog then adds standard context, Enqueue serializes into queuedMessages, and TrySend hands
 * the oldest message to a new thread running DoSend. The locked flag, guarded by the
 * queuedMessages lock, allows one send at a time. OnLogSent clears it and calls TrySend again, and
 * when the queue is empty the connection closes, so a socket is opened again for each burst of
 * messages.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using System.IO;
using System.Globalization;
using System.Threading;
using com.torvinex.logging;

public class LogstashLoggerNew : Loggable
{
    /// <summary>
    /// The endpoint is read each time EnsureInited opens a connection, so a change takes effect on
    /// the next reconnect.
    /// </summary>
    public int                  ServerPort = 9999;
    public string               ServerHostname = "logs.example";

    private TcpClient sock;
    private Stream stream;

    /// <summary>
    /// Short messages already sent; kept for the object's lifetime and reset only by Init.
    /// </summary>
    private List<string> reportedMessages;
    /// <summary>
    /// Channel allowlist, parsed from config on the first channel check and cached afterwards, so
    /// later config changes are not seen.
    /// </summary>
    private List<string> logstashChannels;

    /// <summary>
    /// queuedMessages also serves as the lock object for locked; locked is true from the moment
    /// TrySend starts a send until that write completes or fails.
    /// </summary>
    private List<string> queuedMessages = new List<string>();
    private bool locked = false;

    /// <summary>
    /// Null until ShouldBeIgnored first parses it from config.
    /// </summary>
    private List<int> _ignoredErrorCodes;

    public LogstashLoggerNew()
    {
    }

    public void Init()
    {
        // HandleLog also creates this list lazily, so calling Init is optional; calling it again
        // forgets earlier duplicates.
        reportedMessages = new List<string>();
    }


    public void StartSession()
    {

    }

    public void EndSession()
    {

    }

    /// <summary>
    /// The caller's dictionary, or a new one when it is null, is changed in place with the standard
    /// fields before queuing.
    /// </summary>
    public void ReportLog(string message, Dictionary<string, string> fields, string fullLog = null)
    {
        if (fields == null)
        {
            fields = new Dictionary<string, string>();
        }

        // If a caller key matches a standard key such as host, Add throws. The outer catch there
        // stops the remaining standard fields, but the message is still queued.
        AddStandardFields(fields, fullLog);

        // Queuing happens before TrySend so that TrySend can pick up this message; if a send is
        // already running, OnLogSent will reach it later.
        Enqueue(message, fields);

        //Then try to send- and the previous call won't have finished lock if sends are occuring
        TrySend();
    }

    private void AddStandardFields(Dictionary<string, string> fields, string fullLog = null)
    {

        try
        {
            // Without a game manager instance, no standard fields are added, fullLog included.
            if (GameManager.HasInstance())
            {
                if (fullLog != null)
                {
                    fields.Add("fullLog", fullLog);
                }

                try
                {
                    fields.Add("host", GameManager.instance.envConfig.socket.host);
                    string LoggingEnvironment = LoggingEnvironmentHelper.GetEnvironmentFromHost(GameManager.instance.envConfig.socket.host);
                    fields.Add("environment", LoggingEnvironment);
                }
                catch (Exception)
                {
                    fields.Add("environment", "Unknown");
                }

                try
                {
                    VersionInfo clientVersion = LoadVersionConfigCommand.LoadLocalVersionInfo();
                    if (clientVersion != null)
                    {
                        fields.Add("clientVersion", clientVersion.version);
                    }
                }
                catch (Exception)
                {
                }

                var profile = GameManager.instance.profile;
                if (profile != null)
                {
                    fields.Add("clide", profile.clide);
                    fields.Add("username", profile.username);
                    fields.Add("castleLevel", "" + profile.GetCommandCenterLevel());
                    fields.Add("xpLevel", "" + profile.Level.Level);
                    fields.Add("honour", "" + profile.honour);
                    fields.Add("diamonds", "" + profile.GetResource(ResourceTypes.Premium));

                }

                // These stay "unknown" unless every device read below succeeds.
                string platform = "unknown";
                string location = "unknown";
                string language = "unknown";

                try
                {
                    //Device only fields
                    fields.Add("deviceType", "" + SystemInfo.deviceType);
                    fields.Add("deviceModel", SystemInfo.deviceModel);
                    fields.Add("deviceName", SystemInfo.deviceName);
                    fields.Add("deviceOS", SystemInfo.operatingSystem);

                    fields.Add("graphicsDeviceID", "" + SystemInfo.graphicsDeviceID);
                    fields.Add("graphicsDeviceName", SystemInfo.graphicsDeviceName);
                    fields.Add("graphicsDeviceVendor", SystemInfo.graphicsDeviceVendor);
                    fields.Add("graphicsDeviceVendorID", "" + SystemInfo.graphicsDeviceVendorID);

                    fields.Add("systemMemorySize", "" + SystemInfo.systemMemorySize);
                    fields.Add("graphicsMemorySize", "" + SystemInfo.graphicsMemorySize);

                    platform = "android";
                    language = "" + Application.systemLanguage;
                    location = "" + new DeviceHelper().GetCountryCode();

                }
                catch (Exception)
                {
                    // If a read throws after some keys are in place, adding them again throws and
                    // the outer catch ends field collection.
                    fields.Add("deviceType", "Unknown");
                    fields.Add("deviceModel", "Unknown");
                    fields.Add("deviceName", "Unknown");
                    fields.Add("deviceOS", "Unknown");
                }

                fields.Add("platform", platform);
                fields.Add("location", location);
                fields.Add("language", language);

                try
                {
                    fields.Add("systemTime", DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    fields.Add("utcTime", DateTime.UtcNow.ToString(CultureInfo.InvariantCulture));
                    fields.Add("serverTime", ServerTime.GetInstance().GetCurrentTime().ToString(CultureInfo.InvariantCulture));
                    fields.Add("netType", GameManager.instance.LastNetworkType.ToString());
                    fields.Add("ipAddress", GameManager.instance.LastIpAddress ?? String.Empty);

                }
                catch (Exception)
                {
                    // Rethrowing here sends control to the outer catch, so the stack trace and
                    // bundle fields are skipped.
                    throw;
                }

                try
                {
                    string stackTrace = StackTraceUtility.ExtractStackTrace();
                    fields.Add("Stacktrace", stackTrace);
                }
                catch (Exception)
                {
                }

                try
                {
                    string bundleId = AntiHackUtils.GetBundleId();
                    fields.Add("BundleId", bundleId);

                    bool bundleIdValid = AntiHackUtils.IsBundleIdValid();

                    fields.Add("BundleIdValid", "" + bundleIdValid);
                }
                catch (Exception)
                {
                }

            }
        }
        catch (Exception)
        {
        }
    }

    private void Enqueue(string messageStr, Dictionary<string, string> fields)
    {
        try
        {
            string messageText;
            Dictionary<string, object> messageDictionary = new Dictionary<string, object>();
            // The envelope has two keys, @message and @fields; the field map is nested as an
            // object.
            messageDictionary.Add("@message", messageStr);
            messageDictionary.Add("@fields", fields);
            messageText = JsonWrapper.Serialize(messageDictionary, null, true);
           
            UnityEngine.Debug.Log("Logging To Logstash:\n" + messageText);

            // The lock is needed because TrySend also reads the queue from the background thread
            // that completes a write.
            lock (queuedMessages)
            {
                queuedMessages.Add(messageText);
            }
        }
        catch (Exception e)
        {
            // A message that fails to serialize is only reported to the Unity console and is never
            // queued.
            UnityEngine.Debug.LogWarning("Failed to serialize log message: " + e);
        }
    }

    private void TrySend()
    {
        try
        {
            lock (queuedMessages)
            {
                // While a send is running, this call does nothing; OnLogSent will take the next
                // message.
                if (!locked)
                {
                    if (queuedMessages.Count > 0)
                    {
                        locked = true;

                        string message = queuedMessages[0];
                        queuedMessages.RemoveAt(0);
                        // A new thread per message keeps connecting and writing off the calling
                        // thread.
                        System.Threading.Thread thread = new System.Threading.Thread(new ParameterizedThreadStart(DoSend));
                        thread.Start(message);
                    }
                    else
                    {
                        // The socket closes only when no send is running and the queue is empty,
                        // which ends each burst.
                        CloseConnection();
                    }
                }
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning("Failed to send Logstash event: " + e);
        }
    }

    private void DoSend(object obj)
    {
        try
        {
            EnsureInited();

            // The trailing newline separates events on the stream.
            var logMessageAsBytes = Encoding.UTF8.GetBytes(obj + "\n");
            // If connecting failed, the stream is null and no callback runs, so locked is cleared
            // here and the next message tries again.
            if (stream != null)
            {
                // BeginWrite returns at once; locked stays true until OnLogSent runs on
                // completion.
                stream.BeginWrite(logMessageAsBytes, 0, logMessageAsBytes.Length, new System.AsyncCallback(OnLogSent), null);
            }
            else
            {
                lock (queuedMessages) { locked = false; }
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning("Failed to do send Logstash event: " + e);
            // Clearing locked on failure lets the next TrySend try again; the failed message is
            // not put back in the queue.
            lock (queuedMessages) { locked = false; }
        }
    }

    private void OnLogSent(IAsyncResult ar)
    {
        // Together with TrySend, this forms the loop that drains the queue, one message per
        // completed write.
        locked = false;

        TrySend();
    }

    private void EnsureInited()
    {
        try
        {
            // A new connection is made when there is no client, no socket under it, or the socket
            // reports not connected.
            if (sock == null || sock.Client == null || !sock.Connected)
            {
                UnityEngine.Debug.Log("Openning logstash connection to '" + ServerHostname + ":" + ServerPort + "'.");
                sock = new TcpClient(ServerHostname, ServerPort);
                stream = sock.GetStream();
            }
        }
        catch (Exception e)
        {
            // A failed connect is only logged, and stream keeps its earlier value.
            UnityEngine.Debug.LogWarning("Failed to init logstash: " + e);
        }
    }

    public void CloseConnection()
    {
        try
        {
            if (stream != null)
            {
                stream.Close();
                // Setting both fields to null makes the next EnsureInited connect again.
                stream = null;
            }
            if (sock != null)
            {
                sock.Close();
                sock = null;
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning("Failed to close socket for logstash: " + e);
        }
    }

    //See Logger for how to call these

    public void HandleLog(string channel, object[] objects, string severity, ErrorCodeDetails error = null)
    {
        // The text includes the trailing space that GetStringOf adds, so deduplication compares
        // exactly that text.
        string msg = GetStringOf(objects);

        // Example: logging "x" twice sends it once, while a 1200-character message is sent every
        // time. A short message counts as reported even if the error code check below then drops
        // it.
        bool okToSend = true;

        //short messages are only reported once to save bandwidth
        if (msg.Length < 1000)
        {
            if (reportedMessages == null)
            {
                reportedMessages = new List<string>();
            }

            if (!reportedMessages.Contains(msg))
            {
                reportedMessages.Add(msg);
            }
            else
            {
                okToSend = false;
            }
        }

        try
        {
            // If reading the ignore list throws, the exception is swallowed and okToSend keeps its
            // value.
            if (okToSend && ShouldBeIgnored(error))
            {
                okToSend = false;
            }
        }
        catch (Exception)
        {
        }

        if (okToSend)
        {
            // None of these keys is one that AddStandardFields adds, so its Add calls do not
            // collide with them.
            Dictionary<string, string> fields = new Dictionary<string, string>();
            if (error != null)
            {
                fields["errorCode"] = "" + error.code;
                fields["errorCodeName"] = error.GetErrorName();
            }

            if (channel != null)
            {
                fields["channel"] = channel;
            }
            if (severity != null)
            {
                fields["severity"] = severity;
            }

            // fullLog is always null here, so logs from this path never carry that field.
            ReportLog(msg, fields, null);
        }
    }

    private bool ShouldBeIgnored(ErrorCodeDetails error)
    {
        // A null error becomes code -1, so a -1 in the ignore list suppresses every log without an
        // error.
        int errorCode = -1;
        if (error != null)
        {
            errorCode = error.code;
        }

        if (_ignoredErrorCodes == null)
        {
            _ignoredErrorCodes = StringUtils.SplitToIntByComma(GameManager.instance.gameConfig.globalSettings.ignoredErrorCodes);
        }

        return _ignoredErrorCodes != null && _ignoredErrorCodes.Contains(errorCode);
    }

    public void Log(params object[] objects)
    {
        // With no channel given, ShouldLog passes only when everything is being logged, so these
        // non-error calls are normally not sent.
        if (ShouldLog())
        {
            HandleLog("NoChannel", objects, "Log");
        }
    }
    public void Debug(params object[] objects)
    {
        if (ShouldLog())
        {
            HandleLog("NoChannel", objects, "Debug");
        }
    }
    public void Warn(params object[] objects)
    {
        if (ShouldLog())
        {
            HandleLog("NoChannel", objects, "Warning");
        }
    }

    public void Info(params object[] objects)
    {
        if (ShouldLog())
        {
            HandleLog("NoChannel", objects, "Info");
        }
    }

    public void Error(ErrorCodeDetails errorCode, params object[] objects)
    {
        // An empty channel together with error true passes whenever logstash is enabled.
        if (ShouldLog(String.Empty, true))
        {
            HandleLog("NoChannel", objects, "Error", errorCode);
        }
    }

    public void LogCh(string channel, params object[] objects)
    {
        if (ShouldLog(channel))
        {
            HandleLog(channel, objects, "Log");
        }
    }

    public void DebugCh(string channel, params object[] objects)
    {
        if (ShouldLog(channel))
        {
            HandleLog(channel, objects, "Debug");
        }
    }

    public void InfoCh(string channel, params object[] objects)
    {
        if (ShouldLog(channel))
        {
            HandleLog(channel, objects, "Info");
        }
    }
    public void WarnCh(string channel, params object[] objects)
    {
        if (ShouldLog(channel))
        {
            HandleLog(channel, objects, "Warning");
        }
    }

    public void ErrorCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
    {
        if (ShouldLog(channel, true))
        {
            HandleLog(channel, objects, "Error", errorCode);
        }
    }

    public void FatalCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
    {
        // Fatal reports use severity "Error", the same as ErrorCh.
        if (ShouldLog(channel, true))
        {
            HandleLog(channel, objects, "Error", errorCode);
        }
    }

    /// <summary>
    /// Example: with logstashEnabled 1 and the channels "battle,replay", WarnCh("battle") passes,
    /// WarnCh("ui") fails and ErrorCh("ui") passes. With logstashEnabled 0, every call fails unless
    /// everything is being logged.
    /// </summary>
    public bool ShouldLog(string channel = "", bool error = false)
    {
        //Default to false for all reporting
        if (GameManager.instance.ShouldLogEverythingToLogstash())
        {
            return true;
        }

        bool val = false;
        if (GameManager.instance.gameConfig.globalSettings.logstashEnabled == 0)
        {
            val = false;
        }
        else
        {
            if (error)
            {
                //Always log errors if logstash is turned on at all
                val = true;
            }
            else if (!String.IsNullOrEmpty(channel))
            {
                // The list is built only once a game manager exists; until then it stays null, and
                // each call tries again.
                if (logstashChannels == null && GameManager.HasInstance())
                {
                    logstashChannels = new List<string>();
                    //For each channel
                    String channels = GameManager.instance.gameConfig.globalSettings.logstashChannels;
                    string[] splitChannels = StringUtils.SplitByComma(channels);

                    if (splitChannels != null && splitChannels.Length > 0)
                    {
                        foreach (string ch in splitChannels)
                        {
                            logstashChannels.Add(ch);
                        }
                    }
                }


                // Matching is exact and case-sensitive against the parsed entries.
                if (logstashChannels != null && logstashChannels.Contains(channel))
                {
                    val = true;
                }
            }
        }
        return val;
    }

    public static string GetStringOf(object[] objects)
    {
        string msg = String.Empty;
        // A null array yields an empty string.
        if (objects != null)
        {
            foreach (object obj in objects)
            {
                // Every object is followed by one space and null is written as "null": {"a", null,
                // 3} gives "a null 3 ".
                msg = msg + (obj != null ? obj.ToString() : "null") + " ";
            }
        }

        return msg;
    }
}
