// Stand-in for the game server (the real one is not available here): one client's TCP connection.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using sylefen;

namespace GameServer
{
	public class Session
	{
		readonly TcpClient client;
		readonly NetworkStream stream;
		readonly Handlers handlers;
		readonly object sendLock = new object();
		readonly DateTime startedAt = DateTime.UtcNow;

		public Player player;
		// The channel (server id in the server list) whose port the client connected to.
		public int channel = 1;
		public bool closed;

		public Session(TcpClient client, Handlers handlers)
		{
			this.client = client;
			this.handlers = handlers;
			client.NoDelay = true;
			stream = client.GetStream();
		}

		public long Time
		{
			get { return (long)(DateTime.UtcNow - startedAt).TotalMilliseconds; }
		}

		public void Run()
		{
			Thread thread = new Thread(ReadLoop) { IsBackground = true, Name = "GameServer.Session" };
			thread.Start();
		}

		void ReadLoop()
		{
			try
			{
				Packet packet;
				while ((packet = PacketCodec.Read(stream)) != null)
				{
					Log("<-", packet.type);
					try
					{
						handlers.Handle(this, packet);
					}
					catch (Exception ex)
					{
						Console.Error.WriteLine("GameServer: " + packet.type + " failed: " + ex);
					}
				}
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is ObjectDisposedException))
				{
					Console.Error.WriteLine("GameServer: read failed: " + ex);
				}
			}
			finally
			{
				Close();
			}
		}

		public void Send(Packet.Type type, IExtensible message)
		{
			Send(PacketCodec.Make(type, message, Time));
		}

		public void Send(Packet packet)
		{
			Log("->", packet.type);
			byte[] frame = PacketCodec.Encode(packet);
			lock (sendLock)
			{
				try
				{
					stream.Write(frame, 0, frame.Length);
					stream.Flush();
				}
				catch (Exception)
				{
				}
			}
		}

		// Each packet but the keep-alive, with the player it is from or for.
		void Log(string direction, Packet.Type type)
		{
			if (type != Packet.Type.Ping && type != Packet.Type.SyncPong)
			{
				Console.WriteLine("GameServer: " + direction + " " + type + (player != null ? " (" + player.name + ")" : ""));
			}
		}

		public void Close()
		{
			closed = true;
			handlers.Disconnected(this);
			try { client.Close(); } catch (Exception) { }
		}
	}
}
