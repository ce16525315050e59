/*
 * ConnectionInfo that always reports the disconnected state, with last send and receive times
 * fixed at DateTime.MinValue.
 */
using System;

namespace com.torvinex.network
{
    public class NotConnectedInfo : ConnectionInfo
    {
        public NotConnectedInfo()
        {
        }

        public DateTime LastSendTime
        {
            get { return DateTime.MinValue; }
        }

        public DateTime LastReceiveTime
        {
            get { return DateTime.MinValue; }
        }

        public NetworkState State
        {
            get { return NetworkState.NetworkState_Disconnected; }
        }
    }
}
