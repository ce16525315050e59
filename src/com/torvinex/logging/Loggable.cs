/*
 * Declares a logging contract where each level takes a params object array, channel variants add a
 * leading channel string, and error-level calls also take ErrorCodeDetails.
 */
namespace com.torvinex.logging
{
    public interface Loggable
    {
        void Init();
        void Log(params object[] objects);
        void Debug(params object[] objects);
        void Warn(params object[] objects);
        void Info(params object[] objects);
        void Error(ErrorCodeDetails error, params object[] objects);
        /// <summary>
        /// The Ch methods mirror the plain ones with a channel name first, and FatalCh has no plain
        /// counterpart.
        /// </summary>
        void LogCh(string channel, params object[] objects);
        void DebugCh(string channel, params object[] objects);
        void InfoCh(string channel, params object[] objects);
        void WarnCh(string channel, params object[] objects);
        void ErrorCh(string channel, ErrorCodeDetails error, params object[] objects);
        void FatalCh(string channel, ErrorCodeDetails error, params object[] objects);
        void StartSession();
        void EndSession();
    }
}
