/*
 * Keeps the gap between the server clock and the device clock so that game code can read
 * server-aligned time. SetCurrentTime records that offset from a server timestamp. Every
 * conversion applies that offset plus a separate debug offset, which AddDebug accumulates and
 * ResetDebug clears.
 */
using System;

public class ServerTime
{

    public static ServerTime GetInstance()
    {
        if ( instance == null )
        {
            instance = new ServerTime();
        }
        return instance;
    }
    
    public ServerTime()
    {
        serverTimeMsOffset = 0;
    }

    public long serverTimeMsOffset
    {
        get; private set;
    }

    public void SetCurrentTime ( long serverUnixtime )
    {
        long localCurrentUnixtime = DateUtils.DateTimeToUnixMSTimestamp(System.DateTime.UtcNow);
        // For example, a server time of 1,000,500 ms against a local 1,000,000 ms gives +500, so
        // GetCurrentTime runs half a second ahead of the device clock.
        serverTimeMsOffset = serverUnixtime - localCurrentUnixtime;

        Logger.LogCh(LogChannels.Comms, "Local time: ", DateTime.UtcNow);
        Logger.LogCh(LogChannels.Comms, "Server time: ", DateUtils.UnixTimeStampToDateTime(serverUnixtime));
        Logger.InfoCh(LogChannels.Comms, "serverTimeMsOffset:", serverTimeMsOffset);
        Logger.LogCh(LogChannels.Comms, "Server time calculated locally: ", GetCurrentTime()); 
    }

    // gives us the current time in terms of game time
    public DateTime GetCurrentTime()
    {
        return LocalToServerTime(System.DateTime.UtcNow);
    }

    public DateTime LocalToServerTime( DateTime localTime )
    {
        return localTime.AddMilliseconds((double)(serverTimeMsOffset + debugOffsetMs));
    }

    public DateTime ServerToLocalTime( DateTime serverTime )
    {
        // Subtracts the same combined offset, so this method exactly undoes LocalToServerTime.
        return serverTime.AddMilliseconds((double)-(serverTimeMsOffset + debugOffsetMs));
    }

    public long GetCurrentTimeLong()
    {
        return DateUtils.DateTimeToUnixMSTimestamp(GetCurrentTime());
    }

    public void ResetDebug()
    {
        // Adding the negated total brings the debug offset back to zero.
        AddDebug(-1 * debugOffsetMs);
    }

    public void AddDebug( long msecs )
    {
        debugOffsetMs += msecs;
        Logger.DebugCh(LogChannels.Comms, "Offset Minutes: " + msecs + " timestamp " + GetCurrentTimeLong());
    }

    long debugOffsetMs = 0;
    private static ServerTime instance;
};
