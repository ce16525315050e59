/*
 * Sends log events as JSON over a TCP socket, one write at a time. Each log call is checked by
 * ShouldLog. HandleLog then drops repeats and ignored error codes, and DoReportLog builds the
 * event. ReportLog starts an async write, or queues the event if a write is already in flight.
 * When a write completes, OnLogSent sends the next queued event or closes the socket, and the next
 * send reopens it through EnsureInited. syncRoot guards the locked flag, the queue and the stream
 * between callers and the write callback.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using com.torvinex.logging;

public class LogstashLogger : Loggable
{
    // The sender gets locked once data is sent
    // It gets unlocked as soon as the async write completes
    private bool locked;
    /// <summary>
    /// Monitor locks are re-entrant, so OnLogSent can call ReportLog while it already holds this
    /// lock.
    /// </summary>
    private readonly object syncRoot = new object();
    public int port = 9999;
    public string ServerIPAddress = "logevents.example";
    private TcpClient sock;
    private byte[] sendData;
    private Stream stream;
    private List<LogstashLog> queuedLogs;
    /// <summary>
    /// Messages already reported; only Init clears this list.
    /// </summary>
    private List<string> reportedMessages;
    private List<string> logstashChannels;
    private List<int> _ignoredErrorCodes;

    public void ReportLog(LogstashLog log)
    {
        lock (syncRoot)
        try
        {
            if (!locked)
            {
                EnsureInited();

                // Set before the write starts, so any log that arrives before OnLogSent runs gets
                // queued.
                locked = true;

                string str = JsonWrapper.Serialize(log);

                // Any "___" in the serialized text becomes "@", so field names written with three
                // underscores come out with an "@" in the JSON.
                str = str.Replace("___", "@");

                UnityEngine.Debug.Log("Logging To Logstash:\n" + str);

                // ASCII encoding turns any non-ASCII character into '?'.
                sendData = Encoding.ASCII.GetBytes(str);

                stream.BeginWrite(sendData, 0, sendData.Length, OnLogSent, null);
            }
            else
            {
                QueueLog(log);
            }
        }
        catch(Exception)
        {
            // Clearing the flag lets the next call try a fresh send; the event that failed here is
            // not queued.
            locked = false;
            UnityEngine.Debug.LogWarning("failed to send Logstash event");
        }
    }

    void OnLogSent(System.IAsyncResult ar)
    {
        lock (syncRoot)
        try
        {
            locked = false;

            if (queuedLogs != null && queuedLogs.Count > 0)
            {
                // Sends the oldest queued event. ReportLog runs before RemoveAt; locked was just
                // cleared, so the event is written rather than queued again.
                ReportLog(queuedLogs[0]);
                queuedLogs.RemoveAt(0);
            }
            else
            {
                // With nothing queued the socket is closed, and EnsureInited opens a new one on
                // the next send.
                CloseConnection();
            }
        }
        catch(Exception)
        {
            UnityEngine.Debug.LogWarning("failed to unque next logstash event");
        }
    }

    void QueueLog(LogstashLog log)
    {
        try
        {
            if (queuedLogs == null)
            {
                queuedLogs = new List<LogstashLog>();
            }

            queuedLogs.Add(log);
        }
        catch(Exception)
        {
            UnityEngine.Debug.LogWarning("failed to queue logstash event");
        }
    }

    public void HandleLog(string channel, object[] objects, string severity, ErrorCodeDetails error = null)
    {
        string message = GetStringOf(objects);

        bool report = true;

        // Only messages under 1000 characters are remembered, so longer ones never count as
        // repeats: the same 1200-character message is sent every time.
        if (message.Length < 1000)
        {
            if (reportedMessages == null)
            {
                reportedMessages = new List<string>();
            }

            // The message is recorded before the ignore check, so a suppressed error still blocks
            // later repeats of the same text.
            if (!reportedMessages.Contains(message))
            {
                reportedMessages.Add(message);
            } else
            {
                report = false;
            }
        }

        try
        {
            // If the ignore check throws, report stays true and the event is sent.
            if (report && ShouldBeIgnored(error, message))
            {
                report = false;
            }
        }
        catch(Exception)
        {
            //Nevermind
        }

        if (report)
        {
            DoReportLog(channel, message, objects, severity, error); 
        }
    }

    protected virtual void DoReportLog(string channel, string message, object[] objects, string severity, ErrorCodeDetails error)
    {
        LogstashLog log = new LogstashLog(channel, message, severity, error);

        //Add additional values if any named field
        foreach (object _o in objects)
        {
            // Only NamedErrorParameter arguments become extra fields; GetStringOf has already put
            // every argument into the message text.
            NamedErrorParameter namedParameter = _o as NamedErrorParameter;
            if (namedParameter != null)
            {
                log.addField(namedParameter.name, namedParameter.value);
            }
        }

        ReportLog(log); 
    }

    private bool ShouldBeIgnored(ErrorCodeDetails error, string message)
    {
        // -1 stands for "no error details", so a plain log is ignored only if -1 is in the list.
        int errorCode = -1;
        if(error != null)
        {
            errorCode = error.code;
        }

        if (_ignoredErrorCodes == null)
        {
            // Parsed once from global settings; if parsing gives null, it runs again on the next
            // check.
            _ignoredErrorCodes = StringUtils.SplitToIntByComma(GameManager.instance.gameConfig.globalSettings.ignoredErrorCodes);
        }

        return _ignoredErrorCodes != null && _ignoredErrorCodes.Contains(errorCode);
    }

    private void EnsureInited()
    {
        try
        {
            if (sendData == null)
            {
                sendData = new byte[99999];
            }
            // The socket is rebuilt whenever it is missing, has no underlying Client, or reports
            // itself not connected, which is its state after CloseConnection.
            if (sock == null || sock.Client == null || sock.Connected == false)
            {
                UnityEngine.Debug.Log("Openning logstash connection to '"+ServerIPAddress+":"+port+"'.");
                sock = new TcpClient(ServerIPAddress, port);
                stream = sock.GetStream();
            }
        }
        catch(Exception e)
        {
            // Failures are only logged here; ReportLog's own catch handles the write that follows.
            UnityEngine.Debug.LogWarning("Failed to init logstash: "+ e.Message);
        }
    }

    public void Init()
    {
        reportedMessages = new List<string>();
    }

    public void StartSession()
    {

    }

    public void EndSession()
    {

    }

    public void CloseConnection()
    {
        try
        {
            if (sock != null)
            {
                sock.Close();
            }
        }
        catch(Exception)
        {

        }
    }

	#region STANDARD CALLS

    public void Log(params object[] objects)
    {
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
        // Errors pass ShouldLog with an empty channel and the error flag set, so they are reported
        // whenever the master switch is on.
        if (ShouldLog(string.Empty, true))
        {
            HandleLog("NoChannel", objects, "Error", errorCode);
        }
    }
	#endregion

	#region CHANNEL LOGS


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
		// Fatal events are reported with severity "Error", the same as ErrorCh.
		if (ShouldLog(channel, true))
        {
            HandleLog(channel, objects, "Error", errorCode);
        }
	}
	#endregion

    public static string GetStringOf(object[] objects)
    {
        string str = string.Empty;
        if (objects != null)
        {
            foreach (object o in objects)
            {
                // Each argument is followed by a space and null becomes "null": {"a", null, 3}
                // gives "a null 3 ".
                str = str + (o != null ? o.ToString() : "null") + " ";
            }
        }
        return str;
    }

    public bool ShouldLog(string channel = "", bool error = false)
    {
        // The checks run in this order. The log-everything switch wins. Then a master switch of 0
        // blocks everything. Then errors pass. Other logs pass only if their channel is listed, so
        // calls with no channel fail the last check.
        if (GameManager.instance.ShouldLogEverythingToLogstash())
        {
            return true;
        }
        else
        {
            //Check for master switch
            if(GameManager.instance.gameConfig.globalSettings.logstashEnabled == 0)
            {
                return false;
            }

            //If error logging is enabled, we can directly return true here
            if (error)
            {
                return true;
            }

            //check if the channel is registered.
            if(!string.IsNullOrEmpty(channel))
            {
                // The channel list is built once; if GameManager has no instance yet, it stays
                // null and is tried again on the next call.
                if(logstashChannels == null && GameManager.HasInstance())
                {
                    logstashChannels = new List<string>();
                    string list = GameManager.instance.gameConfig.globalSettings.logstashChannels;
                    string[] channels = StringUtils.SplitByComma(list);
                    if(channels != null && channels.Length > 0)
                    {
                        foreach(string registeredChannel in channels)
                        {
                            logstashChannels.Add(registeredChannel);
                        }
                    }
                }

                if (logstashChannels != null && logstashChannels.Contains(channel))
                {
                    return true;
                }
            }
        }

        return false;
    }
}
