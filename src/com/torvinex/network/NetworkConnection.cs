/*
 * Runs a framed request/response protocol over TCP, optionally TLS, on a dedicated background
 * thread. Send queues a SocketCall. The loop started by Connect then takes one call at a time,
 * connects lazily and writes a length-prefixed frame of header and payload. It reads one reply and
 * checks its tokenid before passing it to the call's listener. Each attempt runs on its own
 * short-lived thread, aborted if it outlives the RPC timeout plus the measured ping latency.
 * Failed attempts reconnect and back off until a cumulative time limit. Pause and Resume gate the
 * loop through a monitor on this instance, and Disconnect stops it and closes the socket.
 */
using System.Collections.Generic;
using System.Threading;
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using Assets.Scripts.Utils;

namespace com.torvinex.network
{
	public class NetworkConnection : INetwork
	{
		/// <summary>
		/// Invoked on the background thread with CONNECTION_CLOSED once the send/receive loop
		/// exits, whether it stopped normally or after a failure.
		/// </summary>
		public NetworkFatalError OnFatalError
		{
			private get;
			set;
		}

		public Action<byte[]> OnSend
		{
			private get;
			set;
		}

		/// <summary>
		/// Returns the local endpoint address of the socket, or null when there is no socket or
		/// endpoint.
		/// </summary>
		public string GetIpAddress()
		{
			if (client != null && client.Client != null && client.Client.LocalEndPoint != null)
			{
				var ipEndPoint = client.Client.LocalEndPoint as System.Net.IPEndPoint;
				if (ipEndPoint != null && ipEndPoint.Address != null)
				{
					return ipEndPoint.Address.ToString();
				}
			}
			return null;
		}

		private enum NetworkConnectionState
		{
			Started,
			Stopped
		}

		/// <summary>
		/// Both length prefixes, the whole-frame length and the header length inside a frame, are
		/// this many bytes.
		/// </summary>
		private const int FRAME_LENGTH_SIZE = 4;

		private SocketConfiguration config;

		/// <summary>
		/// Filled by Send from caller threads and drained one call at a time by sendReceiveLoop.
		/// </summary>
		private BlockingQueue<SocketCall> outbound = new BlockingQueue<SocketCall>();

		/// <summary>
		/// externalizer is handed to each response for payload parsing, while headerExternalizer
		/// encodes outgoing headers and parses incoming ones.
		/// </summary>
		private Externalizer externalizer;
		private Externalizer headerExternalizer;

		private Thread sendReceive;
		/// <summary>
		/// Refreshed on each successful read; isConnected treats a gap longer than
		/// connectionTimeout as a dead connection.
		/// </summary>
		private DateTime lastResponseTime;

		private TcpClient client;
		private Stream stream;

		private SocketCall currentCall;

		private bool paused = false;

		/// <summary>
		/// Milliseconds added to rpcTimeout when waiting on an attempt thread; it starts at 4000
		/// and is replaced by the ping round trip measured after each connect.
		/// </summary>
		private int latency = 4000;

		private NetworkConnectionState state = NetworkConnectionState.Stopped;

		public NetworkConnection(SocketConfiguration config)
		{
			// externalizerType 1 selects JSON for header and payload; any other value uses
			// protobuf with separate serializers for each.
			if (config.externalizerType == 1)
			{
				externalizer = new JsonExternalizer();
				headerExternalizer = new JsonExternalizer();
			}
			else
			{
				externalizer = new ProtobufExternalizer(new PersistenceSerializer());
				headerExternalizer = new ProtobufExternalizer(new SANetworkSerializer());
			}

			this.config = config;
		}

		/// <summary>
		/// Starts the network.
		/// </summary>
		public void Connect()
		{
			
			// A second Connect while started throws; Disconnect resets the state so Connect can be
			// called again.
			if (this.state != NetworkConnectionState.Stopped)
			{
				throw new Exception("Network is already running");
			}

			Logger.DebugCh("comms", "Starting network...");
			this.state = NetworkConnectionState.Started;
			
			this.sendReceive = new Thread(sendReceiveLoop);
			this.sendReceive.Start();
			// Registered so AbortRunningThreads can reach it; the loop removes itself in its
			// finally block.
			lock (runningThreads)
			{
				runningThreads.Add(sendReceive);
			}
		}

		/// <summary>
		/// Shared by all connections to make generated tokenids distinct.
		/// </summary>
		private static int incrementalID = 1;

