// Stand-in for the game server (the real one is not available here): starts and stops its TCP game port and its HTTP server list.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
	public class Server
	{
		public const int DEFAULT_PORT = 8283;
		public const int DEFAULT_HTTP_PORT = 8080;

		readonly World world = new World();
		readonly Handlers handlers;
		readonly ServerListHttp http;
		readonly List<Session> sessions = new List<Session>();
		TcpListener listener;
		// The other channels' game ports (the first channel's is Port), each on its own loopback address.
		TcpListener[] channelListeners;
		Thread acceptThread;
		volatile bool running;

		public int Port { get; private set; }
		public int HttpPort { get { return http.Port; } }
		public World World { get { return world; } }
		// Each channel's game port, by server id - 1; channel N listens on 127.0.0.N.
		public int[] ChannelPorts { get; private set; }
		public int RoundSeconds { get { return handlers.roundSeconds; } set { handlers.roundSeconds = value; } }

		public Server()
		{
			handlers = new Handlers(world);
			http = new ServerListHttp(world);
		}

		// Port 0 takes a free port; the chosen ports are in Port and HttpPort.
		// clientVersion / patchVersion: the versions this server serves (0 serves the version the client sends).
		public void Start(int port = DEFAULT_PORT, int httpPort = DEFAULT_HTTP_PORT, int clientVersion = 0, int patchVersion = 0)
		{
			handlers.clientVersion = clientVersion;
			handlers.patchVersion = patchVersion;

			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;

			channelListeners = new TcpListener[World.ChannelNames.Length - 1];
			ChannelPorts = new int[World.ChannelNames.Length];
			ChannelPorts[0] = Port;
			for (int i = 1; i < ChannelPorts.Length; i++)
			{
				channelListeners[i - 1] = new TcpListener(ChannelAddress(i + 1), port == 0 ? 0 : port + i);
				channelListeners[i - 1].Start();
				ChannelPorts[i] = ((IPEndPoint)channelListeners[i - 1].LocalEndpoint).Port;
			}

			http.GamePort = Port;
			http.ChannelPorts = ChannelPorts;
			http.Start(httpPort);

			running = true;
			acceptThread = new Thread(() => AcceptLoop(listener, 1)) { IsBackground = true, Name = "GameServer.Accept" };
			acceptThread.Start();
			for (int i = 1; i < ChannelPorts.Length; i++)
			{
				TcpListener channelListener = channelListeners[i - 1];
				int channel = i + 1;
				new Thread(() => AcceptLoop(channelListener, channel)) { IsBackground = true, Name = "GameServer.Accept" + channel }.Start();
			}
		}

		// Channel N's address, 127.0.0.N, as separate channel servers have their own.
		public static IPAddress ChannelAddress(int channel)
		{
			return new IPAddress(new byte[] { 127, 0, 0, (byte)channel });
		}

		public void Stop()
		{
			running = false;
			try { listener.Stop(); } catch (Exception) { }
			foreach (TcpListener channelListener in channelListeners)
			{
				try { channelListener.Stop(); } catch (Exception) { }
			}
			http.Stop();

			Session[] open;
			lock (sessions)
			{
				open = sessions.ToArray();
				sessions.Clear();
			}
			foreach (Session session in open)
			{
				session.Close();
			}
		}

		void AcceptLoop(TcpListener listener, int channel)
		{
			while (running)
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

				Session session = new Session(client, handlers);
				session.channel = channel;
				lock (sessions)
				{
					sessions.RemoveAll(s => s.closed);
					sessions.Add(session);
				}
				session.Run();
			}
		}
	}
}
