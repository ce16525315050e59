/*
 * Runs a TCP listener on a free loopback port in a background thread and installs a
 * TestGameManager whose socket configuration points at it, so RequestManager talks to this test
 * and no real server. Each frame the client sends is decoded into a Frame and recorded in
 * received. The listener answers pings itself and hands every other frame to the answer delegate,
 * along with a running count of requests. Each test sets answer first, then calls Send, then
 * inspects the outcome and the recorded frames. Frames are a 4-byte total length, a 4-byte header
 * length, the header and the payload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Xunit;

namespace Game.Tests.network
{
	/// <summary>
	/// RequestManager with OldNetworkConnection against a listener on 127.0.0.1 run by the test.
	/// </summary>
	public class RequestManagerTests : IDisposable
	{
		/// <summary>
		/// One decoded client frame: the header parsed with SANetworkSerializer and the payload
		/// kept as raw bytes.
		/// </summary>
		private class Frame
		{
			public ClientServerMessageHeader header;
			public byte[] payload;
		}

		/// <summary>
		/// A bare RpcCommand whose request is empty; Send attaches the onSuccess and onError
		/// handlers.
		/// </summary>
		private class TestCommand : RpcCommand
		{
			public override BaseReq buildReq()
			{
				return new BaseReq();
			}
		}

		/// <summary>
		/// A GameManager that hands RequestManager this test's socket configuration; its two empty
		/// overrides stand in for the base class's steps.
		/// </summary>
		private class TestGameManager : GameManager
		{
			private SocketConfiguration socket;

			public static void Install(SocketConfiguration socket)
			{
				TestGameManager gm = new TestGameManager();
				gm.socket = socket;
				gm.versionInfo = new VersionInfo { version = "test" };
				// Set directly as the shared instance, so GameManager.instance returns this
				// manager for the rest of the test.
				_instance = gm;
				// commsRetryEnabled = 1 turns retries on; ReplyWithAnotherTokenIsRetried relies on
				// this to see the request arrive a second time.
				GlobalSettings comms = new GlobalSettings { commsRetryEnabled = 1, commsCommandTimeout = 12000, commsAuditCommandTimeout = 45000, commsRPCTimeout = 4000, commsWaitTime = 100 };
				gm.SetGameConfig(new GameConfig(new GameConfigTo { globalSettings = comms }));
			}

			public override SocketConfiguration GetSocketConfiguration()
			{
				return socket;
			}

			protected override void UpdateDeviceFilteringFromConfig()
			{
			}

			protected override void AddTroopGeneratorBuildingsToConfig(GameConfig config)
			{
			}
		}

		/// <summary>
		/// Port 0 lets the system choose a free port; the constructor reads the real one back from
		/// LocalEndpoint.
		/// </summary>
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		/// <summary>
		/// Filled by the listener thread under a lock and read by the test after Send returns.
		/// </summary>
		private readonly List<Frame> received = new List<Frame>();
		private readonly SANetworkSerializer headerModel = new SANetworkSerializer();
		private readonly PersistenceSerializer payloadModel = new PersistenceSerializer();
		// Answers each request frame (the ping frame is answered by the listener itself).
		private Func<Frame, int, Tuple<ServerClientMessageHeader, byte[]>> answer;

		public RequestManagerTests()
		{
			listener.Start();
			// Marked as a background thread so an accept still blocking does not keep the test
			// process alive.
			new Thread(Serve) { IsBackground = true }.Start();
			SocketConfiguration config = new SocketConfiguration();
			config.host = "127.0.0.1";
			config.port = ((IPEndPoint)listener.LocalEndpoint).Port;
			config.useSsl = false;
			TestGameManager.Install(config);
		}

		/// <summary>
		/// The client is disposed first, then the listener is stopped, which makes AcceptTcpClient
		/// throw and ends Serve. Finally the shared GameManager is cleared so the next test
		/// installs its own.
		/// </summary>
		public void Dispose()
		{
			GameManager.instance.getRequestManager().Dispose();
			listener.Stop();
			GameManager.DestroyForTestsOnly();
		}

		/// <summary>
		/// Accepts one connection at a time and reads frames until the client closes it, then waits
		/// for the next connection. The requests counter runs across connections and counts only
		/// non-ping frames, so n is 0 for the first real request.
		/// </summary>
		private void Serve()
		{
			try
			{
				int requests = 0;
				while (true)
				{
					using (TcpClient client = listener.AcceptTcpClient())
					{
						Stream stream = client.GetStream();
						Frame frame;
						while ((frame = ReadFrame(stream)) != null)
						{
							lock (received) { received.Add(frame); }
							if (frame.header.service == "ping")
							{
								WriteFrame(stream, new ServerClientMessageHeader { tokenid = "ping" }, new byte[0]);
								continue;
							}
							Tuple<ServerClientMessageHeader, byte[]> reply = answer(frame, requests++);
							WriteFrame(stream, reply.Item1, reply.Item2);
						}
					}
				}
			}
			catch (Exception)
			{
				// the listener was stopped
			}
		}

		/// <summary>
		/// Returns null when the stream ends before a length prefix arrives, which ends the loop
		/// for that connection. The prefix counts everything after itself: a 10-byte header and a
		/// 20-byte payload give 4 + 10 + 20 = 34, so the payload length is 34 - 4 - 10 = 20.
		/// </summary>
		private Frame ReadFrame(Stream stream)
		{
			byte[] length = ReadExactly(stream, 4);
			if (length == null)
			{
				return null;
			}
			byte[] data = ReadExactly(stream, IOUtil.byteArrayToInt(length));
			int headerLength = IOUtil.byteArrayToInt(new byte[] { data[0], data[1], data[2], data[3] });
			Frame frame = new Frame();
			frame.header = (ClientServerMessageHeader)headerModel.Deserialize(new MemoryStream(data, 4, headerLength), null, typeof(ClientServerMessageHeader));
			frame.payload = new byte[data.Length - 4 - headerLength];
			Buffer.BlockCopy(data, 4 + headerLength, frame.payload, 0, frame.payload.Length);
			return frame;
		}

		/// <summary>
		/// Stream.Read may return fewer bytes than asked, so it loops until count bytes are read;
		/// if the stream ends first it returns null and drops the partial bytes.
		/// </summary>
		private static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] data = new byte[count];
			int offset = 0;
			while (offset < count)
			{
				int n = stream.Read(data, offset, count - offset);
				if (n == 0)
				{
					return null;
				}
				offset += n;
			}
			return data;
		}

		/// <summary>
		/// Writes the layout ReadFrame expects. The frame is built in memory and written to the
		/// socket in a single call.
		/// </summary>
		private void WriteFrame(Stream stream, ServerClientMessageHeader header, byte[] payload)
		{
			MemoryStream headerBytes = new MemoryStream();
			headerModel.Serialize(headerBytes, header);
			MemoryStream frame = new MemoryStream();
			frame.Write(IOUtil.intToByteArray(4 + (int)headerBytes.Length + payload.Length), 0, 4);
			frame.Write(IOUtil.intToByteArray((int)headerBytes.Length), 0, 4);
			headerBytes.WriteTo(frame);
			frame.Write(payload, 0, payload.Length);
			frame.WriteTo(stream);
		}

		/// <summary>
		/// Encodes a reply body with the same PersistenceSerializer the test uses to decode request
		/// payloads.
		/// </summary>
		private byte[] Bytes(BaseResp resp)
		{
			MemoryStream stream = new MemoryStream();
			payloadModel.Serialize(stream, resp);
			return stream.ToArray();
		}

		/// <summary>
		/// Echoes the request's tokenid so the client can match the reply to its pending command.
		/// </summary>
		private static ServerClientMessageHeader ReplyTo(Frame frame)
		{
			return new ServerClientMessageHeader { tokenid = frame.header.tokenid };
		}

		/// <summary>
		/// Sends req through RequestManager and hands the reply to the command as its coroutine
		/// would; returns the command with onSuccess / onError recorded.
		/// </summary>
		private BaseResp[] Send(BaseReq req)
		{
			// Slot 0 receives the response passed to onSuccess and slot 1 the one passed to
			// onError; the slot not used stays null.
			BaseResp[] outcome = new BaseResp[2];
			TestCommand command = new TestCommand();
			command.onSuccess = r => outcome[0] = r;
			command.onError = r => outcome[1] = r;
			RequestManager requestManager = GameManager.instance.getRequestManager();
			requestManager.reconnect();
			Assert.NotNull(requestManager.send(req, command));
			DateTime deadline = DateTime.Now.AddSeconds(10);
			while (command.response == null && DateTime.Now < deadline)
			{
				Thread.Sleep(10);
			}
			Assert.NotNull(command.response);
			// The response has arrived on the network side; calling onResponse here is what routes
			// it to onSuccess or onError.
			command.onResponse(command.response);
			return outcome;
		}

		[Fact]
		public void RequestArrivesFramedAfterThePingAndTheReplyReachesTheSuccessHandler()
		{
			// Every request gets an OK body marked "fine", so only the success handler should see
			// it.
			answer = (frame, n) => Tuple.Create(ReplyTo(frame), Bytes(new BaseResp { status = ReqRepStatus.OK, errorMessage = "fine" }));

			BaseResp[] outcome = Send(new BaseReq { type = ReqRepType.SyncProfile });

			Assert.Equal("fine", outcome[0].errorMessage);
			Assert.Null(outcome[1]);
			// Two frames arrive: the ping first, then the request.
			Assert.Equal(2, received.Count);
			Assert.Equal("ping", received[0].header.service);
			Assert.Equal("ping", received[0].header.tokenid);
			Assert.Empty(received[0].payload);
			Assert.Equal("gameservice", received[1].header.service);
			// The request's tokenid starts with the command's full type name followed by "-".
			Assert.StartsWith(typeof(TestCommand).FullName + "-", received[1].header.tokenid);
			BaseReq sent = (BaseReq)payloadModel.Deserialize(new MemoryStream(received[1].payload), null, typeof(BaseReq));
			Assert.Equal(ReqRepType.SyncProfile, sent.type);
		}

		[Fact]
		public void ReplyWithAnotherTokenIsRetried()
		{
			// The first request (n == 0) gets a reply with a token it does not expect; the resent
			// request gets its own token back.
			answer = (frame, n) => Tuple.Create(n == 0 ? new ServerClientMessageHeader { tokenid = "other" } : ReplyTo(frame),
				Bytes(new BaseResp { status = ReqRepStatus.OK }));

			BaseResp[] outcome = Send(new BaseReq());

			Assert.NotNull(outcome[0]);
			List<Frame> requests = received.FindAll(f => f.header.service != "ping");
			Assert.Equal(2, requests.Count);
			// The retry resends the same token instead of making a new one.
			Assert.Equal(requests[0].header.tokenid, requests[1].header.tokenid);
		}

		[Fact]
		public void CompressedReplyIsUnpacked()
		{
			answer = (frame, n) =>
			{
				MemoryStream packed = new MemoryStream();
				// Disposing the GZipStream before ToArray writes the gzip trailer;
				// MemoryStream.ToArray still works after the stream is closed.
				using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress))
				{
					byte[] raw = Bytes(new BaseResp { status = ReqRepStatus.OK, errorMessage = "unpacked" });
					gzip.Write(raw, 0, raw.Length);
				}
				ServerClientMessageHeader header = ReplyTo(frame);
				header.compressed = true;
				return Tuple.Create(header, packed.ToArray());
			};

			BaseResp[] outcome = Send(new BaseReq());

			Assert.Equal("unpacked", outcome[0].errorMessage);
		}

		[Fact]
		public void FailingGatewayStatusGoesToTheFailurePath()
		{
			answer = (frame, n) =>
			{
				ServerClientMessageHeader header = ReplyTo(frame);
				// The body says OK, but the gateway status alone has to send the reply to onError.
				header.status = GatewayStatus.SERVER_ERROR;
				return Tuple.Create(header, Bytes(new BaseResp { status = ReqRepStatus.OK }));
			};

			BaseResp[] outcome = Send(new BaseReq());

			Assert.Null(outcome[0]);
			Assert.NotNull(outcome[1]);
		}
	}
}
