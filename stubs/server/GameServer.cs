// Stands in for the game's server: accepts the client's socket on 127.0.0.1 and speaks its frames.
// A frame is [N: 4 bytes big-endian][H: 4 bytes big-endian][header, H bytes][payload], N = 4 + H + payload length.
// The client opens with a "ping" frame and reads one frame back; every other frame carries a BaseReq
// and is answered with a BaseResp, both through the project's PersistenceSerializer.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;

namespace Server
{
	public class GameServer : IDisposable
	{
		private readonly PersistenceSerializer serializer = new PersistenceSerializer();
		private static readonly com.torvinex.network.SANetworkSerializer headerSerializer = new com.torvinex.network.SANetworkSerializer();
		private readonly Answers answers = new Answers();
		private TcpListener listener;
		private int port;

		public GameServer(int port)
		{
			this.port = port;
		}

		/// <summary>What the server holds and answers from (its players' states, its options).</summary>
		public Answers Answers
		{
			get { return answers; }
		}

		public int Port
		{
			get { return port; }
		}

		public void Start()
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(AcceptLoop) { IsBackground = true }.Start();
		}

		/// <summary>For tests: a copy of the state this server holds for the player (by clide), or null.</summary>
		public PlayerStateTO PlayerState(string clide)
		{
			lock (answers)
			{
				PlayerStateTO state = answers.StateOf(clide);
				return state == null ? null : (PlayerStateTO)serializer.DeepClone(state);
			}
		}

		/// <summary>For tests: changes the state the server holds for a player (as earlier play would have left it).</summary>
		public void ChangePlayer(string clide, Action<PlayerStateTO> change)
		{
			lock (answers)
			{
				change(answers.StateOf(clide));
			}
		}

		/// <summary>The server's settings (the gates; serverData.json "settings"): tests may change them.</summary>
		public ServerSettings Settings
		{
			get { return answers.Settings; }
		}

		/// <summary>For tests: serves a changed game config from now on.</summary>
		public void ChangeConfig(Action<GameConfigTo> change)
		{
			lock (answers)
			{
				GameConfigTo config = GameData.Config();
				change(config);
				answers.ChangeConfig(config);
			}
		}

		/// <summary>For tests: answers a request as it does a client's, for the player with this ticket (none for a login).</summary>
		public BaseResp Answer(BaseReq request, string ticket = null)
		{
			lock (answers)
			{
				return answers.Answer(new ClientServerMessageHeader { service = "test", authentication = ticket }, request);
			}
		}

		/// <summary>For tests: the ticket of a player (by clide), to send requests as its client does.</summary>
		public string Ticket(string clide)
		{
			lock (answers)
			{
				return answers.TicketOf(clide);
			}
		}

		/// <summary>For tests: the global chat messages players have reported.</summary>
		public System.Collections.Generic.List<GlobalChatTO> ReportedChats()
		{
			lock (answers)
			{
				return answers.ReportedChats();
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}

		private void AcceptLoop()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		private void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					byte[] frame;
					while ((frame = ReadFrame(stream)) != null)
					{
						int headerLength = ReadInt(frame, 0);
						ClientServerMessageHeader header;
						using (MemoryStream ms = new MemoryStream(frame, 4, headerLength))
						{
							header = (ClientServerMessageHeader)headerSerializer.Deserialize(ms, null, typeof(ClientServerMessageHeader));
						}
						ServerClientMessageHeader reply = new ServerClientMessageHeader();
						reply.tokenid = header.tokenid;
						reply.status = GatewayStatus.OK;
						reply.timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
						byte[] payload = new byte[0];
						if (header.service != "ping")
						{
							BaseReq request;
							using (MemoryStream ms = new MemoryStream(frame, 4 + headerLength, frame.Length - 4 - headerLength))
							{
								request = (BaseReq)serializer.Deserialize(ms, null, typeof(BaseReq));
							}
							// The answer is written out under the lock too, since it holds the shared player state.
							lock (answers)
							{
								using (MemoryStream ms = new MemoryStream())
								{
									serializer.Serialize(ms, answers.Gate(header, request, reply) ?? answers.Answer(header, request));
									payload = ms.ToArray();
								}
							}
							if (header.supportsCompression)
							{
								payload = Assets.Scripts.Utils.Compression.Compress(payload);
								reply.compressed = true;
							}
						}
						WriteFrame(stream, reply, payload);
					}
				}
				catch (IOException)
				{
				}
				catch (Exception e)
				{
					Console.WriteLine("connection dropped: " + e);
				}
			}
		}

		private static byte[] ReadFrame(Stream stream)
		{
			byte[] length = ReadExactly(stream, 4);
			return length == null ? null : ReadExactly(stream, ReadInt(length, 0));
		}

		private static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] data = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(data, read, count - read);
				if (n == 0)
				{
					return null;
				}
				read += n;
			}
			return data;
		}

		private static void WriteFrame(Stream stream, ServerClientMessageHeader header, byte[] payload)
		{
			byte[] headerBytes;
			using (MemoryStream ms = new MemoryStream())
			{
				headerSerializer.Serialize(ms, header);
				headerBytes = ms.ToArray();
			}
			using (MemoryStream frame = new MemoryStream())
			{
				WriteInt(frame, 4 + headerBytes.Length + payload.Length);
				WriteInt(frame, headerBytes.Length);
				frame.Write(headerBytes, 0, headerBytes.Length);
				frame.Write(payload, 0, payload.Length);
				byte[] bytes = frame.ToArray();
				stream.Write(bytes, 0, bytes.Length);
			}
			stream.Flush();
		}

		private static int ReadInt(byte[] data, int offset)
		{
			return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
		}

		private static void WriteInt(Stream stream, int value)
		{
			stream.WriteByte((byte)(value >> 24));
			stream.WriteByte((byte)(value >> 16));
			stream.WriteByte((byte)(value >> 8));
			stream.WriteByte((byte)value);
		}
	}
}
