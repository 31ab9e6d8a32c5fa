using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game.Tests
{
	// Runs the game as the Host does, against a stand-in server of the test's own on free loopback ports.
	public static class Play
	{
		/// <summary>
		/// Ports of 0 let the server take free ones. GAME_HOST points the client at this server's
		/// HTTP port, so a test starts its server before it reaches the login screen.
		/// </summary>
		public static GameServer.Server StartServer(int clientVersion = 0)
		{
			GameServer.Server server = new GameServer.Server();
			server.Start(0, 0, clientVersion, 0);
			Environment.SetEnvironmentVariable("GAME_HOST", "127.0.0.1:" + server.HttpPort);
			return server;
		}

		// Runs frames (and lets the network threads run) until the condition holds or the seconds have passed.
		public static bool RunUntil(Func<bool> condition, float seconds = 20f)
		{
			// The scene hooks are set on every call, so scenes loaded by the frames run here
			// resolve through the Host's table, as they do when the Host runs.
			SceneManager.sceneTable = Host.SceneTable.Lookup;
			SceneManager.sceneMade = Host.SceneTable.OnSceneMade;
			Stopwatch clock = Stopwatch.StartNew();
			while (!condition())
			{
				// The limit is wall-clock time, but each frame moves the loop clock by the Host's
				// frame time, however long the frame takes.
				if (clock.Elapsed.TotalSeconds > seconds)
					return false;
				PlayerLoop.RunFrame(Host.InputRunner.FrameTime);
				// The sleep gives the network threads a turn between frames.
				Thread.Sleep(1);
			}
			return true;
		}

		public static void RunFor(float seconds)
		{
			// The condition never holds, so this always runs the whole time.
			RunUntil(() => false, seconds);
		}

		// A new player's login screen, with the server list read from the given server.
		public static Scene_Login ToLoginScreen(GameServer.Server server)
		{
			// With PlayerPrefs cleared, the client starts as a new player with no stored guest id.
			PlayerPrefs.DeleteAll();
			Scene_Login old = Scene_Login.Get();
			SceneManager.LoadScene(GameManager.Get().isSceneInitLoaded ? "00_Intro" : "Scene_Init");
			// Removing the handler before adding it keeps exactly one handler across repeated
			// calls.
			SceneManager.sceneLoaded -= Host.SceneTable.OnSceneLoaded;
			SceneManager.sceneLoaded += Host.SceneTable.OnSceneLoaded;
			// A login screen equal to old is the previous one still standing, so the wait is for a
			// different one.
			RunUntil(() => Scene_Login.Get() != null && Scene_Login.Get() != old);
			// the list as ServerManager last read it (its ServerMap getter would put the fixed fall-back list in)
			System.Reflection.FieldInfo map = typeof(ServerManager).GetField("_serverMap", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			// This waits until this server's port is in the list, so the login that follows goes
			// to this server.
			RunUntil(() => ((System.Collections.Generic.Dictionary<int, ServerManager.Server>)map.GetValue(ServerManager.Get())).Values.Any(s => s.port == server.Port));
			return Scene_Login.Get();
		}

		// The guest login, from the login screen to the lobby.
		public static Scene_Lobby LoginAsGuest(GameServer.Server server)
		{
			Scene_Lobby old = Scene_Lobby.Get();
			ToLoginScreen(server).OnLoginGuest();
			return InLobby(old);
		}

		// The guest of the given id logs in again from the login screen, as a new start with the same PlayerPrefs does.
		public static Scene_Lobby LoginAgain(GameServer.Server server, string guestID)
		{
			ToLoginScreen(server);
			PlayerPrefs.SetString(Constants.KEY_ID, guestID);
			PlayerPrefs.SetInt(Constants.KEY_LATEST_LOGIN_TYPE, Constants.AccountType.GUEST);
			Scene_Lobby old = Scene_Lobby.Get();
			Scene_Login.Get().OnLoginGuest();
			return InLobby(old);
		}

		// Runs until a lobby other than the old one is the scene and has stayed so for half a second: the login loads the
		// lobby again when its second LoginResult (after RequestValidateApk) comes.
		public static Scene_Lobby InLobby(Scene_Lobby old = null)
		{
			Scene_Lobby lobby = null;
			Stopwatch since = Stopwatch.StartNew();
			RunUntil(() =>
			{
				Scene_Lobby now = GameManager.Get().currentScene as Scene_Lobby;
				// Any change of scene, including to none, starts the half second again.
				if (now != lobby)
				{
					lobby = now;
					since.Restart();
				}
				return lobby != null && lobby != old && since.Elapsed.TotalSeconds > 0.5;
			});
			return Scene_Lobby.Get();
		}

		// The text that the on-screen label or text at the path shows.
		public static string TextAt(string path)
		{
			GameObject go = GameObject.Find(path);
			if (go == null)
				return null;
			// When an object has both components, the UILabel's text wins. A missing path or a
			// missing component gives null.
			UILabel label = go.GetComponent<UILabel>();
			if (label != null)
				return label.text;
			UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
			return text != null ? text.text : null;
		}
	}
}
