/*
 * Records unhandled exceptions to a crash file under the persistent data path and exposes the
 * previous session's report. Awake subscribes ExceptionHandler to the app domain's
 * UnhandledException event, then loads any existing crash file into lastLog and deletes it, so a
 * report is offered for one session only. ExceptionHandler builds a text report from the
 * exception, its inner chain, Unity stack traces and reflected property values. It sends that
 * report to Logger, appends the session log text and writes the result with SaveLog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class UnhandledExceptionLogger : MonoBehaviour
{
    public string fileName = "crash.txt";
    string fullFilePath;
    public string lastLog;

    void Awake()
    {
        fullFilePath = Application.persistentDataPath + "/" + fileName;
        AppDomain currentDomain = AppDomain.CurrentDomain;
        currentDomain.UnhandledException += new UnhandledExceptionEventHandler(ExceptionHandler);

        // Reading has to happen before ClearLog. An empty file stays in place because HasLog is
        // false for it.
        lastLog = ReadLog();
        if (HasLog())
        {
            ClearLog();
        }
    }

    public bool HasLog()
    {
        return lastLog != null && lastLog.Length > 0;
    }

    public string GetLog()
    {
        return lastLog;
    }

    /// <summary>
    /// Runs the handler twice with isTerminating false: first with the exception as sender, so its
    /// properties are reflected again, then with this component. Both calls reach Logger, and
    /// because SaveLog overwrites, the file keeps the second report.
    /// </summary>
    public void TriggerException()
    {
        try
        {
            throw new Exception("Test Crash @ " + System.DateTime.Now);
        }
        catch (Exception e)
        {
            UnhandledExceptionEventArgs args = new UnhandledExceptionEventArgs(e, false);

            ExceptionHandler(e, args);
            ExceptionHandler(this, args);
        }
    }

    void ExceptionHandler(System.Object sender, UnhandledExceptionEventArgs args)
    {
        Exception e = (Exception)args.ExceptionObject;

        string report = "Uncaught Exception:\n" + e.Message + "\n" + e.StackTrace + "\n" + e.GetType().ToString() + "\n";

        for (System.Exception ie = e.InnerException; ie != null; ie = ie.InnerException)
        {
            report += "\n Inner exception:\n";
            report += ie.Message + "\n" + ie.StackTrace + "\n" + ie.GetType().ToString() + "\n";
        }

        report += "\n Unity Stack Trace: \n";
        report += UnityEngine.StackTraceUtility.ExtractStringFromException(e);
        report += "\n";
        report += UnityEngine.StackTraceUtility.ExtractStackTrace();

        report += "\n Error Details: \n";
        report += GetExceptionDetails(e);

        // Reflection errors on the sender are swallowed so the report is still logged and saved.
        if (sender != null)
        {
            report += "\n Sender: \n";
            report += sender.ToString();

            try
            {
                report += GetObjectDetails(sender);
            }
            catch (Exception)
            {
            }
        }

        // Logger receives the report without the session log text, which is only added to the
        // saved file.
        Logger.ErrorCh("UnhandledException", ErrorCode.UNHANDLED_EXCEPTION, report);

        report += "******START OF LOGS FROM CRASHED SESSION***** \n\n\n";
        report += "\n\n Full Log before Error: \n\n\n";
        report += JiraConnectHandler.CreateJiraAttachment();
        report += "\n\n\n";

        report += "******END OF LOGS FROM CRASHED SESSION***** \n\n\n";

        SaveLog(report);
    }

    /// <summary>
    /// Lists each public property as "Name = value" on its own line, with null values shown empty.
    /// GetValue is called with no index arguments.
    /// </summary>
    public static string GetObjectDetails(System.Object sender)
    {
        PropertyInfo[] properties = sender.GetType().GetProperties();

        List<string> filteredProperties = new List<string>();
        foreach (PropertyInfo property in properties)
        {
            var value = property.GetValue(sender, null);

            filteredProperties.Add(string.Format("{0} = {1}", property.Name,
                (value != null) ? value.ToString() : string.Empty));
        }

        string report = string.Join("\n", filteredProperties.ToArray());
        report += "\n";

        return report;
    }

    public static string GetExceptionDetails(Exception exception)
    {
        PropertyInfo[] properties = exception.GetType().GetProperties();

        List<string> fields = new List<string>();
        foreach (PropertyInfo property in properties)
        {
            var value = property.GetValue(exception, null);

            fields.Add(String.Format(
                "{0} = {1}",
                property.Name,
                (value != null) ? value.ToString() : String.Empty));
        }

        String r = String.Join("\n", fields.ToArray());

        r = r + "\n Data: \n";
        // Enumerating the Data dictionary yields DictionaryEntry items, so each entry shows its
        // type name followed by its Key and Value properties.
        foreach (var d in exception.Data)
        {
            if (d != null)
            {
                r = r + d.ToString() + "\n";
                r = r + GetObjectDetails(d);
            }
        }

        r += "\n";

        return r;
    }

    private string ReadLog()
    {
        if (File.Exists(fullFilePath))
        {
            string text = File.ReadAllText(fullFilePath);
            return text;
        }
        return null;
    }

    private void ClearLog()
    {
        if (File.Exists(fullFilePath))
        {
            File.Delete(fullFilePath);
        }
    }

    /// <summary>
    /// Overwrites any existing file. If writing fails, the whole report goes to the Unity console
    /// instead.
    /// </summary>
    private void SaveLog(string text)
    {
        try
        {
            UnityEngine.Debug.Log("Saving log to: " + fullFilePath);
            File.WriteAllText(fullFilePath, text);
            UnityEngine.Debug.Log("Saved");
        }
        catch
        {
            UnityEngine.Debug.Log("Failed to save log: " + text);
        }
    }
}
