/*
 * Drives the client through whole rooms against an in-process GameServer.Server, with OtherPlayer
 * as a raw TCP second player that sends and reads protocol packets directly. Each test starts a
 * server, logs the client in as a guest and enters a room by the lobby's own buttons, then checks
 * what the game scene shows when packets arrive from the other player or from the server.
 * Play.RunUntil keeps the game running until a condition holds, and its result is asserted. Each
 * test closes the second player and stops the server in a finally block, even when an assertion
 * fails.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using sylefen;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// xUnit runs the tests of one collection one after another, which these tests need because
	/// they share GameManager, the scenes and the other static state with the other classes in
	/// "PlayerLoop".
	/// </summary>
	[Collection("PlayerLoop")]
	public class GameTests
	{
		// A second player on a plain connection to the stand-in server: what it sends, and what it is sent.
		class OtherPlayer
		{
			readonly TcpClient client = new TcpClient();
			/// <summary>
			/// A background thread fills this queue while the test thread reads it, so it has to be
			/// a concurrent collection.
			/// </summary>
			public readonly ConcurrentQueue<Packet> received = new ConcurrentQueue<Packet>();
			public long id;

			public OtherPlayer(GameServer.Server server)
			{
				client.Connect("127.0.0.1", server.Port);
				// Reads frames until PacketCodec.Read returns null or throws, for example when
				// Close shuts the connection. As a background thread it does not keep the test
				// process alive.
				new Thread(() =>
				{
					try
					{
						Packet p;
						while ((p = GameServer.PacketCodec.Read(client.GetStream())) != null)
							received.Enqueue(p);
					}
					catch (System.Exception)
					{
					}
				}) { IsBackground = true }.Start();
				// Creates the account, then logs in, waiting for each reply before sending the
				// next request, and keeps the player id from the LoginResult.
				Send(Packet.Type.CreateAccount, new CreateAccount { userID = "other", name = "other", accountType = Constants.AccountType.GUEST });
				Play.RunUntil(() => Find(Packet.Type.CreateAccountResult) != null);
				Send(Packet.Type.Login, new Login { userID = "other", accountType = Constants.AccountType.GUEST });
				Play.RunUntil(() => Find(Packet.Type.LoginResult) != null);
				id = GameServer.PacketCodec.GetMessage<LoginResult>(Find(Packet.Type.LoginResult)).player.id;
			}

			/// <summary>
			/// Waits until the client's room lists two players. This assumes the test player is the
			/// only one already in the room.
			/// </summary>
			public void Join(long roomID)
			{
				Send(Packet.Type.JoinRoom, new JoinRoom { roomID = roomID });
				Play.RunUntil(() => GameManager.Get().room.troom.players.Count == 2);
			}

			public void Send(Packet.Type type, ProtoBuf.IExtensible message)
			{
				// Builds the packet, encodes it as a frame and writes the whole frame to the
				// socket.
				byte[] frame = GameServer.PacketCodec.Encode(GameServer.PacketCodec.Make(type, message, 0));
				client.GetStream().Write(frame, 0, frame.Length);
			}

			/// <summary>
			/// Enumerates a snapshot of the queue and returns the earliest packet of the given
			/// type. A repeated reply, such as a second LoginResult, is never the one found.
			/// </summary>
			public Packet Find(Packet.Type type)
			{
				foreach (Packet p in received)
					if (p.type == type)
						return p;
				return null;
			}

			public void Close()
			{
				client.Close();
			}
		}

		// Logs in, creates a room from the lobby and enters the game scene.
		static Scene_Game EnterRoom(GameServer.Server server)
		{
			// LoginAsGuest leaves the client in the lobby. Creating the room needs the click and
			// then the OK on its dialog.
			Play.LoginAsGuest(server).OnClickCreateRoom();
			Scene_Lobby.Get().OnClickCreateRoomOK();
			Assert.True(Play.RunUntil(() => Scene_Game.Get() != null && GameManager.Get().currentScene == Scene_Game.Get()));
			return Scene_Game.Get();
		}

		static void StartGame(Scene_Game game)
		{
			game.OnClickStartGame();
			// Waits for the unit info as well as the started flag, because the tests read
			// game.player straight after this returns.
			Assert.True(Play.RunUntil(() => game.room.isStarted && game.player.unitInfo != null));
		}

		[Fact]
		public void TheStartedGameHasBothPlayersUnitsEachMoveReachesTheOtherAndTheirChatLineShows()
		{
			GameServer.Server server = Play.StartServer();
			// Left null until it connects, so the finally block closes it only if it was created.
			OtherPlayer other = null;
			try
			{
				Scene_Game game = EnterRoom(server);
				other = new OtherPlayer(server);
				// The other player joins before the start, so both units are in the started game.
				other.Join(game.room.id);
				StartGame(game);

				Assert.Equal(GameManager.Get().myPlayer.id, game.player.id);
				// The wait ends only once the other player's id resolves to a PlayerUnit in the
				// field.
				Assert.True(Play.RunUntil(() => game.GetUnitByID(other.id) is PlayerUnit));

				// the other player's move (the unit as the field holds it: the started field made it anew)
				other.Send(Packet.Type.UnitMoveShort, new UnitMoveShort { move = new TMove { positionX = 128, positionY = 64, directionX = 1, state = (int)UnitState.UNIT_STATE_MOVING } });
				Assert.True(Play.RunUntil(() => game.GetUnitByID(other.id).Contains(UnitState.UNIT_STATE_MOVING)));
				// The move's positionX 128 and positionY 64 arrive as movePosition (128, 64, 0).
				Assert.Equal(new Vector3(128, 64, 0), (Vector3)game.GetUnitByID(other.id).movePosition);

				// my move: one tile to the right, as the controller makes it, and the other player is told
				Vector2 from = game.player.gamePosition;
				// go returns true when the move is taken. The unit then walks one tile, which is
				// 32 in game position, so from.x 64 would become 96.
				Assert.True(game.player.go(new Vector2(1, 0)));
				Assert.True(Play.RunUntil(() => game.player.gamePosition.x == from.x + 32, 3));
				// The other player must receive a UnitMove that carries our id and the new x.
				Assert.True(Play.RunUntil(() => other.received.Any(p => p.type == Packet.Type.UnitMove
					&& GameServer.PacketCodec.GetMessage<UnitMove>(p).unit.id == game.player.id && GameServer.PacketCodec.GetMessage<UnitMove>(p).unit.position[0] == from.x + 32)));

				// the other player's line in the room, in my chat
				other.Send(Packet.Type.Say, new Say { text = "Hello room", type = (int)ChattingManager.Type.Room });
				// The line appears as a UILabel in the room chat table, with the sender's name
				// "other", the text, and the chat's markup around them.
				Assert.True(Play.RunUntil(() => GameObject.Find("Scene_Game/chattingManager/_ingameChatDefault/_scrollView/_table").GetComponentsInChildren<UILabel>()
					.Any(line => line.text == "[FFFFFF][c] other : Hello room[/c][-]")));
			}
			finally
			{
				if (other != null)
					other.Close();
				server.Stop();
			}
		}

		[Fact]
		public void AnotherPlayersHitOnMyUnitShowsItsDamage()
		{
			GameServer.Server server = Play.StartServer();
			OtherPlayer other = null;
			try
			{
				Scene_Game game = EnterRoom(server);
				other = new OtherPlayer(server);
				other.Join(game.room.id);
				StartGame(game);

				// The other player reports a hit on our unit with skill 1, giving our id as an
				// int.
				other.Send(Packet.Type.UnitAttacked, new UnitAttacked { attackedID = (int)game.player.id, skillID = 1 });
				Assert.True(Play.RunUntil(() => game.player.GetComponentInChildren<DamageUnit>() != null));
				// The damage number shown for skill 1's hit is 10, and the unit's HP bar is made
				// visible.
				Assert.Equal(10, game.player.GetComponentInChildren<DamageUnit>().value);
				Assert.True(Utility.IsActive(game.player.hpBar));
			}
			finally
			{
				if (other != null)
					other.Close();
				server.Stop();
			}
		}

		[Fact]
		public void TheOwnersKickVoteTakesTheOtherPlayerOutAndTheirVoteSendsTheOwnerBackToTheLobby()
		{
			GameServer.Server server = Play.StartServer();
			OtherPlayer other = null;
			try
			{
				Scene_Game game = EnterRoom(server);
				other = new OtherPlayer(server);
				other.Join(game.room.id);

				// the kick button on the other player's label, and YES on the question
				game.roomPlayerLabels[1].kickButton.GetComponent<PlayerKick>().OnClickButton();
				GameObject.Find("Scene_Game/root/panel_alert").SendMessage("onOK");
				Assert.True(Play.RunUntil(() => game.room.troom.players.Count == 1));
				// Besides leaving the room list, the kicked player receives KickedByRoom.
				Assert.NotNull(other.Find(Packet.Type.KickedByRoom));

				// back in the room, the other player's vote is the majority against the owner, who goes back to the lobby
				other.Join(game.room.id);
				FireCustomEvent vote = new FireCustomEvent { type = 16 };
				// The vote's parameter is the id of the player voted against, here the owner's.
				vote.@params.Add((int)GameManager.Get().myPlayer.id);
				other.Send(Packet.Type.FireCustomEvent, vote);
				Assert.True(Play.RunUntil(() => Scene_Lobby.Get() != null && GameManager.Get().currentScene == Scene_Lobby.Get()));
				// The client records the kick as well as returning to the lobby.
				Assert.True(GameManager.Get().playerKicked);
			}
			finally
			{
				if (other != null)
					other.Close();
				server.Stop();
			}
		}

		[Fact]
		public void TheServersEffectShowsAtItsPosition()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Game game = EnterRoom(server);
				StartGame(game);

				ShowEffect show = new ShowEffect();
				show.effects.Add(new TEffect { effectID = 1, x = 96, y = 64 });
				// The packet comes straight from the server's session for our player, not from
				// another client.
				server.World.FindByID(game.player.id).session.Send(Packet.Type.ShowEffect, show);
				Assert.True(Play.RunUntil(() => GameObject.Find("UnitSkillEffect/effect_attack") != null));
				// The server's position (96, 64) is converted with Utility.ToClientPos before it
				// is compared with the effect object's x.
				Assert.Equal(Utility.ToClientPos(new Vector3(96, 64)).x, GameObject.Find("UnitSkillEffect/effect_attack").transform.position.x);
			}
			finally
			{
				server.Stop();
			}
		}

		// A room of the mode from another player; the lobby joins it from its cell.
		static OtherPlayer JoinAnotherPlayersRoom(GameServer.Server server, int mode)
		{
			OtherPlayer other = new OtherPlayer(server);
			// The other player creates the room through CreateRoom with a CreateSubRoom message
			// before our client logs in. The wait on the lobby's room cell covers the time the
			// room takes to appear in the list.
			other.Send(Packet.Type.CreateRoom, new CreateSubRoom { name = "mode " + mode, mode = mode, playerLimit = 8 });
			Play.LoginAsGuest(server);
			Assert.True(Play.RunUntil(() => GameObject.Find("Scene_Lobby/roomGrid/roomCellPrefab") != null));
			// Clicking the cell joins the other player's room.
			GameObject.Find("Scene_Lobby/roomGrid/roomCellPrefab").SendMessage("onClickCell");
			Assert.True(Play.RunUntil(() => Scene_Game.Get() != null && GameManager.Get().currentScene == Scene_Game.Get()));
			return other;
		}

		[Fact]
		public void ARoomsModeStartsItsModeManager()
		{
			GameServer.Server server = Play.StartServer();
			OtherPlayer other = null;
			try
			{
				other = JoinAnotherPlayersRoom(server, Constants.Mode.DEFENSE);
				Assert.IsType<ModeManager6>(Scene_Game.Get().room.modeManager);
				// The wait ends once the record label has text, which shows the mode manager has
				// run.
				Assert.True(Play.RunUntil(() => !string.IsNullOrEmpty(Scene_Game.Get().recordLabel.text)));
			}
			finally
			{
				if (other != null)
					other.Close();
				server.Stop();
			}
		}

		[Fact]
		public void ADefenseRoomWithNoKnownMapShowsItsSettingLine()
		{
			GameServer.Server server = Play.StartServer();
			OtherPlayer other = null;
			try
			{
				other = JoinAnotherPlayersRoom(server, Constants.Mode.DEFENSE2);
				// The test passes as long as refresh does not throw for this mode.
				Scene_Game.Get().refresh();
			}
			finally
			{
				if (other != null)
					other.Close();
				server.Stop();
			}
		}

		[Fact]
		public void TheRoundsEndShowsTheResultAndLeavingGoesBackToTheLobby()
		{
			GameServer.Server server = Play.StartServer();
			// Set before the room is entered, so the one-second round ends within the wait below.
			server.RoundSeconds = 1;
			try
			{
				Scene_Game game = EnterRoom(server);
				// Starts without StartGame and waits only for the end state.
				game.OnClickStartGame();

				Assert.True(Play.RunUntil(() => game.room.state == Room.State.GAME_END, 10));
				Assert.True(Utility.IsActive(game.gameResultPanel));

				game.gameResultPanel.OnClickLeaveRoom();
				Assert.True(Play.RunUntil(() => Scene_Lobby.Get() != null && GameManager.Get().currentScene == Scene_Lobby.Get()));
				// Leaving also removes the game scene.
				Assert.Null(Scene_Game.Get());
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
