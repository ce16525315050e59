/*
 * Holds one outgoing call: the payload bytes, the message header, the listener for the reply and
 * the local time it was created. isExpired compares that creation time plus a timeout against the
 * current time.
 */
using System;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using com.torvinex.network.proto;

namespace com.torvinex.network
{
    public class SocketCall
    {
        public byte[] payload;
        public ClientServerMessageHeader header;
        public INetworkResponseListener messageListener;
        public DateTime createdOn;

        /// <summary>
        /// This constructor leaves createdOn at DateTime.MinValue, so isExpired treats such a call
        /// as long past its timeout.
        /// </summary>
        public SocketCall()
        {
        }

        public SocketCall(byte[] payload, ClientServerMessageHeader header, INetworkResponseListener messageListener)
        {
            this.payload = payload;
            this.header = header;
            this.messageListener = messageListener;
            this.createdOn = DateTime.Now;
        }

        /// <summary>
        /// The timeout is added as milliseconds: a call created at 10:00:00 with timeout 12000
        /// expires once the local clock passes 10:00:12.
        /// </summary>
        public bool isExpired(int timeout)
        {
            DateTime dt = createdOn.AddMilliseconds(timeout);
            if (DateTime.Now > dt)
            {
                return true;
            }
            return false;
        }
    }
}
