// Stand-in for the game server (the real one is not available here): each request answered with the result the client waits for.
using System;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		const int SUCCESS = 0;
		const int FAILED = -1;
		const int NOT_SUPPORTED_VERSION = -8;
		const int NOT_SUPPORTED_PATCH = -338;

		// Packet.Type -> the sylefen message of the same name, and request -> its result type ("X" -> "XResult", "XRequest" -> "XResult").
		static readonly Dictionary<Packet.Type, Type> messageTypes = new Dictionary<Packet.Type, Type>();
		static readonly Dictionary<Packet.Type, Packet.Type> resultTypes = new Dictionary<Packet.Type, Packet.Type>();

		// Room events passed on as they are to the other players in the sender's room.
		static readonly HashSet<Packet.Type> relayed = new HashSet<Packet.Type> {
			Packet.Type.FireCustomEvent, Packet.Type.FireMultiCustomEvent, Packet.Type.UnitMove, Packet.Type.UnitMoveShort,
			Packet.Type.UnitMoveShort2, Packet.Type.ShotSkill, Packet.Type.StopSkill, Packet.Type.UnitAttacked,
			Packet.Type.SkillAttacked, Packet.Type.SelfAttacked, Packet.Type.EventTouched
		};

		// Requests that the client sends without waiting for an answer.
		static readonly HashSet<Packet.Type> unanswered = new HashSet<Packet.Type> {
			Packet.Type.SyncPong, Packet.Type.TrackPage, Packet.Type.UpdatePushToken, Packet.Type.ToggleInviteRoomOption,
			Packet.Type.ToggleAddFriendOption, Packet.Type.ChangePlayerMode, Packet.Type.ChangeAllowObservation, Packet.Type.GET_COLLECT
		};

		static Handlers()
		{
			Assembly messages = typeof(Packet).Assembly;
			Dictionary<string, Packet.Type> byName = new Dictionary<string, Packet.Type>();
			foreach (FieldInfo field in typeof(Packet.Type).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				Packet.Type value = (Packet.Type)field.GetValue(null);
				byName[field.Name] = value;
				Type type = messages.GetType("sylefen." + field.Name);
				if (type != null && typeof(IExtensible).IsAssignableFrom(type) && !messageTypes.ContainsKey(value))
				{
					messageTypes.Add(value, type);
				}
			}

			foreach (KeyValuePair<Packet.Type, Type> pair in messageTypes)
			{
				string name = pair.Value.Name;
				Packet.Type result;
				if (byName.TryGetValue(name + "Result", out result)
					|| (name.EndsWith("Request") && byName.TryGetValue(name.Substring(0, name.Length - 7) + "Result", out result)))
				{
					if (messageTypes.ContainsKey(result))
					{
						resultTypes[pair.Key] = result;
					}
				}
			}
		}

		readonly World world;

		// The client version and patch version this server serves; 0 serves the version the client sends.
		public int clientVersion;
		public int patchVersion;

		public Handlers(World world)
		{
			this.world = world;
		}

		public void Handle(Session session, Packet packet)
		{
			Type messageType;
			object request = messageTypes.TryGetValue(packet.type, out messageType) ? PacketCodec.GetMessage(packet, messageType) : null;

			lock (world.sync)
			{
				switch (packet.type)
				{
				case Packet.Type.Ping:
					session.Send(Packet.Type.Ping, new SyncPing { time = session.Time });
					return;
				case Packet.Type.Login:
					HandleLogin(session, (Login)request);
					return;
				case Packet.Type.QueryPlayer:
					HandleQueryPlayer(session, (QueryPlayer)request);
					return;
				case Packet.Type.CreateAccount:
					HandleCreateAccount(session, (CreateAccount)request);
					return;
				case Packet.Type.NameCheck:
					HandleNameCheck(session, (NameCheck)request);
					return;
				case Packet.Type.BuyItem:
					HandleBuyItem(session, (BuyItem)request);
					return;
				case Packet.Type.UseItem:
					HandleUseItem(session, (UseItem)request);
					return;
				case Packet.Type.UnequipItem:
					HandleUnequipItem(session, (UnequipItem)request);
					return;
				case Packet.Type.SellItem:
					HandleSellItem(session, (SellItem)request);
					return;
				case Packet.Type.EquipEmblem:
					HandleEquipEmblem(session, (EquipEmblem)request);
					return;
				case Packet.Type.SendSelectBestFriend:
					HandleAskPlayer(session, packet.type, ((SendSelectBestFriend)request).playerID);
					return;
				case Packet.Type.SendConfession:
					HandleAskPlayer(session, packet.type, ((SendConfession)request).playerID);
					return;
				case Packet.Type.AnswerBestFriend:
					HandleAnswerPlayer(session, packet.type, ((AnswerBestFriend)request).playerID, ((AnswerBestFriend)request).accept);
					return;
				case Packet.Type.AnswerConfession:
					HandleAnswerPlayer(session, packet.type, ((AnswerConfession)request).playerID, ((AnswerConfession)request).accept);
					return;
				case Packet.Type.PetRename:
					HandlePetRename(session, (PetRename)request);
					return;
				case Packet.Type.GiftItem:
				{
					GiftItem gift = (GiftItem)request;
					session.Send(Packet.Type.GiftItemResult, new GiftItemResult { status = FAILED, message = PurchaseRefusal(gift.signedData), itemID = gift.dataID });
					return;
				}
				case Packet.Type.InputCoupon:
					session.Send(Packet.Type.InputCouponResult, new InputCouponResult { status = FAILED, message = "This coupon is not valid." });
					return;
				case Packet.Type.ToggleInviteRoomOption:
					HandleToggleInviteRoomOption(session, (ToggleInviteRoomOption)request);
					return;
				case Packet.Type.ToggleAddFriendOption:
					HandleToggleAddFriendOption(session, (ToggleAddFriendOption)request);
					return;
				case Packet.Type.LabQueryInfo:
					HandleLabQueryInfo(session);
					return;
				case Packet.Type.LabRequest:
					HandleLabRequest(session, (LabRequest)request);
					return;
				case Packet.Type.JoinEvent:
					HandleJoinEvent(session, (JoinEvent)request);
					return;
				case Packet.Type.SceneChange:
					if (session.player != null)
					{
						session.player.scene = ((SceneChange)request).scene;
					}
					return;
				case Packet.Type.GetRooms:
					HandleGetRooms(session);
					return;
				case Packet.Type.CreateRoom:
				case Packet.Type.CreateSubRoom:
					HandleCreateRoom(session, PacketCodec.GetMessage<CreateSubRoom>(packet) ?? new CreateSubRoom());
					return;
				case Packet.Type.JoinRoom:
				{
					JoinRoom join = (JoinRoom)request;
					HandleJoinRoom(session, join.roomID, join.secret);
					return;
				}
				case Packet.Type.JoinSecretSubRoom:
				{
					JoinSecretSubRoom join = (JoinSecretSubRoom)request;
					HandleJoinRoom(session, join.id, join.secret);
					return;
				}
				case Packet.Type.LeaveRoom:
					LeaveRoom(session.player);
					return;
				case Packet.Type.StartGame:
					HandleStartGame(session);
					return;
				case Packet.Type.ChatReport:
					HandleChatReport(session);
					return;
				case Packet.Type.UnitMove:
					HandleUnitMove(session, (UnitMove)request);
					return;
				case Packet.Type.UnitMoveShort:
					HandleUnitMoveShort(session, (UnitMoveShort)request);
					return;
				case Packet.Type.UnitAttacked:
					HandleUnitAttacked(session, (UnitAttacked)request);
					return;
				case Packet.Type.ShotSkill:
					HandleShotSkill(session, (ShotSkill)request);
					return;
				case Packet.Type.Say:
					HandleSay(session, (Say)request);
					return;
				case Packet.Type.GetFriends:
					HandleGetFriends(session);
					return;
				case Packet.Type.FollowFriend:
					HandleFollowFriend(session, (FollowFriend)request);
					return;
				case Packet.Type.AddFriend:
					HandleAddFriend(session, (AddFriend)request);
					return;
				case Packet.Type.RemoveFriend:
					HandleRemoveFriend(session, (RemoveFriend)request);
					return;
				case Packet.Type.SetRecommendFriend:
					HandleSetRecommendFriend(session, (SetRecommendFriend)request);
					return;
				case Packet.Type.SetFriendComment:
					HandleSetFriendComment(session, (SetFriendComment)request);
					return;
				case Packet.Type.RequestPostbox:
					HandleRequestPostbox(session);
					return;
				case Packet.Type.RequestGetPost:
					HandleRequestGetPost(session, (RequestGetPost)request);
					return;
				case Packet.Type.GetClan:
				case Packet.Type.CreateClan:
				case Packet.Type.InviteClan:
				case Packet.Type.AcceptClanInvite:
				case Packet.Type.UnregisterClan:
				case Packet.Type.DestroyClan:
				case Packet.Type.SetClanComment:
				case Packet.Type.DepositClanGameMoney:
				case Packet.Type.BanClanMember:
				case Packet.Type.SetClanMemberAs:
				case Packet.Type.ChangeClanMaster:
				case Packet.Type.ChangeClanMark:
				case Packet.Type.ChangeClanName:
					HandleClan(session, packet.type, request);
					return;
				case Packet.Type.FireCustomEvent:
					if (HandleKickEvent(session, (FireCustomEvent)request))
						return;
					break;
				case Packet.Type.RequestKickPlayer:
					if (session.player != null && session.player.room != null)
						VoteKick(session.player, ((RequestKickPlayer)request).playerID);
					return;
				case Packet.Type.SpecialActionRequest:
					if (session.player != null)
					{
						SpecialAction action = new SpecialAction { unitID = session.player.id, actionItemID = ((SpecialActionRequest)request).actionItemID };
						SendToRoom(session.player, Packet.Type.SpecialAction, action, true);
					}
					return;
				}

				if (relayed.Contains(packet.type))
				{
					if (session.player != null && session.player.room != null)
					{
						foreach (Player other in session.player.room.players)
						{
							if (other != session.player && other.session != null)
							{
								other.session.Send(packet);
							}
						}
					}
				}
				else if (resultTypes.ContainsKey(packet.type))
				{
					session.Send(resultTypes[packet.type], (IExtensible)MakeResult(session, request, messageTypes[resultTypes[packet.type]]));
				}
				else if (!unanswered.Contains(packet.type))
				{
					Console.WriteLine("GameServer: no answer for " + packet.type);
				}
			}
		}

		public void Disconnected(Session session)
		{
			lock (world.sync)
			{
				Player player = session.player;
				if (player == null)
				{
					return;
				}
				LeaveRoom(player);
				player.session = null;
				session.player = null;
			}
		}

		void HandleLogin(Session session, Login login)
		{
			LoginResult result = new LoginResult();
			if (clientVersion != 0 && login.clientVersion != clientVersion)
			{
				result.status = NOT_SUPPORTED_VERSION;
				result.message = "A new version is available. Please update the game.";
			}
			else if (patchVersion != 0 && login.patchVersion != patchVersion)
			{
				result.status = NOT_SUPPORTED_PATCH;
				result.message = "New game data is available. The game will restart.";
			}
			else
			{
				Player player = world.FindByUserID(login.userID, login.accountType);
				if (player == null)
				{
					result.status = FAILED;
					result.message = "There is no account with this ID.";
				}
				else if (!string.IsNullOrEmpty(player.password) && player.password != login.password)
				{
					result.status = FAILED;
					result.message = "The ID or password is wrong.";
				}
				else
				{
					if (player.session != null && player.session != session)
					{
						Session old = player.session;
						Disconnected(old);
					}
					player.session = session;
					session.player = player;

					result.status = SUCCESS;
					result.message = string.Empty;
					result.player = player.ToTPlayer();
					result.channel = new TChannel { type = 0, name = World.ChannelNames[session.channel - 1], serverID = session.channel };
					result.changeChannel = login.changeChannel;
					result.inviteRoomOption = player.inviteRoomOption;
					result.addFriendOption = player.addFriendOption;
					AddNotices(result, player);
				}
			}
			session.Send(Packet.Type.LoginResult, result);
		}

		void HandleQueryPlayer(Session session, QueryPlayer query)
		{
			Player found = query.type == (int)QueryPlayer.Type.NICKNAME ? world.FindByName(query.value) : world.FindByUserID(query.value, query.accountType);
			session.Send(Packet.Type.QueryPlayerResult, new QueryPlayerResult { status = SUCCESS, message = string.Empty, player = found != null ? found.ToTPlayer() : null });
		}

		void HandleCreateAccount(Session session, CreateAccount create)
		{
			CreateAccountResult result = new CreateAccountResult();
			bool guest = string.IsNullOrEmpty(create.userID);
			if (!guest && world.FindByUserID(create.userID, create.accountType) != null)
			{
				result.status = FAILED;
				result.message = "This ID is already in use.";
			}
			else if (world.FindByName(create.name) != null)
			{
				result.status = FAILED;
				result.message = "This nickname is already in use.";
			}
			else if (World.IsBadName(create.name))
			{
				result.status = FAILED;
				result.message = "This nickname cannot be used.";
			}
			else
			{
				Player player = world.AddAccount(create.userID, create.password, create.name, create.email, create.accountType);
				result.status = SUCCESS;
				result.message = string.Empty;
				result.guestID = guest ? player.userID : string.Empty;
			}
			session.Send(Packet.Type.CreateAccountResult, result);
		}

		void HandleNameCheck(Session session, NameCheck check)
		{
			NameCheckResult result = new NameCheckResult();
			if (string.IsNullOrEmpty(check.name) || check.name.Trim().Length == 0)
			{
				result.status = FAILED;
				result.message = "Please enter a nickname.";
			}
			else if (world.FindByName(check.name) != null)
			{
				result.status = FAILED;
				result.message = "This nickname is already in use.";
			}
			else if (World.IsBadName(check.name))
			{
				result.status = FAILED;
				result.message = "This nickname cannot be used.";
			}
			else
			{
				result.status = SUCCESS;
				result.message = "This nickname is available.";
			}
			session.Send(Packet.Type.NameCheckResult, result);
		}

		static string PurchaseRefusal(string signedData)
		{
			return string.IsNullOrEmpty(signedData) ? "Not enough money." : "The purchase could not be verified.";
		}

		TPlayer MyTPlayer(Session session)
		{
			return session.player != null ? session.player.ToTPlayer() : null;
		}

		void HandleGetRooms(Session session)
		{
			GetRoomsResult result = new GetRoomsResult();
			foreach (Room room in world.Rooms)
			{
				result.rooms.Add(room.ToStub());
			}
			result.userCount = world.Online().Count;
			result.boardText = string.Empty;
			session.Send(Packet.Type.GetRoomsResult, result);
		}

		void HandleCreateRoom(Session session, CreateSubRoom create)
		{
			Player player = session.player;
			if (player == null)
			{
				return;
			}
			LeaveRoom(player);
			Room room = world.AddRoom(create.name, create.mode, create.playerLimit, create.secret, player.id, true);
			EnterRoom(player, room);
		}

		void HandleJoinRoom(Session session, long roomID, string secret)
		{
			Player player = session.player;
			Room room = world.FindRoom(roomID);
			if (player == null || room == null || room.players.Count >= room.maxPlayers
				|| (!string.IsNullOrEmpty(room.secret) && room.secret != secret))
			{
				session.Send(Packet.Type.Alert, new Alert { text = JoinRefusal(room) });
				session.Send(Packet.Type.JoinRoomResult, new JoinRoomResult());
				return;
			}
			if (player.room != room)
			{
				LeaveRoom(player);
				EnterRoom(player, room);
			}
		}

		void EnterRoom(Player player, Room room)
		{
			room.players.Add(player);
			player.room = room;
			SendToRoom(player, Packet.Type.PlayerJoinedRoom, new PlayerJoinedRoom { player = player.ToTPlayer() }, false);
			player.session.Send(Packet.Type.WelcomeRoom, new WelcomeRoom { room = room.ToTRoom() });
			SendToRoom(player, Packet.Type.RoomStateChanged, new RoomStateChanged { room = room.ToTRoom() }, true);
			SendToRoom(player, Packet.Type.FireCustomEvent, new FireCustomEvent { type = CUSTOM_PLAYERS_CHANGED }, true);
			JoinField(player);
		}

		void LeaveRoom(Player player)
		{
			if (player == null || player.room == null)
			{
				return;
			}
			Room room = player.room;
			SendToRoom(player, Packet.Type.PlayerLeftRoom, new PlayerLeftRoom { playerID = player.id }, false);
			LeaveField(player, room);
			room.players.Remove(player);
			player.room = null;
			if (room.players.Count == 0)
			{
				world.RemoveRoom(room);
				return;
			}
			if (room.masterPlayerID == player.id)
			{
				room.masterPlayerID = room.players[0].id;
			}
			SendToRoom(room.players[0], Packet.Type.RoomStateChanged, new RoomStateChanged { room = room.ToTRoom() }, true);
			SendToRoom(room.players[0], Packet.Type.FireCustomEvent, new FireCustomEvent { type = CUSTOM_PLAYERS_CHANGED }, true);
		}

		void HandleSay(Session session, Say say)
		{
			Player player = session.player;
			if (player == null)
			{
				return;
			}
			say.playerID = player.id;
			say.unitName = player.name;

			// Everyone in the sender's room hears it, the sender included; outside rooms, everyone in the lobby of the sender's channel.
			List<Player> listeners = player.room != null ? player.room.players : world.Online().FindAll(p => p.room == null && p.session.channel == session.channel);
			foreach (Player listener in listeners)
			{
				if (listener.session != null)
				{
					listener.session.Send(Packet.Type.Say, say);
				}
			}
		}

		void SendToRoom(Player player, Packet.Type type, IExtensible message, bool includeSelf)
		{
			if (player.room == null)
			{
				if (includeSelf && player.session != null)
				{
					player.session.Send(type, message);
				}
				return;
			}
			foreach (Player other in player.room.players)
			{
				if ((includeSelf || other != player) && other.session != null)
				{
					other.session.Send(type, message);
				}
			}
		}

		// A result with status success, the request's fields of the same name copied back, the player where the result carries one.
		object MakeResult(Session session, object request, Type resultType)
		{
			object result = Activator.CreateInstance(resultType);
			foreach (PropertyInfo property in resultType.GetProperties())
			{
				if (property.GetCustomAttribute<ProtoMemberAttribute>() == null)
				{
					continue;
				}

				PropertyInfo source = request != null ? request.GetType().GetProperty(property.Name) : null;
				if (source != null && source.PropertyType == property.PropertyType && source.GetCustomAttribute<ProtoMemberAttribute>() != null)
				{
					if (property.CanWrite)
					{
						property.SetValue(result, source.GetValue(request));
					}
					else if (property.GetValue(result) is System.Collections.IList list && source.GetValue(request) is System.Collections.IEnumerable items)
					{
						foreach (object item in items)
						{
							list.Add(item);
						}
					}
				}
				else if (property.Name == "status" && property.PropertyType == typeof(int))
				{
					property.SetValue(result, SUCCESS);
				}
				else if (property.Name == "message" && property.PropertyType == typeof(string))
				{
					property.SetValue(result, string.Empty);
				}
				else if (property.PropertyType == typeof(TPlayer) && property.CanWrite)
				{
					property.SetValue(result, MyTPlayer(session));
				}
				else if (property.PropertyType == typeof(TLab) && property.CanWrite)
				{
					property.SetValue(result, new TLab());
				}
			}
			return result;
		}
	}
}
