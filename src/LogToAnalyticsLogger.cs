using System;
using System.Collections.Generic;
using com.torvinex.logging;

/// <summary>
/// Sends only warnings and errors to analytics as "LogWarning" or "LogError" events; every other
/// log level is a no-op.
/// </summary>
public class LogToAnalyticsLogger : Loggable
{
    public LogToAnalyticsLogger()
    {
    }

	public void StartSession ()
	{

	}

	public void EndSession ()
	{

	}

    public void HandleLog(string channel, object[] objects, string severity, ErrorCode error = ErrorCode.NO_ERROR)
    {
		try
		{
			// Someone decided to disable Analytics for Flurry, which is one of our major logging destinations.
			//  To prevent someone from making us no longer send crash logs we will send them manually through
			//  any logging destination without checking if analytics is enabled at all

			string message = GetStringOf(objects);

			// Any severity other than "Warning" is reported as an error and carries the numeric
			// ErrorCode.
			if (severity == "Warning")
			{
				Dictionary<string, object> warnParams = new Dictionary<string, object>
				{
                    {"message", message},
                    {"channel", channel}
                };
				Analytics.TrackEvent("LogWarning", warnParams);
			}
			else
			{
				Dictionary<string, object> errorParams = new Dictionary<string, object>
				{
                    {"message", message},
                    {"channel", channel},
                    {"ErrorCode", (int)error}
                };
				Analytics.TrackEvent("LogError", errorParams);
			}
		}
		catch(Exception)
		{
			// Cant log here because it will result in infinite loop
		}
    }


    public void Init()
    {

    }

    public void Log(params object[] objects)
    {

    }

    public void Debug(params object[] objects)
    {

    }

    public void Warn(params object[] objects)
    {
        HandleLog("NoChannel", objects, "Warning");    
	}
       
    public void Info(params object[] objects)
    {

    }

    public void Error(ErrorCodeDetails errorCode, params object[] objects)
    {
        HandleLog("NoChannel",objects, "Error", (ErrorCode)errorCode.code);
    }

    public void LogCh(string channel, params object[] objects)
    {

    }
    public void DebugCh(string channel, params object[] objects)
    {

    }
    public void InfoCh(string channel, params object[] objects)
    {

    }
    public void WarnCh(string channel, params object[] objects)
    {
        HandleLog(channel,objects, "Warning");
    }
    public void ErrorCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
    {
        HandleLog(channel,objects, "Error", (ErrorCode)errorCode.code);
    }
    /// <summary>
    /// Fatal logs are reported as ordinary errors.
    /// </summary>
    public void FatalCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
    {
        HandleLog(channel,objects, "Error", (ErrorCode)errorCode.code);
    }

    /// <summary>
    /// Joins each object's ToString with a trailing space, so ("a", 1) gives "a 1 ". A null array
    /// gives an empty string, but a null element throws, and that is swallowed by HandleLog.
    /// </summary>
    public static string GetStringOf(object[] objects)
    {
        string result = string.Empty;

        if (objects != null)
        {
            foreach (object obj in objects)
            {
                result += obj.ToString() + " ";
            }
        }
        return result;
    }
}
