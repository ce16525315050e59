/*
 * Keeps one TCP or TLS socket that is opened lazily: Connect only sets the started flag, and
 * sendMsg opens the socket when there is no connected client or the last response is older than
 * connectionTimeout, then does a ping round trip before the real frame. Send assigns a tokenid and
 * runs the tries. Each try writes one frame through sendMsg and reads one through recMsg, and a
 * failed try closes the socket so the next try reconnects. recMsg hands resetConnectionTime to
 * IOUtil.GetFullMessage as its callback for refreshing lastResponseTime.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// Connection that runs on the caller's (main) thread: Send writes the request frame, waits for
    /// the reply and hands it to the listener before it returns, so RequestManager.RunsOnMainThread
    /// is true for it. Frames as in OldNetworkConnection: [length][header length][header][payload],
    /// integers 4-byte big-endian; a "ping" frame follows each connect.
    /// </summary>
    public class SANetwork : INetwork
    {
        /// <summary>
        /// Write-only; Send calls it with ConnectionLost after its last try fails.
        /// </summary>
        public NetworkFatalError OnFatalError { private get; set; }
        /// <summary>
        /// Gets the raw payload once per Send, before the first try, not again on retries.
        /// </summary>
        public Action<byte[]> OnSend { private get; set; }

        /// <summary>
        /// Size of the frame length prefix; recMsg also uses it as the size of the header-length
        /// field and as the header's offset in the frame.
        /// </summary>
        private const int FRAME_LENGTH_SIZE = 4;

        /// <summary>
        /// Static, so every instance draws from one counter when it builds a tokenid.
        /// </summary>
        private static int incrementalID = 1;

        /// <summary>
        /// logger must be set, because each connect and each failed try writes to it without a
        /// check.
        /// </summary>
        private NetworkConfiguration config;
        /// <summary>
        /// Used only for frame headers; payload bytes pass through unchanged.
        /// </summary>
        private Externalizer headerExternalizer = new ProtobufExternalizer(new SANetworkSerializer());
        /// <summary>
        /// Set by Connect; cleared by Dispose and by a Send whose tries all fail, after which Send
        /// throws until Connect is called again.
        /// </summary>
        private bool started = false;
        /// <summary>
        /// Null while disconnected; sendMsg treats a null client as a reason to reconnect.
        /// </summary>
        private TcpClient client;
        /// <summary>
        /// The SslStream over the client's stream when useSsl is set, else the client's stream
        /// itself.
        /// </summary>
        private Stream stream;
        /// <summary>
        /// Set by connect and resetConnectionTime; sendMsg reconnects once it is more than
        /// connectionTimeout milliseconds old.
        /// </summary>
        private DateTime lastResponseTime;

        private SANetwork(NetworkConfiguration config)
        {
            this.config = config;
        }

        public static SANetwork Create(NetworkConfiguration config)
        {
            return new SANetwork(config);
        }

        /// <summary>
        /// Opens no socket; the first sendMsg does that.
        /// </summary>
        public void Connect()
        {
            started = true;
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        /// <summary>
        /// Clearing started first makes a later Send throw instead of reconnecting.
        /// </summary>
        public void Dispose()
        {
            started = false;
            disconnect();
        }

        /// <summary>
        /// Tries up to retryCount + 1 times, waiting retryWaitTime between tries; a reply with
        /// another tokenid, or an IOException from the listener (gateway RETRY), is a failed try.
        /// When all tries fail the network goes down, OnFatalError is called and null is returned.
        /// </summary>
        public INetworkCall Send(ClientServerMessageHeader header, byte[] payload, INetworkResponseListener messageListener)
        {
            if (!started)
            {
                throw new Exception("Network is not started");
            }
            // A tokenid already set is kept. The generated one is written into the caller's
            // header, so sending it again reuses it. Example: counter 7 at minute 5, second 3,
            // millisecond 42 gives the listener's full type name followed by "-7-5342".
            if (header.tokenid == null)
            {
                DateTime now = DateTime.Now;
                header.tokenid = messageListener.GetType().FullName + "-" + incrementalID++ + "-" + now.Minute + now.Second + now.Millisecond;
            }
            if (OnSend != null)
            {
                OnSend(payload);
            }
            // Example: retryCount 2 gives tries 0, 1 and 2, with two sleeps between them.
            for (int attempt = 0; attempt <= config.retryCount; attempt++)
            {
                if (attempt > 0)
                {
                    // Blocks the calling thread for retryWaitTime milliseconds.
                    System.Threading.Thread.Sleep(config.retryWaitTime);
                }
                try
                {
                    // May reconnect first; a failing connect or ping throws one of the exception
                    // types caught below, so it counts as a failed try.
                    sendMsg(header, payload);
                    NetworkResponse response = recMsg();
                    // A mismatch becomes an IOException, so it is handled like a socket failure:
                    // the socket is closed and the request is sent again.
                    if (response.header.tokenid != header.tokenid)
                    {
                        throw new IOException("Unexpected response received - expecting " + header.tokenid + " got " + response.header.tokenid);
                    }
                    // The listener runs inside the try, so an IOException it throws also leads to
                    // a resend with the same tokenid.
                    messageListener.OnNetworkResponse(response);
                    return new NetworkConnectionCall();
                }
                catch (Exception e)
                {
                    // Any other exception leaves the loop at once, with the socket open, started
                    // still true and OnFatalError not called.
                    if (!(e is IOException || e is SocketException || e is AuthenticationException))
                    {
                        throw;
                    }
                    config.logger.LogNetworkError("Send receive attempt " + (attempt + 1) + " failed: " + e.Message);
                    // Nulls client, so the next try's sendMsg reconnects.
                    disconnect();
                }
            }
            started = false;
            if (OnFatalError != null)
            {
                OnFatalError(NetworkErrorType.ConnectionLost);
            }
            // Callers get null rather than a call handle when every try has failed.
            return null;
        }

        private void connect()
        {
            // Closes any earlier socket before a new one replaces it.
            disconnect();
            config.logger.LogNetwork("Socket connecting " + config.host + ":" + config.port);
            client = new TcpClient();
            client.Connect(config.host, config.port);
            if (config.useSsl)
            {
                // Certificate checks are done by OldNetworkConnection.ValidateServerCertificate;
                // config.host is the name the server is authenticated against, and no client
                // certificates are given.
                SslStream s = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(OldNetworkConnection.ValidateServerCertificate), null);
                s.AuthenticateAsClient(config.host, null, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12 | SslProtocols.Tls13, false);
                stream = s;
            }
            else
            {
                stream = client.GetStream();
            }
            // responseTimeout, in milliseconds, bounds each single read and write; running past it
            // raises an IOException and so fails the try.
            stream.WriteTimeout = config.responseTimeout;
            stream.ReadTimeout = config.responseTimeout;
            // The ping's sendMsg below checks this time; without a fresh value it could call
            // connect again from inside connect.
            lastResponseTime = DateTime.Now;

            ClientServerMessageHeader ping = new ClientServerMessageHeader();
            ping.service = "ping";
            ping.tokenid = "ping";
            // The ping has an empty payload; recMsg reads its reply and drops it without checking
            // its tokenid, so the stream is at the next frame when the real request is sent.
            sendMsg(ping, new byte[0]);
            recMsg();
        }

        private void sendMsg(ClientServerMessageHeader header, byte[] payloadData)
        {
            if (client == null || !client.Connected || (DateTime.Now - lastResponseTime).TotalMilliseconds > config.connectionTimeout)
            {
                connect();
            }
            // Set on the caller's header each time from config; it tells the server whether the
            // reply may be compressed, and recMsg unpacks according to the reply's compressed
            // flag.
            header.supportsCompression = config.useCompression;
            byte[] headerBytes = headerExternalizer.GetBytes<ClientServerMessageHeader>(header);
            byte[] headerLenBytes = IOUtil.intToByteArray(headerBytes.Length);
            MemoryStream frame = new MemoryStream();
            // The prefix counts everything after itself. Example: a 20-byte header and a 100-byte
            // payload give 4 + 20 + 100 = 124, and 128 bytes are written in all.
            frame.Write(IOUtil.intToByteArray(headerLenBytes.Length + headerBytes.Length + payloadData.Length), 0, FRAME_LENGTH_SIZE);
            frame.Write(headerLenBytes, 0, headerLenBytes.Length);
            frame.Write(headerBytes, 0, headerBytes.Length);
            frame.Write(payloadData, 0, payloadData.Length);
            // The frame is built in memory first so the socket gets it in one Write.
            stream.Write(frame.ToArray(), 0, (int)frame.Length);
            stream.Flush();
        }

        private NetworkResponse recMsg()
        {
            byte[] frameLenBytes = IOUtil.GetFullMessage(stream, FRAME_LENGTH_SIZE, resetConnectionTime);
            // Reads exactly as many bytes as the prefix gives; the callback refreshes
            // lastResponseTime.
            byte[] data = IOUtil.GetFullMessage(stream, IOUtil.byteArrayToInt(frameLenBytes), resetConnectionTime);
            int headerLength = IOUtil.byteArrayToInt(new byte[] { data[0], data[1], data[2], data[3] });
            byte[] headerData = new byte[headerLength];
            // Example: 124 bytes of data with a 20-byte header leave 124 - 4 - 20 = 100 payload
            // bytes.
            byte[] payloadData = new byte[data.Length - FRAME_LENGTH_SIZE - headerLength];
            Buffer.BlockCopy(data, FRAME_LENGTH_SIZE, headerData, 0, headerLength);
            Buffer.BlockCopy(data, FRAME_LENGTH_SIZE + headerLength, payloadData, 0, payloadData.Length);
            NetworkResponse response = new NetworkResponse();
            response.header = headerExternalizer.Parse<ServerClientMessageHeader>(headerData);
            // The externalizer field of the response is not set here.
            response.payload = response.header.compressed ? Assets.Scripts.Utils.Compression.Decompress(payloadData) : payloadData;
            response.network = this;
            return response;
        }

        private void resetConnectionTime()
        {
            lastResponseTime = DateTime.Now;
        }

        /// <summary>
        /// Closes stream before client and nulls both, so a second call does nothing and the next
        /// sendMsg reconnects.
        /// </summary>
        private void disconnect()
        {
            if (stream != null)
            {
                stream.Close();
                stream = null;
            }
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}