		private static List<Thread> runningThreads = new List<Thread>();
		
		public void Dispose()
		{
			this.Disconnect();
		}

		/// <summary>
		///This will terminate active connections and close down the
		/// network.
		/// </summary>
		public void Disconnect()
		{
			Logger.DebugCh("comms", "Stopping network...");

			// The state is set to Stopped before Resume, so a loop waiting in waitIfPaused wakes,
			// sees Stopped and falls through; Interrupt then breaks the thread out of a blocking
			// wait, sleep or join.
			this.state = NetworkConnectionState.Stopped;
			this.Resume();

			if (this.sendReceive != null)
			{
				this.sendReceive.Interrupt();
			}
			else
			{
				Logger.WarnCh("comms", "Expected send recieve thread whilst disconnecting but it was missing. Handled gracefully.");
			}
			disconnect();
		}

		/// <summary>
		/// Immediately sleeps send/receive thread unless there is currently an in-progress request.
		/// </summary>
		public void Pause()
		{
			// Pausing takes effect only at waitIfPaused, which runs before each attempt, so a
			// request already on the wire completes.
			lock (this)
			{
				paused = true;
				Monitor.PulseAll(this);
			}
		}

		public int NumberOfRequestsInQueue {
			get {return 0;}
		}

		/// <summary>
		/// Sends an empty-payload ping and reads one reply on the caller's thread, and the elapsed
		/// milliseconds become the latency allowance. initStreams has just reset lastResponseTime,
		/// so the nested sendMsg sees a live connection and does not reconnect.
		/// </summary>
		public void checkNetworkLatency()
		{
			var header = new com.torvinex.network.proto.ClientServerMessageHeader();
			header.service = "ping";
			header.tokenid = "ping";
			var before = System.DateTime.Now;
			sendMsg(header, new byte[0]);
			recMsg();
			var after = System.DateTime.Now;
			latency = (int)(after - before).TotalMilliseconds;
			Logger.DebugCh("comms", "Network latency", latency);
		}

		/// <summary>
		/// Wakes up the send/receive thread post pause.
		/// </summary>
		public void Resume()
		{
			lock (this)
			{
				paused = false;
				Monitor.PulseAll(this);
			}
		}

		/// <summary>
		/// Get an SSL or a normal stream that can be used for reading / writing.
		/// </summary>
		private void initStreams()
		{
			try
			{
				Logger.InfoCh("comms", "starting send / receive stream");
				
				if (config.useSsl)
				{
					Logger.InfoCh("comms", "Starting SSL stream");

					// ValidateServerCertificate rejects any certificate with policy errors, and
					// AuthenticateAsClient throws on failure; the catch below logs and rethrows.
					var sslStream = new SslStream(client.GetStream(), false, 
     									new RemoteCertificateValidationCallback(ValidateServerCertificate), 
     									null);
					//Checks the server has a matching certificate
					sslStream.AuthenticateAsClient(config.host, null, 
     					SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12 | SslProtocols.Tls13, false);
					
					this.stream = sslStream;
				}
				else
				{
					this.stream = client.GetStream();
				}

				// These timeouts bound every single read and write on the stream, separately from
				// the per-attempt thread timeout.
				this.stream.WriteTimeout = config.rpcTimeout;
				this.stream.ReadTimeout = config.rpcTimeout;

				resetConnectionTime();
			}
			catch (Exception e)
			{
				Logger.DebugCh("comms", "Error initing streams: " + e);
				throw;
			}

			if (client.Client == null || !client.Connected)
			{
				throw new NotConnectedException("Failed to connect");
			}
			
		}

