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
		Thread acceptThread;
		volatile bool running;

		public int Port { get; private set; }
		public int HttpPort { get { return http.Port; } }
		public World World { get { return world; } }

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

			http.GamePort = Port;
			http.Start(httpPort);

			running = true;
			acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer.Accept" };
			acceptThread.Start();
		}

		public void Stop()
		{
			running = false;
			try { listener.Stop(); } catch (Exception) { }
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

		void AcceptLoop()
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
