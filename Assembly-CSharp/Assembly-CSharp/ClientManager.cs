/// <summary>
/// Holds one GameClient each for the lobby, game and chat connections, and routes outgoing
/// sylefen.Packet messages to one of them. Static helpers reach the single instance through Get(),
/// so callers never hold the clients themselves. SendPacket builds or takes a packet and, when
/// GameManager's useGameServer flag is set, asks GetClient to choose a connection from the packet
/// type; otherwise every packet goes to the lobby client. Listeners are added to and removed from
/// all three clients together, and LateUpdate must be called each frame by whoever owns this
/// object. Connecting closes the old lobby or game connection first, and Close shuts all three
/// down.
/// </summary>
public class ClientManager
{
	/// <summary>
	/// Names the three connections held below; GetGameClient maps each value to its field.
	/// </summary>
	public enum ClientType { LOBBY, GAME, CHAT }

	// Singleton
	private static ClientManager _singleton = new ClientManager();
	public static ClientManager Get() { return _singleton; }
	/// <summary>
	/// Private so that _singleton stays the only instance and the three clients below exist exactly
	/// once.
	/// </summary>
	private ClientManager()
	{
	}

	/// <summary>
	/// Instance field initializers run before the constructor body, so all three clients exist as
	/// soon as _singleton is built, before any connect call.
	/// </summary>
	private GameClient lobbyClient = new GameClient(ClientType.LOBBY);
	private GameClient gameClient = new GameClient(ClientType.GAME);
	private GameClient chatClient = new GameClient(ClientType.CHAT);

	/// <summary>
	/// Returns the field for the given type; a cast integer outside the three enum values falls to
	/// default and yields null.
	/// </summary>
	private GameClient GetGameClient(ClientType type)
	{
		switch (type) {
		case ClientType.LOBBY:
			return lobbyClient;
		case ClientType.GAME:
			return gameClient;
		case ClientType.CHAT:
			return chatClient;
		default:
			return null;
		}
	}

	/// <summary>
	/// One listener is attached to every client, so it hears events from lobby, game and chat
	/// alike; adding it twice depends on how GameClient handles duplicates.
	/// </summary>
	public void AddListener(EventListener listener)
	{
		gameClient.addListener (listener);
		lobbyClient.addListener (listener);
		chatClient.addListener (listener);
	}

	/// <summary>
	/// Mirrors AddListener across the same three clients, so a listener added here should be
	/// removed here to detach it everywhere.
	/// </summary>
	public void RemoveListener(EventListener listener)
	{
		gameClient.removeListener (listener);
		lobbyClient.removeListener (listener);
		chatClient.removeListener (listener);
	}

	/// <summary>
	/// ClientManager has no base class, so the engine does not call this by itself; the owner must
	/// forward LateUpdate each frame. Clients are driven in the order game, lobby, chat.
	/// </summary>
	public void LateUpdate()
	{
		gameClient.LateUpdate ();
		lobbyClient.LateUpdate ();
		chatClient.LateUpdate ();
	}

	/// <summary>
	/// Closing first means a second call replaces the existing lobby connection rather than leaving
	/// the old one open beside the new one.
	/// </summary>
	public static void ConnectLobby(string address, int port)
	{
		Get().lobbyClient.close ();
		Get().lobbyClient.connect (address, port);
	}

	/// <summary>
	/// Same close-then-connect order as ConnectLobby, applied to the game connection only; lobby
	/// and chat are left as they are.
	/// </summary>
	public static void ConnectGame(string address, int port)
	{
		Get().gameClient.close ();
		Get().gameClient.connect (address, port);
	}

	/// <summary>
	/// Convenience overload: wraps the protobuf message in a Packet of the given type and sends it
	/// with the default withTime of true.
	/// </summary>
	public static void SendPacket(sylefen.Packet.Type packetType, ProtoBuf.IExtensible ext)
	{
		var packet = new sylefen.Packet { type = packetType };
		// The message body is attached to the packet by Utility.AppendValue before routing, so
		// only the packet type decides which client is used.
		Utility.AppendValue(packet, ext);
		SendPacket(packet);
	}

	/// <summary>
	/// withTime is passed through unchanged to GameClient.sendPacket; the third argument is always
	/// false from here.
	/// </summary>
	public static void SendPacket(sylefen.Packet p, bool withTime = true)
	{
		GameClient client;
		// With useGameServer off, every packet goes to the lobby client whatever its type, so
		// GetClient is consulted only when a separate game server is in use.
		if (GameManager.Get ().useGameServer)
			client = GetClient (p.type);
		else
			client = Get ().lobbyClient;
		// client comes from GetClient in the game-server path, and GetClient returns null for any
		// type not listed in its switch.
		client.sendPacket (p, withTime, false);
	}

