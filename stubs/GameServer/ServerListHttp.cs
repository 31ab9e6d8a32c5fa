// Stand-in for the game server (the real one is not available here): the server list the client's ServerManager fetches over HTTP, and the ranking Scene_Ranking reads.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Collections.Generic;
using sylefen;

namespace GameServer
{
	// A minimal HTTP/1.0 responder on 127.0.0.1; the Host header is not looked at, since the client asks for www.game.example.
	public class ServerListHttp
	{
		// The keys are the values of the client's Comm constants that ServerManager.ParseJsonAndPut reads.
		const string KEY_NATION = "nation";
		const string KEY_SERVER_ID = "id";
		const string KEY_NAME = "name";
		const string KEY_ADDRESS = "address";
		const string KEY_DOMAIN = "domain";
		const string KEY_PORT = "port";
		const string KEY_USER_COUNT = "userCount";
		const string KEY_TYPE = "type";
		const string KEY_INSPECTION = "inspection";
		const string KEY_USE_LOGIN_SERVER = "useLoginServer";
		const string KEY_MAX_USER_COUNT = "maxUserCount";
		const string KEY_MIN_LEVEL = "minLevel";
		const string KEY_MAX_LEVEL = "maxLevel";

		TcpListener listener;
		Thread thread;
		volatile bool running;
		readonly World world;

		public int Port { get; private set; }
		public int GamePort { get; set; }
		public int[] ChannelPorts { get; set; }
		public string Nation { get; set; }

		public ServerListHttp(World world)
		{
			this.world = world;
			Nation = "ko";
		}

		public void Start(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			running = true;
			thread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer.Http" };
			thread.Start();
		}

		public void Stop()
		{
			running = false;
			try { listener.Stop(); } catch (Exception) { }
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
				ThreadPool.QueueUserWorkItem(_ => Serve(client));
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream, Encoding.ASCII);
					string requestLine = reader.ReadLine();
					string line;
					while ((line = reader.ReadLine()) != null && line.Length > 0) { }
					if (requestLine == null)
					{
						return;
					}

					string[] parts = requestLine.Split(' ');
					string path = parts.Length > 1 ? parts[1] : "/";
					int query = path.IndexOf('?');
					if (query >= 0)
					{
						path = path.Substring(0, query);
					}

					if (parts[0] == "GET" && (path == "/server_global.php" || path == "/server_test.php"))
					{
						Respond(stream, "200 OK", ServerListJson());
					}
					else if (parts[0] == "GET" && path.StartsWith("/ranking/"))
					{
						Console.WriteLine("GameServer: http GET " + path);
						Respond(stream, "200 OK", RankingJson(path));
					}
					else
					{
						Respond(stream, "404 Not Found", "");
					}
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("GameServer http: " + ex.Message);
				}
			}
		}

		static void Respond(Stream stream, string status, string body)
		{
			byte[] content = Encoding.UTF8.GetBytes(body);
			string head = "HTTP/1.0 " + status + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
			byte[] headBytes = Encoding.ASCII.GetBytes(head);
			stream.Write(headBytes, 0, headBytes.Length);
			stream.Write(content, 0, content.Length);
			stream.Flush();
		}

		public string ServerListJson()
		{
			List<object> channels = new List<object>();
			for (int i = 0; i < ChannelPorts.Length; i++)
			{
				channels.Add(Channel(i + 1, ChannelPorts[i]));
			}
			return JsonSerializer.Serialize(channels);
		}

		Dictionary<string, object> Channel(int id, int port)
		{
			Dictionary<string, object> server = new Dictionary<string, object>();
			server[KEY_NATION] = Nation;
			server[KEY_SERVER_ID] = id;
			server[KEY_NAME] = World.ChannelNames[id - 1];
			server[KEY_ADDRESS] = Server.ChannelAddress(id).ToString();
			server[KEY_DOMAIN] = "";
			server[KEY_PORT] = port;
			server[KEY_USER_COUNT] = world.PlayerCount;
			server[KEY_TYPE] = 0;
			server[KEY_INSPECTION] = "null";
			server[KEY_USE_LOGIN_SERVER] = false;
			server[KEY_MAX_USER_COUNT] = 1000;
			server[KEY_MIN_LEVEL] = World.ChannelMinLevels[id - 1];
			server[KEY_MAX_LEVEL] = -1;
			return server;
		}

		// GET /ranking/{type}/{nation}: Scene_Ranking's lists. Type 0 (experience) lists the players the server holds, by level;
		// the ladder, clan and defense lists have no records here, and the client reads "EMPTY_RESULT" as an empty list.
		string RankingJson(string path)
		{
			string[] parts = path.Split('/');
			if (parts.Length < 3 || parts[2] != "0")
			{
				return "EMPTY_RESULT";
			}

			List<TPlayer> players = new List<TPlayer>();
			lock (world.sync)
			{
				foreach (Player player in world.Accounts)
				{
					players.Add(player.ToTPlayer());
				}
			}
			players.Sort((a, b) => a.@public.level != b.@public.level ? b.@public.level.CompareTo(a.@public.level) : a.id.CompareTo(b.id));

			List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
			foreach (TPlayer player in players)
			{
				rows.Add(new Dictionary<string, object> {
					{ "key", "Scene_Ranking0" }, { "userrank", rows.Count + 1 }, { "userid", player.id }, { "nickname", player.@public.name },
					{ "level", player.@public.level }, { "exp", "0" }, { "playtoonrank", 1 } });
			}
			return rows.Count == 0 ? "EMPTY_RESULT" : JsonSerializer.Serialize(rows);
		}
	}
}
