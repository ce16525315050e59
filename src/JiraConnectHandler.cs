/*
 * Builds the text of a feedback report from the shared log buffer. It makes a heading prefix with
 * the environment and the first error code, a prefilled body, and an attachment holding the
 * errors, the most recent battle replay and the full log. Each builder holds the logger instance's
 * lock while it walks Logs, and FormatLog gives every log line the same shape.
 */
using UnityEngine;

using System;
using com.torvinex.panda.proto;

public class JiraConnectHandler {
	/// <summary>
	/// Set by the first InitJiraConnect call, so later calls return at once.
	/// </summary>
	public static bool inited = false;
	
	public static void InitJiraConnect() {
		if(inited) return;
		inited = true;
	}
	
	public static void ShowFeedbackScreenBlank() {
		InitJiraConnect();
	}
	
	public static void ShowFeedbackScreen() {
		InitJiraConnect();
	}
	
	public static string CreateJiraAttachment() {
		string str = "Log at " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString () +"\n\n";
		lock(JBLogger.instance)
		{
			JBConsoleLogger.PrintProfileInfo();
			if(GameManager.instance.profile != null)
			{
				str += "\n\n\n Clide: " + GameManager.instance.profile.clide + "\n";
				str += "\n Username: " + GameManager.instance.profile.username + "\n\n\n";
			}

			bool errors = false;
			// An error sets this to 1, and each following non-error log is added while it is 1 or
			// 2, so at most two logs after each error go in: error, info, info, info gives the
			// error and the first two infos.
			int lastErrorMessage = 0;
			foreach (ConsoleLog log in JBLogger.instance.Logs) {
				if(log.level == ConsoleLevel.Error || log.level == ConsoleLevel.Fatal) {
					if(!errors) {
						errors = true;
						str += "Errors: \n";
					}

					lastErrorMessage = 1;
					ErrorCodeDetails details = ErrorCodeDetails.CreateDetails(log.errorCode);
					str += details.ToString() + "\n";
					str += FormatLog(log);
				}
				else if(lastErrorMessage >= 1 && lastErrorMessage <= 2)
				{
					str += FormatLog(log);
					lastErrorMessage++;
				}
			}
            BattleOutcome battleOutcome = BattleManager.mostRecentOutcome;
			if(battleOutcome != null)
			{
				str += "\n\n Most Recent Battle:\n\n";
                str += ReplayLogger.GetReplayString(battleOutcome);
				str += "\n\n";
			}
			
			str += "\n\n Full Log: \n\n";
			foreach (ConsoleLog log in JBLogger.instance.Logs)
				str += FormatLog(log);
		}
		
		return str;
	}

	public static string CreateJiraPrefix()
	{
        //Prepend the long error codes with enum
		string prefix = string.Empty;
		// If reading the host throws, the environment tag is left out and the prefix still gets
		// the error code.
		try
		{
			string environment = LoggingEnvironmentHelper.GetEnvironmentFromHost(GameManager.instance.envConfig.socket.host);
			prefix = prefix + "<" + environment + "> ";
		}
		catch(Exception)
		{}
		
		lock(JBLogger.instance)
		{
			foreach (ConsoleLog log in JBLogger.instance.Logs) {
				// Only the first error or fatal log with a non-zero code is used, giving a prefix
				// like "<env> {code} ".
				if((log.level == ConsoleLevel.Error || log.level == ConsoleLevel.Fatal) && log.errorCode != 0)
				{
					prefix += "{" + log.errorCode + "} ";
					break;
				}
			}
		}
		return prefix;
	}

	public static string CreateJiraPrepop()
	{
		string text = "Please write your feedback here";
		// Other users get the short placeholder, and debug users get every error and fatal log.
		if(GameManager.instance.IsDebugUser())
		{
			text = "Insert Info Here\n\n\n";
			lock(JBLogger.instance)
			{
				foreach (ConsoleLog log in JBLogger.instance.Logs) {
					if(log.level == ConsoleLevel.Error || log.level == ConsoleLevel.Fatal) {
						text += "\n\n" + FormatLog(log) + "\n\n\n";
					}
				}
			}
		}
		return text;	
	}

	private static string FormatLog(ConsoleLog log) {
		// Produces lines like "[hh:mm:ss.fff] {channel} Level message", each ending in a newline.
		return "[" + log.Time.ToString("hh:mm:ss.fff") + "] " + "{" + log.channel + "} " + log.level + " " + log.message + "\n";
	}
}