	/// <summary>
	/// Closes all three clients, including chat, which the shown code never connects.
	/// </summary>
	public static void Close()
	{
		Get().gameClient.close();
		Get().lobbyClient.close();
		Get().chatClient.close();
	}

	/// <summary>
	/// Sorts packet types into three groups: account, item, room list, clan, friend, post and
	/// similar types go to the lobby; in-match unit, room and custom map types go to the game
	/// client; a small shared group depends on the current scene.
	/// </summary>
	private static GameClient GetClient(sylefen.Packet.Type type)
	{
		switch (type) 
		{
		// Request and result types are listed as pairs, so both directions of an exchange map to
		// the same connection.
		case sylefen.Packet.Type.Login:						// 100
		case sylefen.Packet.Type.LoginResult:					// 101
		case sylefen.Packet.Type.UseItem:				// 121
		case sylefen.Packet.Type.UseItemResult:					// 122
		case sylefen.Packet.Type.UnequipItem:					// 123
		case sylefen.Packet.Type.UnequipItemResult:					// 124
		case sylefen.Packet.Type.BuyItem:					// 125
		case sylefen.Packet.Type.BuyItemResult:						// 126
		case sylefen.Packet.Type.SellItem:			// 127
		case sylefen.Packet.Type.SellItemResult:				// 128
		case sylefen.Packet.Type.CreateAccount:				// 136
		case sylefen.Packet.Type.CreateAccountResult:				// 137
		case sylefen.Packet.Type.UpdatePushToken:				// 138
		case sylefen.Packet.Type.GetRooms:				// 143
		case sylefen.Packet.Type.GetRoomsResult:			// 144
		case sylefen.Packet.Type.JoinRoom:			// 145
		case sylefen.Packet.Type.JoinRoomResult:			// 146
		case sylefen.Packet.Type.CreateRoom:					// 149
		case sylefen.Packet.Type.CreateRoomResult:					// 150
		case sylefen.Packet.Type.JoinEvent:				// 152
		case sylefen.Packet.Type.JoinEventResult:				// 153
		case sylefen.Packet.Type.Rename:			// 154
		case sylefen.Packet.Type.RenameResult:			// 155
		case sylefen.Packet.Type.UnregisterClan:			// 158
		case sylefen.Packet.Type.UnregisterClanResult:			// 159
		case sylefen.Packet.Type.InviteClan:			// 161
		case sylefen.Packet.Type.InviteClanResult:			// 162
		case sylefen.Packet.Type.AcceptClanInvite:	// 163
		case sylefen.Packet.Type.AcceptClanInviteResult:				// 164
		case sylefen.Packet.Type.GetClan:			// 165
		case sylefen.Packet.Type.GetClanResult:					// 166
		case sylefen.Packet.Type.BanClanMember:				// 167
		case sylefen.Packet.Type.BanClanMemberResult:				// 168
		case sylefen.Packet.Type.CreateClan:					// 169
		case sylefen.Packet.Type.CreateClanResult:				// 170
		case sylefen.Packet.Type.DestroyClan:				// 171
		case sylefen.Packet.Type.DestroyClanResult:			// 172
		case sylefen.Packet.Type.TrackPage:		// 173
		case sylefen.Packet.Type.AdminCommand:					// 175
		case sylefen.Packet.Type.AdminCommandResult:				// 176
		case sylefen.Packet.Type.IncreaseClanMaxPlayers:				// 180
		case sylefen.Packet.Type.IncreaseClanMaxPlayersResult:				// 181
		case sylefen.Packet.Type.SetClanMemberAs:				// 182
		case sylefen.Packet.Type.SetClanMemberAsResult:				// 183
		case sylefen.Packet.Type.QueryBuyItem:					// 185
		case sylefen.Packet.Type.QueryBuyItemResult:				// 186
		case sylefen.Packet.Type.GetFriends:				// 188
		case sylefen.Packet.Type.GetFriendsResult:			// 189
		case sylefen.Packet.Type.AddFriend:				// 190
		case sylefen.Packet.Type.AddFriendResult:					// 191
		case sylefen.Packet.Type.RemoveFriend:						// 192
		case sylefen.Packet.Type.RemoveFriendResult:				// 193
		case sylefen.Packet.Type.SetRecommendFriend:				// 194
		case sylefen.Packet.Type.SetRecommendFriendResult:					// 195
		case sylefen.Packet.Type.SetFriendComment:			// 196
		case sylefen.Packet.Type.SetFriendCommentResult:						// 197
		case sylefen.Packet.Type.SetClanComment:					// 200
		case sylefen.Packet.Type.SetClanCommentResult:					// 201
		case sylefen.Packet.Type.FollowFriend:						// 202
		case sylefen.Packet.Type.FollowFriendResult:					// 203
		case sylefen.Packet.Type.ToggleInviteRoomOption:					// 211
		case sylefen.Packet.Type.DepositClanGameMoney:					// 212
		case sylefen.Packet.Type.DepositClanGameMoneyResult:					// 213
		case sylefen.Packet.Type.ChangeClanMark:					// 214
		case sylefen.Packet.Type.ChangeClanMarkResult:					// 215
		case sylefen.Packet.Type.ToggleAddFriendOption:							// 216
		case sylefen.Packet.Type.ChangeClanMaster:						// 217
		case sylefen.Packet.Type.ChangeClanMasterResult:						// 218
		case sylefen.Packet.Type.EquipEmblem:					// 237
		case sylefen.Packet.Type.EquipEmblemResult:				// 238
		case sylefen.Packet.Type.GetEmblemAlert:				// 239
		case sylefen.Packet.Type.NameCheck:						// 242
		case sylefen.Packet.Type.NameCheckResult:						// 243
		case sylefen.Packet.Type.RequestPostbox:						// 244
		case sylefen.Packet.Type.RequestPostboxResult:							// 245
		case sylefen.Packet.Type.RequestGetPost:				// 246
		case sylefen.Packet.Type.RequestGetPostResult:				// 247
		case sylefen.Packet.Type.GiftItem:					// 253
		case sylefen.Packet.Type.GiftItemResult:					// 254
		case sylefen.Packet.Type.LabQueryInfo:					// 255
		case sylefen.Packet.Type.LabQueryInfoResult:					// 256
		case sylefen.Packet.Type.LabRequest:				// 257
		case sylefen.Packet.Type.LabResult:			// 258
		case sylefen.Packet.Type.QueryPlayer:				// 259
		case sylefen.Packet.Type.QueryPlayerResult:				// 260
		case sylefen.Packet.Type.ChangeClanName:					// 261
		case sylefen.Packet.Type.ChangeClanNameResult:						// 262
		case sylefen.Packet.Type.ChangeAllowObservation:						// 263
		case sylefen.Packet.Type.RequestValidateApk:						// 264
		case sylefen.Packet.Type.RequestValidateApkResult:					// 265
		case sylefen.Packet.Type.InputCoupon:						// 270
		case sylefen.Packet.Type.InputCouponResult:						// 271
		case sylefen.Packet.Type.SendSelectBestFriend:					// 275
		case sylefen.Packet.Type.SendSelectBestFriendResult:			// 276
		case sylefen.Packet.Type.AnswerBestFriend:				// 277
		case sylefen.Packet.Type.AnswerBestFriendResult:				// 278
		case sylefen.Packet.Type.PetRename:					// 282
		case sylefen.Packet.Type.PetRenameResult:						// 283
		case sylefen.Packet.Type.PetNameColor:					// 286
		case sylefen.Packet.Type.PetNameColorResult:					// 287
		case sylefen.Packet.Type.CashLimit:				// 294
		case sylefen.Packet.Type.CashLimitResult:			// 295
			return Get ().lobbyClient;

		// Everything from here to the next return goes to the game connection, including LoginGame
		// and LoginGameResult, while Login and LoginResult above stay on the lobby.
		case sylefen.Packet.Type.UnitMove:					// 102
		case sylefen.Packet.Type.UnitJoined:					// 103
		case sylefen.Packet.Type.UnitLeft:					// 104
		case sylefen.Packet.Type.WelcomeField:				// 105
		case sylefen.Packet.Type.ShotSkill:			// 107
		case sylefen.Packet.Type.UnitUpdated:				// 108
		case sylefen.Packet.Type.UnitAttacked:					// 109
		case sylefen.Packet.Type.UnitSpawned:						// 110
		case sylefen.Packet.Type.EventTouched:			// 112
		case sylefen.Packet.Type.UnitMoveShort2:				// 113
		case sylefen.Packet.Type.SkillAttacked:		// 114
		case sylefen.Packet.Type.HitByUnit:						// 120
		case sylefen.Packet.Type.UpdateQuickSlot:			// 131
		case sylefen.Packet.Type.ShowCenterLabel:						// 134
		case sylefen.Packet.Type.FieldUpdated:			// 135
		case sylefen.Packet.Type.WelcomeRoom:			// 139
		case sylefen.Packet.Type.PlayerJoinedRoom:			// 140
		case sylefen.Packet.Type.PlayerLeftRoom:					// 141
		case sylefen.Packet.Type.RoomStateChanged:					// 142
		case sylefen.Packet.Type.LeaveRoom:					// 147
		case sylefen.Packet.Type.StartGame:					// 148
		case sylefen.Packet.Type.PlayerUpdated:				// 151
		case sylefen.Packet.Type.MakePublic:						// 156
		case sylefen.Packet.Type.MakePublicResult:					// 157
		case sylefen.Packet.Type.UpdateInfo:				// 174
		case sylefen.Packet.Type.PlayerPingUpdated:				// 179
		case sylefen.Packet.Type.KickedByRoom:			// 187
		case sylefen.Packet.Type.BuffAdded:					// 198
		case sylefen.Packet.Type.BuffRemoved:						// 199
		case sylefen.Packet.Type.RoomSummaryChanged:				// 206
		case sylefen.Packet.Type.EquipOneShotSkill:						// 207
		case sylefen.Packet.Type.UpdatedGameOptions:				// 208
		case sylefen.Packet.Type.SendInviteRoom:					// 209
		case sylefen.Packet.Type.SendInviteRoomResult:					// 210
		case sylefen.Packet.Type.PutItemTile:						// 219
		case sylefen.Packet.Type.ClearItemTiles:						// 220
		case sylefen.Packet.Type.VoteCustomMap:						// 221
		case sylefen.Packet.Type.VoteCustomMapResult:					// 222
		case sylefen.Packet.Type.IncreaseCustomMapSize:						// 223
		case sylefen.Packet.Type.IncreaseCustomMapSizeResult:						// 224
		case sylefen.Packet.Type.ChangeCustomMapName:			// 225
		case sylefen.Packet.Type.ChangeCustomMapNameResult:						// 226
		case sylefen.Packet.Type.SelectCustomMap:						// 227
		case sylefen.Packet.Type.SelectCustomMapResult:					// 228
		case sylefen.Packet.Type.Dialog:						// 229
		case sylefen.Packet.Type.DialogAnswer:				// 230
		case sylefen.Packet.Type.DialogEnd:					// 231
		case sylefen.Packet.Type.ShowDamage:						// 232
		case sylefen.Packet.Type.WeaponUpgrade:						// 233
		case sylefen.Packet.Type.WeaponUpgradeResult:						// 234
		case sylefen.Packet.Type.RoomPlayerUpdated:					// 235
		case sylefen.Packet.Type.SetCustomSetting:					// 236
		case sylefen.Packet.Type.RequestKickPlayer:						// 240
		case sylefen.Packet.Type.KickPlayerVoteStart:						// 241
		case sylefen.Packet.Type.SetGameSetting:					// 248
		case sylefen.Packet.Type.SetGameSettingResult:						// 249
		case sylefen.Packet.Type.MultiUnitJoined:						// 250
		case sylefen.Packet.Type.StopSkill:					// 251
		case sylefen.Packet.Type.ChangePlayerMode:					// 252
		case sylefen.Packet.Type.SendConfession:				// 266
		case sylefen.Packet.Type.SendConfessionResult:			// 267
		case sylefen.Packet.Type.AnswerConfession:				// 268
		case sylefen.Packet.Type.AnswerConfessionResult:					// 269
		case sylefen.Packet.Type.CreateSubRoom:					// 272
		case sylefen.Packet.Type.JoinSecretSubRoom:				// 273
		case sylefen.Packet.Type.ShowEffect:				// 274
		case sylefen.Packet.Type.PetRequest:					// 279
		case sylefen.Packet.Type.PetResult:					// 280
		case sylefen.Packet.Type.PetUpdated:				// 281
		case sylefen.Packet.Type.OccupationState:					// 284
		case sylefen.Packet.Type.UnitMoveShort:						// 288
		case sylefen.Packet.Type.SelfAttacked:			// 291
		case sylefen.Packet.Type.SpecialActionRequest:				// 292
		case sylefen.Packet.Type.SpecialAction:		// 293
		case sylefen.Packet.Type.LoginGame:		// 296
		case sylefen.Packet.Type.LoginGameResult:			// 297
			return Get ().gameClient;

		// These types are used both in and out of a match, so the target is chosen when the packet
		// is sent rather than fixed here.
		case sylefen.Packet.Type.Ping:					// 106
		case sylefen.Packet.Type.Say:				// 111
		case sylefen.Packet.Type.Alert:				// 160
		case sylefen.Packet.Type.SyncPing:					// 177
		case sylefen.Packet.Type.SyncPong:			// 178
		case sylefen.Packet.Type.FireCustomEvent:						// 184
		case sylefen.Packet.Type.ReportPlayer:				// 204
		case sylefen.Packet.Type.ReportPlayerResult:							// 205
		case sylefen.Packet.Type.SceneChange:				// 285
		case sylefen.Packet.Type.ChatReport:					// 289
		case sylefen.Packet.Type.ChatReportResult:		// 290
			// For example, a Say sent while GameManager's currentScene is a Scene_Game goes to the
			// game client; the same Say sent from any other scene goes to the lobby client.
			if (GameManager.Get ().currentScene is Scene_Game)
				return Get ().gameClient;
			return Get ().lobbyClient;

			return null;
		}
		// Reached by any packet type not named in the switch, which gives the caller a null
		// client.
		return null;
	}
}
