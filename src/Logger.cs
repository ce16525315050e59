/*
 * Static hub that sends every logging call to each Loggable in a shared list, in list order.
 * Overloads that take an error code or a reply status turn it into ErrorCodeDetails first and then
 * pass it on to the details overload, so every sink gets the same details. Init installs and
 * initializes the list. SwapToOldLogstash can exchange one sink while the program runs.
 */
using UnityEngine;
using com.torvinex.logging;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class Logger
{
	public static bool Enabled = true;
    public static List<Loggable> loggers = new List<Loggable>();

    public static void PrintProfileInfo()
    {

    }

	#region STANDARD CALLS

    public static void Init(List<Loggable> _loggers)
    {
        // The given list itself becomes the shared list, so any later change the caller makes to
        // it shows up here too.
        loggers = _loggers;
        foreach(Loggable logger in loggers)
        {
            logger.Init();
        }
    }

    public static void StartSession()
    {
        foreach(Loggable logger in loggers)
        {
            logger.StartSession();
        }
    }

    public static void EndSession()
    {
        foreach(Loggable logger in loggers)
        {
            logger.EndSession();
        }
    }

    public static void Log(params object[] objects)
    {
        // A sink must not add or remove sinks from inside one of these loops, because changing a
        // List while foreach walks it throws InvalidOperationException.
        foreach (Loggable logger in loggers)
        {
            logger.Log(objects);
        }
    }

    public static void Debug(params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.Debug(objects);
        }
    }

    public static void Warn(params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.Warn(objects);
        }
    }

    public static void Info(params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.Info(objects);
        }
    }

    public static void Error(ErrorCode error, params object[] objects)
    {
        Error(ErrorCodeDetails.CreateDetails(error), objects);
    }
    /// <summary>
    /// A reply status logs as the error code of the same number (ErrorCodeDetails.CreateDetails(int)).
    /// </summary>
    public static void Error(ReqRepStatus status, params object[] objects)
    {
        Error(ErrorCodeDetails.CreateDetails((int)status), objects);
    }
    public static void Error(ErrorCodeDetails error, params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.Error(error, objects);
        }
    }
	#endregion

	#region CHANNEL LOGS

    public static void LogCh(string channel, params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.LogCh(channel, objects);
        }
    }

    public static void DebugCh(string channel, params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.DebugCh(channel, objects);
        }
    }

    public static void InfoCh(string channel, params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.InfoCh(channel, objects);
        }
    }

    public static void WarnCh(string channel, params object[] objects)
    {
        foreach (Loggable logger in loggers)
        {
            logger.WarnCh(channel, objects);
        }
    }

    public static void FatalCh(string channel, params object[] objects)
    {
		// A fatal with no code is sent as UNKNOWN_ERROR.
		FatalCh(channel, ErrorCode.UNKNOWN_ERROR, objects);
    }

    public static void ErrorCh(string channel, ErrorCode errorCode, params object[] objects)
    {
		ErrorCh(channel, ErrorCodeDetails.CreateDetails(errorCode), objects);
	}
	
    public static void ErrorCh(string channel, ReqRepStatus status, params object[] objects)
    {
		ErrorCh(channel, ErrorCodeDetails.CreateDetails((int)status), objects);
	}
	
    public static void FatalCh(string channel, ErrorCode errorCode, params object[] objects)
    {
		FatalCh(channel, ErrorCodeDetails.CreateDetails(errorCode), objects);
	}
	
	public static void ErrorCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
	{
		foreach (Loggable logger in loggers)
		{
			logger.ErrorCh(channel, errorCode, objects);
		}
	}

	public static void FatalCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
	{
		foreach (Loggable logger in loggers)
		{
			logger.FatalCh(channel, errorCode, objects);
		}
	}
	#endregion

	public static void SwapToOldLogstash()
	{
		// If more than one LogstashLoggerNew is present, only the last one found is replaced.
		LogstashLoggerNew existingLoggerFound = null;
		foreach (Loggable logger in loggers) {
			if(logger is LogstashLoggerNew){
				existingLoggerFound = logger as LogstashLoggerNew;
			}
		}

		if(existingLoggerFound != null)
		{
			// The replacement goes to the end of the list, so it is called after the other sinks.
			// It gets Init and StartSession here because it was not in the list when those calls
			// went out.
			loggers.Remove(existingLoggerFound);

			LogstashLogger newLogstashLogger = new LogstashLogger();
			loggers.Add(newLogstashLogger);
			newLogstashLogger.Init();
			newLogstashLogger.StartSession();
		}
	}
}
