/*
 * Writes each logger call directly to the Unity console, choosing Log, LogWarning or LogError by
 * severity. Channels, error codes and the session hooks are accepted but not used.
 */
using UnityEngine;
using com.torvinex.logging;

public class UnityLogger : Loggable
{
    public UnityLogger()
    {
    }

    public void StartSession() { }
    public void EndSession() { }
    public void Init() { }

    public void Log(params object[] objects)
    {
        UnityEngine.Debug.Log(GetStringOf(objects));
    }
    public void Debug(params object[] objects)
    {
        UnityEngine.Debug.Log(GetStringOf(objects));
    }
    public void Warn(params object[] objects)
    {
        UnityEngine.Debug.LogWarning(GetStringOf(objects));
    }

    public void Info(params object[] objects)
    {
        UnityEngine.Debug.Log(GetStringOf(objects));
    }

    public void Error(ErrorCodeDetails errorCode, params object[] objects)
    {
        UnityEngine.Debug.LogError(GetStringOf(objects));
    }

    public void LogCh(string channel, params object[] objects)
    {
        UnityEngine.Debug.Log(GetStringOf(objects));
    }
    public void DebugCh(string channel, params object[] objects)
    {
        UnityEngine.Debug.Log(GetStringOf(objects));
    }
    public void InfoCh(string channel, params object[] objects)
    {
        UnityEngine.Debug.Log(GetStringOf(objects));
    }
    public void WarnCh(string channel, params object[] objects)
    {
        UnityEngine.Debug.LogWarning(GetStringOf(objects));
    }

    public void ErrorCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
    {
        UnityEngine.Debug.LogError(GetStringOf(objects));
    }
    /// <summary>
    /// Fatal goes to LogError like Error, and the error code is not printed.
    /// </summary>
    public void FatalCh(string channel, ErrorCodeDetails errorCode, params object[] objects)
    {
        UnityEngine.Debug.LogError(GetStringOf(objects));
    }

    /// <summary>
    /// Joins objects with single spaces and no trailing space. StringBuilder.Append(null) adds
    /// nothing, so {"a", null, 3} gives "a  3" with two spaces, unlike the "null" written by
    /// LogstashLoggerNew.GetStringOf.
    /// </summary>
    public static string GetStringOf(object[] objects)
    {
        var stringBuilder = new System.Text.StringBuilder();

        // For an empty array, length is -1 and the loop never runs, giving an empty string; a null
        // array throws when Length is read.
        int length = objects.Length - 1;

        for (int i = 0; i <= length; i++)
        {
            var obj = objects.GetValue(i);
            stringBuilder.Append(obj);
            if (i < length)
            {
                stringBuilder.Append(" ");
            }
        }

        return stringBuilder.ToString();
    }
}