		private bool isConnected()
		{
			if (client == null || client.Client == null || !client.Connected)
			{
				Logger.DebugCh("comms", "Socket Not connected");
				return false;
			}

			// An idle connection past connectionTimeout counts as down even if the socket is open,
			// so the next sendMsg reconnects. Example: with a 30000 ms timeout and the last read
			// 31 s ago, this returns false.
			if ((DateTime.Now - lastResponseTime).TotalMilliseconds > config.connectionTimeout)
			{
				Logger.DebugCh("comms", "Timeout");
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Connects to the host
		/// </summary>
		private void connect()
		{
			// Closes any previous stream and client before opening a new socket.
			this.disconnect();
			this.connectSocket();
		}

		/// <summary>
		/// Any active connections are closed.
		/// All commands in the send queue are removed (incoming messages will fail).
		/// The network connection is disconnected and must be restarted.
		/// This is invoked when the network fails due to some unexpected error.
		/// </summary>
		private void failNetwork()
		{
			// Disconnect sets Stopped so the loop ends; clearing outbound afterwards drops pending
			// calls without calling their listeners.
			Disconnect();
			Logger.Info("comms", "Network has failed");
			this.outbound.Clear();
		}

		/// <summary>
		/// Connects to the host.
		/// </summary>
		private void connectSocket()
		{
			client = new TcpClient();

			if (config.useSsl)
			{
				Logger.InfoCh("comms", "ssl connecting " + config.host, config.sslport);
				client.Connect(config.host, config.sslport);
			}
			else
			{
				Logger.InfoCh("comms", "connecting " + config.host, config.port);
				client.Connect(config.host, config.port);
			}

			this.initStreams();
			this.checkNetworkLatency();
		}

		public static bool ValidateServerCertificate(
      		object sender,
      		X509Certificate certificate,
      		X509Chain chain,
      		SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors != SslPolicyErrors.None) 
			{
				Logger.DebugCh("comms", "SSL Certificate is not valid");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sends the specified messageType.
		/// </summary>
		/// <param name="header">Header.</param>
		/// <param name="payload">Payload.</param>
		/// <param name="messageListener">Message listener.</param>
		public INetworkCall Send(com.torvinex.network.proto.ClientServerMessageHeader header, byte[] payload, INetworkResponseListener messageListener)
		{
			if (this.state != NetworkConnectionState.Started)
			{
				throw new Exception("Network is not started");
			}

			// Only enqueues the call; the response arrives later on the background thread through
			// messageListener.OnNetworkResponse.
			outbound.Add(new SocketCall(payload, header, messageListener));
			return new NetworkConnectionCall();
		}

		public bool FlushCallsBlocking(float secondsGiven, bool processResponses=false)
		{
			return false;
		}

		private bool isNonAuditRpcQueued ()
		{
			// True when the in-flight call or any queued call is not an audit batch; this selects
			// which timeout the retry check uses.
			if (currentCall != null && !(currentCall.messageListener is SendAuditChangeBatchCommand))
			{
				return true;
			}

			foreach (SocketCall call in outbound.GetItems())
			{
				if (!(call.messageListener is SendAuditChangeBatchCommand))
				{
					return true;
				}
			}
			return false;
		}

		private void sendReceiveLoop()
		{
			try {
				while (this.state == NetworkConnectionState.Started)
				{
					try {
						currentCall = outbound.Remove();
						// A missing tokenid is built from the listener type name, the shared
						// counter and the minute, second and millisecond concatenated. For
						// example, Foo-7-123456 at minute 12, second 34, millisecond 56. Replies
						// must echo it.
						if (currentCall.header.tokenid == null)
						{
							int id = incrementalID++;
							DateTime now = DateTime.Now;
							currentCall.header.tokenid = currentCall.messageListener.GetType().FullName + "-" + id + "-" + now.Minute + now.Second + now.Millisecond;
						}
						if (currentCall != null)
						{
							int retryCount = 0;
							
							NetworkResponse response = null;
							bool responseReceived = false;
							int roundtripTime = 0;

							// waitIfPaused blocks while paused and then returns true, so this loop
							// ends only when a response is handled or the network stops.
							while (!responseReceived && waitIfPaused() && this.state == NetworkConnectionState.Started)
							{
								retryCount++;

								DateTime before = DateTime.Now;
								bool timedOut = false;

								// The attempt runs on a separate thread so that a blocked socket
								// read can be cut off by Join's timeout and Abort.
								var thread = new Thread (delegate() {
									response = sendReceiveAttempt();
								});

								thread.Start();

								// Wait limit is rpcTimeout plus latency; for example, 10000 + 4000
								// = 14000 ms before the first ping result replaces 4000.
								if (!thread.Join(config.rpcTimeout + latency))
								{
									thread.Abort();
									timedOut = true;
								}

								if (response != null && !timedOut)
								{
									try
									{
										if (this.state == NetworkConnectionState.Started)
										{
											Logger.DebugCh("comms", "handling response");
											currentCall.messageListener.OnNetworkResponse(response);
										}
										else
										{
											Logger.DebugCh("comms", "Network stopped - not processing message");
										}
										// Set even when the network has stopped, so a stopped
										// connection does not retry the call.
										responseReceived = true;
										Logger.DebugCh("comms", "response finished");
									}
									catch (IOException e)
									{
										Logger.DebugCh("comms", global::ErrorCode.SOCKET_CONNECTION_ERROR, "Send receive error", e.Message);
										response = null;
									}
								}
								
								if (!responseReceived)
								{
									Logger.DebugCh("comms", "processing not complete - retry check, attempt ", retryCount);
									bool sendingNormalRPC = isNonAuditRpcQueued();
									int timeout = (sendingNormalRPC ? config.commandTimeout : config.auditCommandTimeout);

									// roundtripTime adds up attempt durations plus backoff sleeps,
									// and once it passes the timeout the loop throws and the
									// network fails. config.retryCount is checked only for being
									// <= 0, which disables retrying entirely.
									if (config.retryCount <= 0 || roundtripTime > timeout)
									{
										Logger.DebugCh("comms", global::ErrorCode.SOCKET_CONNECTION_ERROR, "Send receive attempt exceeding command timeout, attempt", retryCount);
										throw new SendMsgException("timeout exceeded");
									}
									// Backoff grows linearly: autoRetryInterval times the attempt
									// number, for example 500, 1000, then 1500 ms. The forced
									// disconnect makes the next sendMsg reconnect.
									disconnect();
									Thread.Sleep(config.autoRetryInterval * retryCount);
									response = null;
									DateTime after = DateTime.Now;
									roundtripTime += (int)(after - before).TotalMilliseconds;
								}
							}
						}
					}
					catch (Exception e)
					{
						// Exceptions after a stop, such as the interrupt from Disconnect, are
						// ignored and the while condition ends the loop; otherwise the network
						// fails and all queued calls are dropped.
						if (this.state == NetworkConnectionState.Started)
						{
							Logger.WarnCh("comms", e, "Unexpected exception in send receive loop - going down");
							this.state = NetworkConnectionState.Stopped;
							disconnect();
							failNetwork();
						}
					}
				}
				//fatal error
				if (OnFatalError != null)
				{
					OnFatalError(NetworkErrorType.CONNECTION_CLOSED);
				}
			} finally {
				lock (runningThreads)
				{
					runningThreads.Remove(Thread.CurrentThread);
				}
			}
		}

		/// <summary>
		/// Snapshots and clears the registry under the lock, then aborts outside it; each aborted
		/// thread's finally then removes itself from the emptied list.
		/// </summary>
		public static void AbortRunningThreads()
		{
			List<Thread> threads;
			lock (runningThreads)
			{
				threads = runningThreads.ToList();
				runningThreads.Clear();
			}
			foreach (var t in threads)
			{
				Logger.Info("NetworkConnection Aborting running thread " + t.Name);
				t.Abort();
			}
		}

		/// <summary>
		/// Sends a message and waits for a response. Either the
		/// response or an error will be returned. If an error
		/// occurs the connection will be closed and this method
		/// will return null.
		/// </summary>
		/// <returns>The receive message.</returns>
		private NetworkResponse sendReceiveAttempt()
		{
			try {

				// Any failure, including a tokenid mismatch, is logged and turned into null, which
				// the loop treats as a failed attempt to retry.
				this.sendMsg(currentCall.header, currentCall.payload);
				NetworkResponse response = recMsg();
				if (response.header.tokenid != currentCall.header.tokenid)
				{
					throw new Exception("Unexpected response received - expecting " + currentCall.header.tokenid + " got " + response.header.tokenid);
				}
				return response;
			}
			catch (Exception e)
			{
				Logger.DebugCh("comms", global::ErrorCode.SOCKET_CONNECTION_ERROR,"Send receive attempt failed", e.Message);
				return null;
			}
		}

		/// <summary>
		/// Serializes a message and puts it on the socket.
		/// </summary>
		/// <param name="header">Header.</param>
		/// <param name="payloadData">Payload.</param>
		private void sendMsg(com.torvinex.network.proto.ClientServerMessageHeader header, byte[] payloadData)
		{

			if (!isConnected())
			{
				connect();
			}
			
			// Tells the server whether it may compress its reply; replies mark compression in
			// their own header.
			header.supportsCompression = config.useCompression;
					
			byte[] headerData = this.headerExternalizer.GetBytes<com.torvinex.network.proto.ClientServerMessageHeader>(header);
			byte[] headerLength = IOUtil.intToByteArray(headerData.Length);

			// Frame layout is total length, header length, header bytes, then payload; for
			// example, a 20-byte header and a 100-byte payload send 124 and then 20.
			send(IOUtil.intToByteArray(headerLength.Length + headerData.Length + payloadData.Length));
			send(headerLength);
			send(headerData);
			send(payloadData);

			this.stream.Flush();

			Logger.DebugCh("comms", "Sent Req " + header.tokenid);
		}

		private void send(byte[] data)
		{
			if (data == null)
			{
				Logger.ErrorCh("comms", global::ErrorCode.REQUEST_ERROR,"its null");
			}
			this.stream.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Waits for a raw socket response from the server, assuming there was no timeout during the connection.
		/// </summary>
		/// <returns>The message.</returns>
		private NetworkResponse recMsg()
		{
			byte[] lengthBytes = new byte[FRAME_LENGTH_SIZE];
			// Anything other than exactly four bytes here is an error, and zero means the peer
			// closed the connection.
			int c = stream.Read(lengthBytes, 0, lengthBytes.Length);
			if (c == 0)
			{
				throw new ReceiveMsgException("Remote Connection Closed. Socket is going down");
			}
			else if (c != FRAME_LENGTH_SIZE)
			{
				throw new ReceiveMsgException("received frane length size expected " + FRAME_LENGTH_SIZE + " but actual " + c);
			}
			resetConnectionTime();

			int frameLength = IOUtil.byteArrayToInt(lengthBytes);
			// frameLength covers everything after the prefix, matching the total that sendMsg
			// writes.
			byte[] rawFrame = IOUtil.GetFullMessage(stream, frameLength, resetConnectionTime);

			NetworkResponse response = decodeMessageData(rawFrame);
			resetConnectionTime();

			Logger.DebugCh("comms", "Rec Resp " + response.header.tokenid);
			return response;
		}

		//parse the message 
		private NetworkResponse decodeMessageData(byte[] data)
		{
			//parse the header length
			byte[] headerLengthBytes = new byte[FRAME_LENGTH_SIZE];
			System.Buffer.BlockCopy(data, 0, headerLengthBytes, 0, headerLengthBytes.Length);

			int headerLength = IOUtil.byteArrayToInt(headerLengthBytes);

			//parse the header
			byte[] headerBytes = new byte[headerLength];

			//get the payload
			byte[] payload = new byte[data.Length - headerLengthBytes.Length - headerBytes.Length];

			System.Buffer.BlockCopy(data, headerLengthBytes.Length, headerBytes, 0, headerBytes.Length);
			System.Buffer.BlockCopy(data, headerLengthBytes.Length + headerBytes.Length, payload, 0, payload.Length);

			NetworkResponse response = new NetworkResponse();
			response.header = this.headerExternalizer.Parse<com.torvinex.network.proto.ServerClientMessageHeader>(headerBytes);
			response.payload = response.header.compressed ? Compression.Decompress(payload) : payload;
			response.network = this;
			response.externalizer = this.externalizer;

			return response;
		}

		private bool waitIfPaused()
		{
			lock (this)
			{
				// Waits in a loop because Pause also pulses; it rechecks until unpaused or
				// stopped.
				while (paused && this.state == NetworkConnectionState.Started)
				{
					Logger.DebugCh("comms", "waiting for resume");
					Monitor.Wait(this);
				}
			}
			return true;
		}

		private void resetConnectionTime()
		{
			lastResponseTime = System.DateTime.Now;
		}

		private bool checkIfOutboundHasSyncRpc()
		{
			foreach (SocketCall call in this.outbound.GetItems())
			{
				if (!(call.messageListener is SendAuditChangeBatchCommand))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Closes the connection if it is open.
		/// </summary>
		private void disconnect()
		{
            // Each close swallows exceptions, so disconnecting a half-open or already closed
            // connection does not throw.
            if (this.stream != null)
            {
                try
                {
					Logger.InfoCh("comms", "Closing stream");
                    this.stream.Close();
                }
                catch(Exception){}
            }

            if (client != null && client.Client != null && client.Connected)
			{
				try
				{
					client.GetStream().Close();
				}
				catch(Exception){}

                try
                {
					Logger.InfoCh("comms", "Closing client");
                    client.Close();
                }
                catch(Exception){}

            }

			Logger.InfoCh("comms", "Disconnected");
		}

		/// <summary>
		/// Responses are delivered on the background send/receive thread, not the main thread.
		/// </summary>
		public bool RunsOnMainThread()
		{
			return false;
		}
	}
}
