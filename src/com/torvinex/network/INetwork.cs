using System;
using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// A connection to the game server that sends framed requests and hands each reply to the
    /// listener that asked (OldNetworkConnection, NetworkConnection, SANetwork).
    /// </summary>
    public interface INetwork
    {
        NetworkFatalError OnFatalError { set; }
        Action<byte[]> OnSend { set; }

        void Connect();
        INetworkCall Send(ClientServerMessageHeader header, byte[] payload, INetworkResponseListener messageListener);
        void Pause();
        void Resume();
        void Dispose();
    }
}
