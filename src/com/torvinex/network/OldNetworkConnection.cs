/*
 * Runs a background thread that takes queued calls one at a time, writes each as a length-prefixed
 * frame over TCP or TLS, waits for the reply carrying the same token id, and hands that reply to
 * the call's listener. Send only enqueues, Connect only starts the thread, and the socket opens
 * when a message is sent while the connection is judged down. Each attempt runs on its own thread
 * with a time limit. Failed attempts close the socket, sleep for a growing delay and retry until a
 * time budget is spent; the budget is shorter when only audit batches are pending. Any other error
 * stops the network, clears the queue and ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Text;


namespace com.torvinex.network
{
	public class OldNetworkConnection : INetwork
	{
		/// <summary>
		/// Called once the send/receive loop has exited, whether a failure or Disconnect stopped
		/// it.
		/// </summary>
		public NetworkFatalError OnFatalError { private get; set; }
		public System.Action<byte[]> OnSend { private get; set; }
		public NetworkListener NetworkListener { private get; set; }

		public ConnectionInfo ConnectionInfo
		{
			// Always reports the not-connected info, whatever the socket state.
			get { return NOT_CONNECTED_INFO; }
		}
		
		/// <summary>
		/// Size in bytes of each big-endian length prefix in a frame.
		/// </summary>
		private const int FRAME_LENGTH_SIZE = 4;
		
		private SocketConfiguration config;
		
		/// <summary>
		/// Filled by Send on caller threads and drained by the loop thread.
		/// </summary>
		private BlockingQueue<SocketCall> outbound = new BlockingQueue<SocketCall>();
		private Externalizer headerExternalizer;
		
		private enum NetworkConnectionState
		{
			Started, Stopped
		}
		
		private NetworkConnectionState state = NetworkConnectionState.Stopped;
		private Thread sendReceive;
		
		private System.DateTime lastResponseTime;
		
		private TcpClient client;
		
		private Stream stream;
		
		private SocketCall currentCall;
		
		/// <summary>
		/// In milliseconds; replaced by the measured ping round trip on every reconnect and added
		/// to rpcTimeout as each attempt's time limit.
		/// </summary>
		private int latency = 4000; // initial latency estimated to 4s to init message timeouts

		private NotConnectedInfo NOT_CONNECTED_INFO = new NotConnectedInfo();
		private bool paused = false;
		
		/// <summary>
		/// Only message headers go through the externalizer; payload bytes pass through unchanged.
		/// </summary>
		public OldNetworkConnection(SocketConfiguration config)
		{
			if (config.externalizerType == SERIALIZER_TYPE.JSON)
			{
				headerExternalizer = new JsonExternalizer();
			}
			else
			{
				headerExternalizer = new ProtobufExternalizer(new SANetworkSerializer());
			}
			
			this.config = config;
		}
		
		public string GetIpAddress()
		{
			if (client != null && client.Client != null && client.Client.LocalEndPoint != null)
			{
				IPEndPoint localEndPoint = client.Client.LocalEndPoint as IPEndPoint;
				if (localEndPoint != null && localEndPoint.Address != null)
				{
					return localEndPoint.Address.ToString();
				}
			}
			return null;
		}
		
		public void Connect()
		{
			if (state != NetworkConnectionState.Stopped)
			{
				throw new Exception("Network is already running");
			}
			Logger.DebugCh("comms", "Starting network...");
			state = NetworkConnectionState.Started;
			// Starts only the loop thread; the socket opens once the first message is sent.
			sendReceive = new Thread(sendReceiveLoop);
			sendReceive.Start();
			lock (runningThreads)
			{
				runningThreads.Add(sendReceive);
			}
		}
		
		public void Dispose()
		{
			Disconnect();
		}
		
		public void Disconnect()
		{
			Logger.DebugCh("comms", "Stopping network...");
			state = NetworkConnectionState.Stopped;
			// Wakes a paused loop so it can see the Stopped state and exit.
			Resume();
			if (sendReceive != null)
			{
				// Breaks the loop thread out of a blocked queue wait or a retry sleep; the close
				// below ends any blocked socket read.
				sendReceive.Interrupt();
			}
			else{
				Logger.WarnCh("comms", "Expected send recieve thread whilst disconnecting but it was missing. Handled gracefully.");
			}
			disconnect();

		}
		
		/// <summary>
		/// Checked only before each attempt, so an attempt already running still completes.
		/// </summary>
		public void Pause()
		{
			lock (this)
			{
				paused = true;
				Monitor.PulseAll(this);
			}
		}

		public int NumberOfRequestsInQueue { get { return 0; } }

		/// <summary>
		/// Sends an empty ping header and reads one reply on the calling thread. lastResponseTime
		/// was just reset by initStreams, so sendMsg does not reconnect again here.
		/// </summary>
		public void checkNetworkLatency()
		{
			com.torvinex.network.proto.ClientServerMessageHeader header = new com.torvinex.network.proto.ClientServerMessageHeader();
			header.service = "ping";
			header.tokenid = "ping";
			
			System.DateTime a = System.DateTime.Now;
			sendMsg(header, new byte[0]);
			recMsg ();
			System.DateTime b = System.DateTime.Now;
			latency = (int) ((b - a).TotalMilliseconds);
			Logger.DebugCh("comms", "Network latency", latency);
		}
		
		public void Resume()
		{
			lock (this)
			{
				paused = false;
				Monitor.PulseAll(this);
			}
		}
		
		private void initStreams()
		{
			try
			{
				Logger.InfoCh("comms", "starting send / receive stream");
				if (config.useSsl)
				{
					Logger.InfoCh("comms", "Starting SSL stream");
					// Validates the server name against config.host, sends no client certificates
					// and skips revocation checks.
					SslStream s = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
					s.AuthenticateAsClient(config.host, null, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12 | SslProtocols.Tls13, false);
					stream = s;
				}
				else
				{
					stream = client.GetStream();
				}

				// Blocking reads and writes throw after rpcTimeout milliseconds instead of waiting
				// without limit.
				stream.WriteTimeout = config.rpcTimeout;

				stream.ReadTimeout = config.rpcTimeout;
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
		
		/// <summary>
		/// The connection counts as down when the socket is closed, or when more than
		/// connectionTimeout ms have passed since data last arrived; with 30000 ms and a last reply
		/// 31 s ago, the next send reconnects.
		/// </summary>
		private bool isConnected()
		{
			if (client == null || client.Client == null || !client.Connected)
			{
				Logger.DebugCh("comms", "Socket Not connected");
				return false;
			}
			if ((System.DateTime.Now - lastResponseTime).TotalMilliseconds > config.connectionTimeout)
			{
				Logger.DebugCh("comms", "Timeout");
				return false;
			}
			return true;
		}
		
		private void connect()
		{
			disconnect();
			connectSocket();
		}
		
		private void failNetwork()
		{
			Disconnect();
			Logger.Info("comms", "Network has failed");
			// Calls still queued are dropped, so their listeners receive no response.
			outbound.Clear();
		}
		
		private void connectSocket()
		{
			client = new TcpClient();
			if (config.useSsl)
			{
				Logger.LogCh("comms", "Socket ssl connecting " + config.host, config.sslport);
				client.Connect(config.host, config.sslport);
			}
			else
			{
				Logger.LogCh("comms", "Socket connecting " + config.host, config.port);
				client.Connect(config.host, config.port);
			}
			initStreams();
			checkNetworkLatency();
		}
		
		/// <summary>
		/// Accepts a certificate only when TLS reports no policy errors.
		/// </summary>
		public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors != SslPolicyErrors.None)
			{
				Logger.DebugCh("comms", "SSL Certificate is not valid");
				return false;
			}
			return true;
		}
		
		public INetworkCall Send(com.torvinex.network.proto.ClientServerMessageHeader header, byte[] payload, INetworkResponseListener messageListener)
		{
			if (state != NetworkConnectionState.Started)
			{
				throw new Exception("Network is not started");
			}
			outbound.Add(new SocketCall(payload, header, messageListener));
			// The returned call object is not linked to the queued SocketCall.
			return new NetworkConnectionCall();
		}
		
		public bool FlushCallsBlocking(float secondsGiven, bool processResponses = false)
		{
			return false; //not implemented
		}


		/// <summary>
		/// Decides the retry budget: true when the current call or any queued call is not an audit
		/// batch.
		/// </summary>
		private bool isNonAuditRpcQueued()
		{
			if (currentCall != null && !(currentCall.messageListener is SendAuditChangeBatchCommand))
			{
				return true;
			}
			List<SocketCall> outboundItems = outbound.GetItems();
			foreach(SocketCall socketCall in outboundItems)
			{
				if (!(socketCall.messageListener is SendAuditChangeBatchCommand))
				{
					return true;
				}
			}
			return false;
		}
		
		private void sendReceiveLoop()
		{
			
			try
			{

				while (state == NetworkConnectionState.Started)
				{
					try{
						currentCall = outbound.Remove();
						// A missing token id is built from the listener's type name, a static
						// counter and the unpadded minute, second and millisecond, e.g. type
						// X.Cmd, counter 7 at 12:05.042 gives "X.Cmd-7-12542".
						if (currentCall.header.tokenid == null)
						{
							int id = incrementalID++;
							System.DateTime now = System.DateTime.Now;
							currentCall.header.tokenid = "" + currentCall.messageListener.GetType().FullName + "-" + id + "-" + now.Minute + now.Second + now.Millisecond;
						}
						if (currentCall != null)
						{
							int tryCount = 0;
							NetworkResponse response = null;
							bool processingComplete = false;
							int timeoutCount = 0;
							// waitIfPaused always returns true; it only blocks while paused.
							while (!processingComplete && waitIfPaused() && state == NetworkConnectionState.Started)
							{
								tryCount++;
								var startTime = DateTime.Now;
								// Run it on a thread so we can time it out
								bool timedout = false;
								// The lambda writes into the local response; if the attempt times
								// out, whatever it sets is ignored.
								var attemptThread = new Thread(() => response = sendReceiveAttempt());
								attemptThread.Start();
								if (!attemptThread.Join(config.rpcTimeout + latency))
								{
									// .NET has no Thread.Abort; the disconnect() below ends the attempt's blocked read instead.
									try { attemptThread.Abort(); } catch (PlatformNotSupportedException) { }
									timedout = true;
								}
								
								if( response != null && !timedout ){
									try{
										// A reply that arrives after the network was stopped still
										// completes the call, but the listener is not told.
										if (state == NetworkConnectionState.Started)
										{
											Logger.DebugCh("comms", "handling response");
											currentCall.messageListener.OnNetworkResponse(response);
										}
										else{
											Logger.DebugCh("comms", "Network stopped - not processing message");
										}
										processingComplete = true;
										Logger.DebugCh("comms", "response finished");
									}
									catch (IOException e){
										Logger.DebugCh("comms", ErrorCode.SOCKET_CONNECTION_ERROR, "Send receive error", e.Message);
										response = null;
									}
								}
								if (!processingComplete)
								{
									Logger.DebugCh("comms", "processing not complete - retry check, attempt ", tryCount);
									// timeoutCount totals the milliseconds spent on earlier failed
									// attempts, sleeps included, and is checked before the current
									// attempt's time is added. retryCount only matters as zero or
									// negative, which means no retry.
									int maxTimeoutCount = isNonAuditRpcQueued () ? config.commandTimeout : config.auditCommandTimeout;
									if (config.retryCount <= 0 || timeoutCount > maxTimeoutCount)
									{
										Logger.DebugCh("comms", ErrorCode.SOCKET_CONNECTION_ERROR, "Send receive attempt exceeding command timeout, attempt", tryCount);
										throw new SendMsgException("timeout exceeded");	
									}
									disconnect();
									// Linear backoff: with a 500 ms interval the sleeps are 500,
									// 1000, 1500 ms and so on.
									Thread.Sleep(config.autoRetryInterval * tryCount);
									response = null;
									// Measured from before the attempt thread started, so the
									// attempt, the close and the sleep all count against the
									// budget.
									var netAttemptRuntime = (System.DateTime.Now - startTime).TotalMilliseconds;
									timeoutCount = timeoutCount + (int)netAttemptRuntime;
								}
							}
						}
					}
					catch (Exception e)
					{
						// When Disconnect has already stopped the network, the interrupt exception
						// lands here and is ignored.
						if (state == NetworkConnectionState.Started)
						{
							Logger.WarnCh("comms", e, "Unexpected exception in send receive loop - going down");
							state = NetworkConnectionState.Stopped;
							disconnect();
							failNetwork();
						}
					}
				}
				// The loop ends only once state is Stopped.
				if (OnFatalError != null)
				{
					OnFatalError(NetworkErrorType.ConnectionLost);
				}
			}
			finally
			{
				// Unregisters this loop thread so AbortRunningThreads no longer sees it.
				lock (runningThreads)
				{
					runningThreads.Remove(Thread.CurrentThread);
				}
			}
		}
		
		/// <summary>
		/// Takes a copy and clears the shared list under its lock, then aborts each thread outside
		/// the lock.
		/// </summary>
		public static void AbortRunningThreads()
		{
			List<Thread> threads;
			lock (runningThreads)
			{
				threads = new List<Thread>(runningThreads);
				runningThreads.Clear();
			}
			foreach (Thread thread in threads)
			{
				Logger.Info("NetworkConnection Aborting running thread " + thread.Name);
				thread.Abort();
			}
		}
		
		/// <summary>
		/// Any error, including a reply whose token id does not match, gives null, which the loop
		/// treats as a failed attempt.
		/// </summary>
		private NetworkResponse sendReceiveAttempt()
		{
			try
			{
				sendMsg(currentCall.header, currentCall.payload);
				NetworkResponse response = recMsg();
				if (response.header.tokenid != currentCall.header.tokenid)
				{
					throw new Exception("Unexpected response received - expecting " + currentCall.header.tokenid + " got " + response.header.tokenid);
				}
				return response;
			}
			catch (Exception e)
			{
				Logger.DebugCh("comms", ErrorCode.SOCKET_CONNECTION_ERROR, "Send receive attempt failed", e.Message);
				return null;
			}
		}
		
		/// <summary>
		/// Frame layout: total length = 4 + header length + payload length, then the header length,
		/// the header bytes and the payload. A 20-byte header and a 100-byte payload give a first
		/// prefix of 124.
		/// </summary>
		private void sendMsg(com.torvinex.network.proto.ClientServerMessageHeader header, byte[] payloadData)
		{
			if (!isConnected())
			{
				connect();
			}
			header.supportsCompression = config.useCompression;
			byte[] headerBytes = headerExternalizer.GetBytes<com.torvinex.network.proto.ClientServerMessageHeader>(header);
			byte[] headerLenBytes = IOUtil.intToByteArray(headerBytes.Length);
			send(IOUtil.intToByteArray(headerLenBytes.Length + headerBytes.Length + payloadData.Length));
			send(headerLenBytes);
			send(headerBytes);
			send(payloadData);
			stream.Flush();
			Logger.DebugCh("comms", "Sent Req " + header.tokenid);
		}
		
		private void send(byte[] data)
		{
			if (data == null)
			{
				Logger.ErrorCh("comms", ErrorCode.REQUEST_ERROR, "its null");
			}
			stream.Write(data, 0, data.Length);
		}
		
		private NetworkResponse recMsg()
		{
			byte[] frameLenBytes = new byte[FRAME_LENGTH_SIZE];
			// The prefix must arrive in a single read; 0 bytes means the peer closed and any other
			// short count is an error.
			int receivedFrameLength = stream.Read(frameLenBytes, 0, frameLenBytes.Length);
			if (receivedFrameLength == 0)
			{
				throw new ReceiveMsgException("Remote Connection Closed. Socket is going down");
			}
			if (receivedFrameLength != FRAME_LENGTH_SIZE)
			{
				throw new ReceiveMsgException("received frane length size expected " + FRAME_LENGTH_SIZE + " but actual " + receivedFrameLength);
			}
			resetConnectionTime();
			// The rest of the frame is read in full, and each chunk refreshes lastResponseTime so
			// a slow large reply is not judged a timeout.
			int frameLength = IOUtil.byteArrayToInt(frameLenBytes);
			byte[] data = IOUtil.GetFullMessage(stream, frameLength, resetConnectionTime);
			NetworkResponse response = decodeMessageData(data);
			resetConnectionTime();
			Logger.DebugCh("comms", "Rec Resp " + response.header.tokenid);
			return response;
		}
		
		/// <summary>
		/// Splits a frame into header length, header and payload. With 124 bytes and a header
		/// length of 20, bytes 4 to 23 form the header and 24 to 123 the 100-byte payload, which is
		/// decompressed when the header says so.
		/// </summary>
		private NetworkResponse decodeMessageData(byte[] data)
		{
			byte[] headerLenBytes = new byte[FRAME_LENGTH_SIZE];
			Buffer.BlockCopy(data, 0, headerLenBytes, 0, headerLenBytes.Length);
			int headerLength = IOUtil.byteArrayToInt(headerLenBytes);
			byte[] headerData = new byte[headerLength];
			byte[] payloadData = new byte[data.Length - headerLenBytes.Length - headerData.Length];
			Buffer.BlockCopy(data, headerLenBytes.Length, headerData, 0, headerData.Length);
			Buffer.BlockCopy(data, headerLenBytes.Length + headerData.Length, payloadData, 0, payloadData.Length);
			NetworkResponse response = new NetworkResponse();
			response.header = headerExternalizer.Parse<com.torvinex.network.proto.ServerClientMessageHeader>(headerData);
			if (response.header.compressed)
			{
				payloadData = Assets.Scripts.Utils.Compression.Decompress(payloadData);
			}
			response.payload = payloadData;
			response.network = this;
			
			return response;
		}
		
		/// <summary>
		/// Blocks on the instance monitor while paused; Resume or Disconnect pulses it, and a
		/// stopped network also ends the wait.
		/// </summary>
		private bool waitIfPaused()
		{
			lock (this)
			{
				while (paused && state == NetworkConnectionState.Started)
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

		bool checkIfOutboundHasSyncRpc()
		{
			List<SocketCall> outboundItems = outbound.GetItems();
			foreach(SocketCall socketCall in outboundItems)
			{
				if (!(socketCall.messageListener is SendAuditChangeBatchCommand))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Static, so the token counter carries on across connection instances.
		/// </summary>
		private static int incrementalID = 1;
		/// <summary>
		/// Loop threads of every instance; each access locks on the list itself.
		/// </summary>
		private static List<Thread> runningThreads =  new List<Thread>();
		
		/// <summary>
		/// Can be called repeatedly and swallows close errors; the client and stream references are
		/// kept, and isConnected then reports the closed socket as down.
		/// </summary>
		private void disconnect()
		{
			if (stream != null)
			{
				try
				{
					Logger.InfoCh("comms", "Closing stream");
					stream.Close();
				}
				catch (Exception)
				{
					//not innterested in failure
				}
			}
			if (client != null && client.Client != null && client.Connected)
			{
				try
				{
					client.GetStream().Close();
				}
				catch (Exception)
				{
					//not innterested in failure
				}
				try
				{
					Logger.InfoCh("comms", "Closing client");
					client.Close();
				}
				catch (Exception)
				{
					//not innterested in failure
				}
			}
			Logger.InfoCh("comms", "Disconnected");
		}

		/// <summary>
		/// Listeners are called on the background loop thread.
		/// </summary>
		public bool RunsOnMainThread()
		{
			return false;
		}
	}
	
}
