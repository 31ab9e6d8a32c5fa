/*
 * Drives the real game client through whole lobby scenarios against a game server that each test
 * starts on its own and stops in a finally block. The client's side is moved through the static
 * Play helpers: log in as a guest, call the scene's click handlers or send UI messages, then run
 * frames until a condition holds. A second connection, OtherPlayer, speaks the packet protocol
 * directly so a test can act as another player and read what the server sends that player. Tests
 * share the static player loop through the "PlayerLoop" collection, so they run one at a time.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using sylefen;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Joining the "PlayerLoop" collection keeps these tests from running in parallel with others
	/// that drive the same static loop and scenes.
	/// </summary>
	[Collection("PlayerLoop")]
	public class LobbyTests
	{
		// A second player: the test's own connection to the stand-in server, logged in under its own id.
		class OtherPlayer : System.IDisposable
		{
			/// <summary>
			/// Closed by Dispose. Closing it also ends the reader thread, because its blocking read
			/// then returns null or throws.
			/// </summary>
			readonly TcpClient client;
			/// <summary>
			/// Filled by the reader thread and drained by Receive on the test thread. The blocking
			/// collection lets the two threads share it without a lock.
			/// </summary>
			readonly BlockingCollection<Packet> received = new BlockingCollection<Packet>();

			public OtherPlayer(GameServer.Server server, string userID, int channel = 1)
			{
				// Channels are counted from 1 and ChannelPorts from 0, so channel 2 connects to
				// the port at index 1.
				client = new TcpClient(GameServer.Server.ChannelAddress(channel).ToString(), server.ChannelPorts[channel - 1]);
				new Thread(() =>
				{
					try
					{
						Packet p;
						// Reads until the stream ends (null) or the socket is closed. The empty
						// catch lets Dispose end the thread quietly instead of failing the test
						// run.
						while ((p = GameServer.PacketCodec.Read(client.GetStream())) != null)
							received.Add(p);
					}
					catch (System.Exception) { }
				}) { IsBackground = true }.Start();
				// Account creation and login each wait for their result before the next step.
				// Without these waits a caller's first Send could reach the server before this
				// player is logged in.
				Send(Packet.Type.CreateAccount, new CreateAccount { userID = userID, name = userID, accountType = Constants.AccountType.GUEST });
				Receive<CreateAccountResult>(Packet.Type.CreateAccountResult);
				Send(Packet.Type.Login, new Login { userID = userID, accountType = Constants.AccountType.GUEST });
				Receive<LoginResult>(Packet.Type.LoginResult);
			}

			public void Send(Packet.Type type, IExtensible message)
			{
				// Every packet goes out with time 0. It is encoded into a single frame and written
				// whole.
				byte[] frame = GameServer.PacketCodec.Encode(GameServer.PacketCodec.Make(type, message, 0));
				client.GetStream().Write(frame, 0, frame.Length);
			}

			// The next packet of the type (the others are passed over), as the game's main thread would wait for it.
			public T Receive<T>(Packet.Type type) where T : class
			{
				Packet p;
				// Each take waits up to 10 seconds. A packet of another type is dropped for good,
				// so a later Receive can't find it.
				while (received.TryTake(out p, 10000))
					if (p.type == type)
						return GameServer.PacketCodec.GetMessage<T>(p);
				// Null after 10 seconds with nothing left to take. A test that dereferences the
				// result then fails with a null reference instead of hanging.
				return null;
			}

			public void Dispose()
			{
				client.Close();
			}
		}

		[Fact]
		public void TheOwnerCreatesARoomSeesTheSecondPlayerJoinAndStartsTheGameWhoseClockGoesOnWhenTheyLeave()
		{
			// Every test starts its own server and stops it in finally, so the ports and the
			// server's state never carry over to the next test.
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				lobby.OnClickCreateRoom();
				lobby.roomNameInput.value = "Fun room";
				lobby.OnClickCreateRoomOK();
				// Both parts are needed: the scene can be active before the room data has arrived
				// from the server.
				Assert.True(Play.RunUntil(() => SceneManager.GetActiveScene().name == "TestingGround" && GameManager.Get().room != null));
				Assert.Equal("Fun room", GameManager.Get().room.name);

				using (OtherPlayer other = new OtherPlayer(server, "other"))
				{
					other.Send(Packet.Type.JoinRoom, new JoinRoom { roomID = GameManager.Get().room.id });
					// The joiner first gets the room itself, then a state change that must still
					// be WAITING because the owner has not started yet.
					Assert.NotNull(other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom));
					Assert.Equal(Room.State.WAITING, other.Receive<RoomStateChanged>(Packet.Type.RoomStateChanged).room.state);
					// The owner's client learns of the second player from the server. Index 1 of
					// players is the joiner, whose name must reach the second label.
					Assert.True(Play.RunUntil(() => GameManager.Get().room.troom.players.Count == 2));
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Game/roomPlayerLabels1/label") == GameManager.Get().room.troom.players[1].@public.name));

					Scene_Game.Get().OnClickStartGame();
					Assert.Equal(Room.State.START, other.Receive<RoomStateChanged>(Packet.Type.RoomStateChanged).room.state);
					Assert.True(Play.RunUntil(() => GameManager.Get().room.state == Room.State.START));
					// Lets the started round's clock run for 1.5 seconds of real time before the
					// second player's connection closes at the end of the using block.
					Thread.Sleep(1500);
				}
				// the room's state after the second player left carries what is left of the round, not the whole round
				Assert.True(Play.RunUntil(() => GameManager.Get().room.troom.players.Count == 1));
				// The 1.5-second wait means a timer still running from the round's start reads
				// below 59.5. A state that reset the round's time would fail here.
				Assert.True(GameManager.Get().room.timer < 59.5f);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void FollowingAFriendFromTheFriendsScreenEntersTheirRoomAndAFriendInNoneIsRefused()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				// The friend logs in before this client does, so FindByUserID finds them in the
				// server's world.
				using (OtherPlayer other = new OtherPlayer(server, "friend"))
				{
					Play.LoginAsGuest(server);
					GameServer.Player me = server.World.FindByID(GameManager.Get().myPlayer.id);
					GameServer.Player friend = server.World.FindByUserID("friend", Constants.AccountType.GUEST);
					// Friendship is set on the server's in-memory players, both ways, without
					// going through any friend-request packets.
					me.friends.Add(friend);
					friend.friends.Add(me);

					AwesomeSceneManager.Get().Load("Friend");
					Assert.True(Play.RunUntil(() => UnityEngine.GameObject.Find("Scene_Friend/friendListScrollView/Item_0") != null));
					// Selects the first friend in the list, the only one added, before following.
					UnityEngine.GameObject.Find("Scene_Friend/friendListScrollView/Item_0").SendMessage("OnInfo");
					Scene_Friend friends = (Scene_Friend)GameManager.Get().currentScene;
					friends.OnClickFollowFriend();
					// With the friend in no room, following is refused with the server's alert,
					// and the scene stays on the friends screen.
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Friend/root/panel_alert/messageLabel") == "Your friend is not in a room."));

					other.Send(Packet.Type.CreateSubRoom, new CreateSubRoom { name = "Their room", playerLimit = 4 });
					long roomID = other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom).room.id;
					// The same screen and selected friend are reused. Only the friend's state has
					// changed, since they now own a room.
					friends.OnClickFollowFriend();
					Assert.True(Play.RunUntil(() => SceneManager.GetActiveScene().name == "TestingGround" && GameManager.Get().room != null));
					Assert.Equal(roomID, GameManager.Get().room.id);
				}
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheRoomListShowsAnotherPlayersRoomAndItsCellJoinsIt()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				using (OtherPlayer other = new OtherPlayer(server, "owner"))
				{
					other.Send(Packet.Type.CreateSubRoom, new CreateSubRoom { name = "Their room", playerLimit = 4 });
					// The room exists before this client logs in, so it must come from the lobby's
					// first room list rather than from a later update.
					long roomID = other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom).room.id;

					Scene_Lobby lobby = Play.LoginAsGuest(server);
					// A cell's label reads "name (players/limit)". Here that is the owner alone in
					// a room of 4.
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/roomGrid/roomCellPrefab/nameLabel") == "Their room (1/4)"));

					UnityEngine.GameObject.Find("Scene_Lobby/roomGrid/roomCellPrefab").SendMessage("onClickCell");
					Assert.True(Play.RunUntil(() => SceneManager.GetActiveScene().name == "TestingGround" && GameManager.Get().room != null));
					Assert.Equal(roomID, GameManager.Get().room.id);
					// Two players: the owner and this client, which joined through the cell.
					Assert.Equal(2, GameManager.Get().room.troom.players.Count);
				}
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void AFullRoomGetsTheServersMessageAndTheLobbyStays()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				using (OtherPlayer other = new OtherPlayer(server, "owner"))
				{
					// A limit of 1 means the owner alone fills the room.
					other.Send(Packet.Type.CreateSubRoom, new CreateSubRoom { name = "Alone", playerLimit = 1 });
					other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom);

					Scene_Lobby lobby = Play.LoginAsGuest(server);
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/roomGrid/roomCellPrefab/nameLabel") == "Alone (1/1)"));
					UnityEngine.GameObject.Find("Scene_Lobby/roomGrid/roomCellPrefab").SendMessage("onClickCell");

					// The alert shows the text sent by the server.
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel") == "The room is full."));
					// Half a second of frames gives any wrong scene change time to happen, so the
					// check on the next line can catch it.
					Play.RunFor(0.5f);
					Assert.Same(lobby, GameManager.Get().currentScene);
				}
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void TheChannelListOffersTheServersChannelsAndChangingChannelLogsInThere()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				// Waits until the channel-move cooldown has gone below zero before opening the
				// list.
				Play.RunUntil(() => ChangeChannelManager.channelMoveCoolTime < 0f);
				lobby.OnClickChangeChannel();
				UnityEngine.Transform table = UnityEngine.GameObject.Find("Scene_Lobby/changeChannelPannel/channelTable").transform;
				// The table has one cell per channel offered by the server, and the second cell is
				// labelled "LOCAL 2".
				Assert.Equal(3, table.childCount);
				Assert.Equal("LOCAL 2", table.GetChild(1).GetComponent<ChannelCell>().channelLabel.text);

				// with no channel tapped, the login button does nothing
				UnityEngine.GameObject.Find("Scene_Lobby/changeChannelPannel").SendMessage("OnClickLogin");
				Play.RunFor(0.5f);
				// A null result means the alert's label was not found, so no alert was shown.
				Assert.Null(Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel"));

				// the third lets in level 10 and up: its message (a lost string of Module1, which reads as its number) and no move
				table.GetChild(2).GetComponent<ChannelCell>().OnClickCell();
				UnityEngine.GameObject.Find("Scene_Lobby/changeChannelPannel").SendMessage("OnClickLogin");
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel") == LocalizerUtility.Localized(sylefenSerializer.Module1.nr<string>(3014114671u))));
				// The refused move leaves the client on channel 1.
				Assert.Equal(1, GameManager.Get().channel.serverID);

				table.GetChild(1).GetComponent<ChannelCell>().OnClickCell();
				UnityEngine.GameObject.Find("Scene_Lobby/changeChannelPannel").SendMessage("OnClickLogin");

				// After a successful move the client is on channel 2, and the lobby's label names
				// the new channel.
				Assert.True(Play.RunUntil(() => GameManager.Get().channel.serverID == 2 && Play.TextAt("Scene_Lobby/channelLabel") == "LOCAL 2"));
				// The move happens without loading a new lobby scene.
				Assert.Same(lobby, GameManager.Get().currentScene);
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void ALobbyChatLineReachesTheOtherPlayerAndTheirsShowsInTheLobbyButAnEmptyLineIsNotSent()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				using (OtherPlayer other = new OtherPlayer(server, "other"))
				{
					Play.RunFor(0.5f);
					// A line of only spaces is submitted first. The first Say that the other
					// player receives must then be "Hello there". If the blank line had been sent,
					// it would have been taken first and the assertion would fail.
					lobby.chattingManager.input.value = "   ";
					lobby.chattingManager.OnSubmitChatting();
					lobby.chattingManager.input.value = "Hello there";
					lobby.chattingManager.OnSubmitChatting();
					Assert.Equal("Hello there", other.Receive<Say>(Packet.Type.Say).text);
					lobby.chattingManager.input.value = "Shit happens";
					lobby.chattingManager.OnSubmitChatting();
					// The word is masked before the line reaches the other player.
					Assert.Equal("**** happens", other.Receive<Say>(Packet.Type.Say).text);

					other.Send(Packet.Type.Say, new Say { text = "Hi back", type = (int)ChattingManager.Type.Clan });
					// The incoming Clan-type line is shown with that type's colour and markup, and
					// the sender's name is in front of the text.
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/chattingManager/_lastChat") == "[F474D1][c] other : Hi back[/c][-]"));
				}
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void TheLobbysWayToTheClanKeepsItsLevelGate()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				Play.RunFor(0.5f);
				lobby.OnClickClan();
				// The alert text is the localized format with 5 filled in, the level the clan
				// needs. The newly logged-in guest is below it, so the lobby stays.
				Assert.Equal(string.Format(LocalizerUtility.Localized("LOCK_CONTENT_INFO"), 5), Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel"));
				Play.RunFor(0.5f);
				Assert.Same(lobby, GameManager.Get().currentScene);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheTopBarShowsTheMoneyAndItsBackAsksToQuitTheGame()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Play.LoginAsGuest(server);
				// A new guest shows 0 in the top bar's "_gas" label.
				Assert.True(Play.RunUntil(() => Play.TextAt("Topbar/_gas") == "0"));
				Topbar.Get().OnClickBackBtn();
				// On the lobby, the back button asks to quit the game rather than going to another
				// scene.
				Assert.Equal(LocalizerUtility.Localized("Popup_GameEnd"), Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel"));
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void TheMegaphoneAsksOnceWithItsPriceAndReachesTheOtherPlayer()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				using (OtherPlayer other = new OtherPlayer(server, "other"))
				{
					Play.RunFor(0.5f);
					// Switches the chat input to the megaphone before the line is submitted.
					UnityEngine.GameObject.Find("Scene_Lobby/chattingManager/megaphoneSelect").SendMessage("OnTouchBtn");
					lobby.chattingManager.input.value = "Hear me all";
					lobby.chattingManager.OnSubmitChatting();
					// The first megaphone line opens a warning that shows the megaphone price from
					// GameData, inside the colour tag.
					Assert.Contains("[c0D2236]" + GameData.Get().megaPhonePrice + "[-]", Play.TextAt("Scene_Lobby/chattingManager/_megaphoneWarnAlert/_label"));

					UnityEngine.GameObject alert = UnityEngine.GameObject.Find("Scene_Lobby/chattingManager/_megaphoneWarnAlert");
					// The toggle comes before Use, so the warning is not shown again for the next
					// line.
					alert.SendMessage("OnClickToggle");
					alert.SendMessage("OnClickUse");
					Say say = other.Receive<Say>(Packet.Type.Say);
					Assert.Equal("Hear me all", say.text);
					Assert.Equal((int)ChattingManager.Type.Megaphone, say.type);

					// not asked again the same day
					lobby.chattingManager.input.value = "Again";
					lobby.chattingManager.OnSubmitChatting();
					// The second line reaches the other player with no click on the alert, so the
					// warning did not block it.
					Assert.Equal("Again", other.Receive<Say>(Packet.Type.Say).text);
				}
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AChatLineIsReportedFromTheLobby()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				using (OtherPlayer other = new OtherPlayer(server, "other"))
				{
					Play.RunFor(0.5f);
					other.Send(Packet.Type.Say, new Say { text = "Rude words", type = (int)ChattingManager.Type.Clan });
					// Lines received from other players are stored for reporting. The count of 1
					// means this incoming Clan line was stored.
					Assert.True(Play.RunUntil(() => GameManager.Get().reportChatObjects.Count == 1));

					lobby.OnClickReport();
					lobby.reportPanel.OnClickOk();
					// The report takes three steps: open the panel, confirm it, then confirm the
					// alert. The server's answer appears in the alert's label.
					UnityEngine.GameObject.Find("Scene_Lobby/root/panel_alert").SendMessage("onOK");
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel") == "Your report has been received."));
				}
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void FollowingARoomOnTheOtherChannelChangesChannelAndJoinsIt()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				// The owner is on channel 2 while this client logs in on channel 1, so following
				// the room needs a channel change.
				using (OtherPlayer other = new OtherPlayer(server, "owner", 2))
				{
					other.Send(Packet.Type.CreateSubRoom, new CreateSubRoom { name = "Over there", playerLimit = 4 });
					long roomID = other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom).room.id;

					Play.LoginAsGuest(server);
					// Waits for the channel-move cooldown, as a channel change is part of the
					// follow.
					Play.RunUntil(() => ChangeChannelManager.channelMoveCoolTime < 0f);
					// the device's invitation: SERVERID, a line break, ROOMID
					UnityEngine.GameObject.Find("AndroidManager").SendMessage("nativeHandleInvitedRoom", "2\n" + roomID);

					// Passes only when the client has moved to channel 2 and is inside that room.
					Assert.True(Play.RunUntil(() => SceneManager.GetActiveScene().name == "TestingGround" && GameManager.Get().room != null));
					Assert.Equal(2, GameManager.Get().channel.serverID);
					Assert.Equal(roomID, GameManager.Get().room.id);
				}
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void LeavingTheRoomGoesBackToTheLobbyWhichListsTheRoomsAgain()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				// The room is created without a name, so the lobby cell later reads " (1/8)".
				Play.LoginAsGuest(server).OnClickCreateRoom();
				Scene_Lobby.Get().OnClickCreateRoomOK();
				Assert.True(Play.RunUntil(() => Scene_Game.Get() != null && GameManager.Get().room != null));
				using (OtherPlayer other = new OtherPlayer(server, "other"))
				{
					other.Send(Packet.Type.JoinRoom, new JoinRoom { roomID = GameManager.Get().room.id });
					other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom);

					Scene_Game.Get().OnClickLeaveRoom();
					// The other player is told that this client left, with this client's player
					// id.
					Assert.Equal(GameManager.Get().myPlayer.id, other.Receive<PlayerLeftRoom>(Packet.Type.PlayerLeftRoom).playerID);
					// Back in the lobby, the list shows the room again: still open with the other
					// player alone in it, and a limit of 8 that was not set here.
					Assert.True(Play.RunUntil(() => Scene_Lobby.Get() != null && Play.TextAt("Scene_Lobby/roomGrid/roomCellPrefab/nameLabel") == " (1/8)"));
				}
			}
			finally
			{
				server.Stop();
			}
		}
		[Fact]
		public void ALockedRoomAsksForItsPasswordAndLetsTheRightOneIn()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				using (OtherPlayer other = new OtherPlayer(server, "owner"))
				{
					// A room with a secret is shown in the list like any other, and a click opens
					// the password prompt instead of joining.
					other.Send(Packet.Type.CreateSubRoom, new CreateSubRoom { name = "Locked", playerLimit = 4, secret = "1234" });
					other.Receive<WelcomeRoom>(Packet.Type.WelcomeRoom);

					Play.LoginAsGuest(server);
					Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/roomGrid/roomCellPrefab/nameLabel") == "Locked (1/4)"));
					UnityEngine.GameObject.Find("Scene_Lobby/roomGrid/roomCellPrefab").SendMessage("onClickCell");
					Panel_Input_Alert prompt = UnityEngine.GameObject.Find("Scene_Lobby/root/panel_alert_input").GetComponent<Panel_Input_Alert>();
					prompt.text = "1234";
					// Sets the prompt's text straight away and confirms it, as a player typing the
					// matching password would.
					prompt.onOK();

					Assert.True(Play.RunUntil(() => SceneManager.GetActiveScene().name == "TestingGround" && GameManager.Get().room != null));
					Assert.Equal("Locked", GameManager.Get().room.name);
				}
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
