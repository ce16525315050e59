/*
 * Implements Loggable by turning each call into a single JBLogger.AddCh call that carries a
 * console level, a channel and an error code. Log and Debug both map to Debug level, and every
 * call without an ErrorCodeDetails passes code 0. StartConsole starts JBConsole through a static
 * call, so no logger instance is needed for it. StartSession, EndSession, Init and
 * PrintProfileInfo have empty bodies.
 */
using com.torvinex.logging;

/// <summary>
/// Sends the game's log lines to the in-game console JBConsole (JBLogger), which keeps them for
/// feedback reports. Calls without a channel go to the empty channel; errors keep their code.
/// </summary>
public class JBConsoleLogger : Loggable
{
    public JBConsoleLogger()
    {
    }

    /// <summary>
    /// Static, so it can be called before any JBConsoleLogger instance exists.
    /// </summary>
    public static void StartConsole()
    {
        JBConsole.Start();
    }

    /// <summary>
    /// Like Logger.PrintProfileInfo, prints nothing.
    /// </summary>
    public static void PrintProfileInfo()
    {
    }

    public void StartSession() { }
    public void EndSession() { }
    public void Init() { }

    /// <summary>
    /// Log and Debug produce identical entries: Debug level, empty channel, code 0.
    /// </summary>
    public void Log(params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Debug, string.Empty, 0, objects);
    }
    public void Debug(params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Debug, string.Empty, 0, objects);
    }
    public void Warn(params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Warn, string.Empty, 0, objects);
    }
    public void Info(params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Info, string.Empty, 0, objects);
    }
    /// <summary>
    /// error.code is read directly, so error must be non-null here.
    /// </summary>
    public void Error(ErrorCodeDetails error, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Error, string.Empty, error.code, objects);
    }

    /// <summary>
    /// LogCh behaves exactly like DebugCh and has no level of its own.
    /// </summary>
    public void LogCh(string channel, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Debug, channel, 0, objects);
    }
    public void DebugCh(string channel, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Debug, channel, 0, objects);
    }
    public void InfoCh(string channel, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Info, channel, 0, objects);
    }
    public void WarnCh(string channel, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Warn, channel, 0, objects);
    }
    public void ErrorCh(string channel, ErrorCodeDetails error, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Error, channel, error.code, objects);
    }
    /// <summary>
    /// Fatal level can only be reached through this channel form; this class has no Fatal method
    /// without a channel.
    /// </summary>
    public void FatalCh(string channel, ErrorCodeDetails error, params object[] objects)
    {
        JBLogger.AddCh(ConsoleLevel.Fatal, channel, error.code, objects);
    }
}
