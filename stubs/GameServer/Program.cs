// Stand-in for the game server (the real one is not available here): the console start, `dotnet run --project stubs/GameServer -- [options]`.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		// Options: --port N (GAME_SERVER_PORT), --http-port N (GAME_SERVER_HTTP_PORT),
		// --client-version N (GAME_SERVER_CLIENT_VERSION), --patch-version N (GAME_SERVER_PATCH_VERSION),
		// --player-level N (GAME_SERVER_PLAYER_LEVEL): the level a new account starts at,
		// --round-seconds N (GAME_SERVER_ROUND_SECONDS): how long a room's round runs.
		public static int Main(string[] args)
		{
			int port = Setting(args, "--port", "GAME_SERVER_PORT", Server.DEFAULT_PORT);
			int httpPort = Setting(args, "--http-port", "GAME_SERVER_HTTP_PORT", Server.DEFAULT_HTTP_PORT);
			int clientVersion = Setting(args, "--client-version", "GAME_SERVER_CLIENT_VERSION", 0);
			int patchVersion = Setting(args, "--patch-version", "GAME_SERVER_PATCH_VERSION", 0);
			int roundSeconds = Setting(args, "--round-seconds", "GAME_SERVER_ROUND_SECONDS", 60);

			Server server = new Server();
			server.World.newPlayerLevel = Setting(args, "--player-level", "GAME_SERVER_PLAYER_LEVEL", 1);
			server.RoundSeconds = roundSeconds;
			server.Start(port, httpPort, clientVersion, patchVersion);
			for (int i = 0; i < server.ChannelPorts.Length; i++)
			{
				Console.WriteLine("GameServer listening on " + Server.ChannelAddress(i + 1) + ":" + server.ChannelPorts[i] + " (game, channel " + World.ChannelNames[i] + ")");
			}
			Console.WriteLine("GameServer listening on http://127.0.0.1:" + server.HttpPort + "/ (server list; GAME_HOST=127.0.0.1:" + server.HttpPort + ")");

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();

			server.Stop();
			return 0;
		}

		static int Setting(string[] args, string option, string env, int fallback)
		{
			for (int i = 0; i < args.Length - 1; i++)
			{
				if (args[i] == option)
				{
					return int.Parse(args[i + 1]);
				}
			}
			string value = Environment.GetEnvironmentVariable(env);
			return string.IsNullOrEmpty(value) ? fallback : int.Parse(value);
		}
	}
}
