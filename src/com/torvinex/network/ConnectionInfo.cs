using System;

namespace com.torvinex.network
{
    /// <summary>
    /// State of a connection as seen from outside.
    /// </summary>
    public interface ConnectionInfo
    {
        DateTime LastSendTime { get; }
        DateTime LastReceiveTime { get; }
        NetworkState State { get; }
    }
}
