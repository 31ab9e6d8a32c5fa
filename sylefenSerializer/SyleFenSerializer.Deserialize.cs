public sealed partial class SyleFenSerializer : ProtoBuf.Meta.TypeModel {
	 /// <summary>
	 /// Entry point the protobuf-net runtime calls to read one object of a known type. The integer
	 /// key picks the target type, and value is the existing object to merge into, or null. Each
	 /// case casts value and passes it to the Read overload for that type, so overload resolution
	 /// at compile time picks the reader. Keys run without gaps from 0 to 256. A key must name the
	 /// same type on every side that uses the numbering, or the bytes in source are read as the
	 /// wrong message.
	 /// </summary>
	 protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
		 // The dispatch is a plain switch on the key with no lookup table, so adding a type means
		 // adding a case here with the same key number used elsewhere in the model.
		 switch(key) {
		 // Any key outside 0 to 256, including a negative one, falls through to here.
		 default:
			 // An unknown key reads nothing from source and gives null to the caller. The reader's
			 // position is left unchanged.
			 return null;
		 case 0:
			 // If value holds an object of some other class, the cast throws InvalidCastException
			 // before anything is read. If value is null, the cast succeeds and null is passed on.
			 return Read((sylefen.AcceptClanInvite)value, source);
		 case 1:
			 return Read((sylefen.AcceptClanInviteResult)value, source);
		 case 2:
			 return Read((sylefen.AddFriend)value, source);
		 case 3:
			 return Read((sylefen.AddFriendResult)value, source);
		 case 4:
			 return Read((sylefen.AdminCommand)value, source);
		 case 5:
			 return Read((sylefen.AdminCommandResult)value, source);
		 case 6:
			 return Read((sylefen.Alert)value, source);
		 case 7:
			 return Read((sylefen.AnswerBestFriend)value, source);
		 case 8:
			 return Read((sylefen.AnswerBestFriendResult)value, source);
		 case 9:
			 return Read((sylefen.AnswerConfession)value, source);
		 case 10:
			 return Read((sylefen.AnswerConfessionResult)value, source);
		 case 11:
			 // Enum-valued keys go through a helper rather than a direct cast. Unboxing a null
			 // object to an enum throws NullReferenceException, so the helper supplies the default
			 // instead.
			 return Read((sylefen.BanClanMember)value, source);
		 case 12:
			 return Read((sylefen.BanClanMemberResult)value, source);
		 case 13:
			 return Read((sylefen.BuffAdded)value, source);
		 case 14:
			 return Read((sylefen.BuffRemoved)value, source);
		 case 15:
			 return Read((sylefen.BuyItem)value, source);
		 case 16:
			 return Read((sylefen.BuyItemResult)value, source);
		 case 17:
			 return Read((sylefen.CashLimit)value, source);
		 case 18:
			 return Read((sylefen.CashLimitResult)value, source);
		 case 19:
			 return Read((sylefen.ChangeAllowObservation)value, source);
		 case 20:
			 // The helper named ReadAccountType reads the enum sylefen.EAccountType. The key is
			 // tied to the type, not to the helper's name.
			 return Read((sylefen.ChangeClanMark)value, source);
		 case 21:
			 return Read((sylefen.ChangeClanMarkResult)value, source);
		 case 22:
			 return Read((sylefen.ChangeClanMaster)value, source);
		 case 23:
			 return Read((sylefen.ChangeClanMasterResult)value, source);
		 case 24:
			 return Read((sylefen.ChangeClanName)value, source);
		 case 25:
			 return Read((sylefen.ChangeClanNameResult)value, source);
		 case 26:
			 return Read((sylefen.ChangeCustomMapName)value, source);
		 case 27:
			 return Read((sylefen.ChangeCustomMapNameResult)value, source);
		 case 28:
			 return Read((sylefen.ChangePlayerMode)value, source);
		 case 29:
			 return Read((sylefen.ChatReport)value, source);
		 case 30:
			 // Calls the ChatReport.Type helper, which returns the read enum boxed as object.
			 return ReadChatReportType(value, source);
		 case 31:
			 return Read((sylefen.ChatReportResult)value, source);
		 case 32:
			 return Read((sylefen.ClearItemTiles)value, source);
		 case 33:
			 return Read((sylefen.CreateAccount)value, source);
		 case 34:
			 return Read((sylefen.CreateAccountResult)value, source);
		 case 35:
			 return Read((sylefen.CreateClan)value, source);
		 case 36:
			 return Read((sylefen.CreateClanResult)value, source);
		 case 37:
			 return Read((sylefen.CreateRoom)value, source);
		 case 38:
			 return Read((sylefen.CreateRoomResult)value, source);
		 case 39:
			 return Read((sylefen.CreateSubRoom)value, source);
		 case 40:
			 return Read((sylefen.CustomLobbyEvent)value, source);
		 // Like key 30, this routes the LabRequest.Type enum through a null-tolerant helper. The
		 // message class LabRequest sits at key 88.
		 case 41:
			 return Read((sylefen.DepositClanGameMoney)value, source);
		 case 42:
			 return Read((sylefen.DepositClanGameMoneyResult)value, source);
		 case 43:
			 return Read((sylefen.DestroyClan)value, source);
		 case 44:
			 return Read((sylefen.DestroyClanResult)value, source);
		 case 45:
			 return Read((sylefen.Dialog)value, source);
		 case 46:
			 return Read((sylefen.DialogAnswer)value, source);
		 case 47:
			 return Read((sylefen.DialogEnd)value, source);
		 case 48:
			 // Same null-to-default handling as key 30, here for EAccountType.
			 return ReadAccountType(value, source);
		 case 49:
			 return Read((sylefen.EquipEmblem)value, source);
		 // The Packet class is read here. Its nested Type enum has its own key just below, so the
		 // two are never confused.
		 case 50:
			 // Packet.Type goes through ReadPacketType, which unboxes a non-null value or starts
			 // from the enum's zero value.
			 return Read((sylefen.EquipEmblemResult)value, source);
		 // PetAction is a top-level enum, not a nested Type, but it follows the same helper
		 // pattern.
		 case 51:
			 return Read((sylefen.EquipOneShotSkill)value, source);
		 case 52:
			 return Read((sylefen.EventTouched)value, source);
		 case 53:
			 return Read((sylefen.FieldUpdated)value, source);
		 // Helper for the PetRequest.Type enum. A null value becomes the zero member before
		 // reading.
		 case 54:
			 return Read((sylefen.FireCustomEvent)value, source);
		 case 55:
			 return Read((sylefen.FireMultiCustomEvent)value, source);
		 case 56:
			 return Read((sylefen.FollowFriend)value, source);
		 case 57:
			 return Read((sylefen.FollowFriendResult)value, source);
		 case 58:
			 return Read((sylefen.GetClan)value, source);
		 case 59:
			 return Read((sylefen.GetClanResult)value, source);
		 // Helper for the QueryPlayer.Type enum. The class QueryPlayer is at key 126 and its
		 // result at 128.
		 case 60:
			 return Read((sylefen.GetDropItem)value, source);
		 case 61:
			 return Read((sylefen.GetEmblemAlert)value, source);
		 case 62:
			 return Read((sylefen.GetFriends)value, source);
		 case 63:
			 return Read((sylefen.GetFriendsResult)value, source);
		 case 64:
			 return Read((sylefen.GetRooms)value, source);
		 case 65:
			 return Read((sylefen.GetRoomsResult)value, source);
		 case 66:
			 return Read((sylefen.GiftItem)value, source);
		 case 67:
			 return Read((sylefen.GiftItemResult)value, source);
		 case 68:
			 return Read((sylefen.GotQuest)value, source);
		 case 69:
			 return Read((sylefen.GotSkill)value, source);
		 case 70:
			 return Read((sylefen.HitByUnit)value, source);
		 // Helper for the SceneChange.Type enum.
		 case 71:
			 return Read((sylefen.IncreaseClanMaxPlayers)value, source);
		 case 72:
			 return Read((sylefen.IncreaseClanMaxPlayersResult)value, source);
		 case 73:
			 return Read((sylefen.IncreaseCustomMapSize)value, source);
		 case 74:
			 return Read((sylefen.IncreaseCustomMapSizeResult)value, source);
		 case 75:
			 return Read((sylefen.InputCoupon)value, source);
		 case 76:
			 return Read((sylefen.InputCouponResult)value, source);
		 case 77:
			 return Read((sylefen.InviteClan)value, source);
		 case 78:
			 return Read((sylefen.InviteClanResult)value, source);
		 case 79:
			 return Read((sylefen.JoinEvent)value, source);
		 case 80:
			 return Read((sylefen.JoinEventResult)value, source);
		 case 81:
			 return Read((sylefen.JoinRoom)value, source);
		 case 82:
			 return Read((sylefen.JoinRoomResult)value, source);
		 case 83:
			 return Read((sylefen.JoinSecretSubRoom)value, source);
		 case 84:
			 return Read((sylefen.KickedByRoom)value, source);
		 case 85:
			 return Read((sylefen.KickPlayerVoteStart)value, source);
		 case 86:
			 return Read((sylefen.LabQueryInfo)value, source);
		 case 87:
			 return Read((sylefen.LabQueryInfoResult)value, source);
		 case 88:
			 return Read((sylefen.LabRequest)value, source);
		 case 89:
			 return ReadLabRequestType(value, source);
		 case 90:
			 return Read((sylefen.LabResult)value, source);
		 case 91:
			 return Read((sylefen.LeaveRoom)value, source);
		 case 92:
			 return Read((sylefen.Login)value, source);
		 case 93:
			 return Read((sylefen.LoginGame)value, source);
		 case 94:
			 return Read((sylefen.LoginGameResult)value, source);
		 // Helper for TLab.Status. This is the one nested enum here named Status rather than Type.
		 case 95:
			 return Read((sylefen.LoginResult)value, source);
		 case 96:
			 return Read((sylefen.MakePublic)value, source);
		 case 97:
			 // Helper for the TNotice.Type enum.
			 return Read((sylefen.MakePublicResult)value, source);
		 case 98:
			 return Read((sylefen.MultiUnitJoined)value, source);
		 case 99:
			 return Read((sylefen.NameCheck)value, source);
		 case 100:
			 return Read((sylefen.NameCheckResult)value, source);
		 case 101:
			 return Read((sylefen.NpcEnded)value, source);
		 case 102:
			 return Read((sylefen.NpcNext)value, source);
		 case 103:
			 return Read((sylefen.NpcSay)value, source);
		 case 104:
			 return Read((sylefen.NpcSelect)value, source);
		 case 105:
			 // Helper for the TPost.Type enum.
			 return Read((sylefen.NpcShop)value, source);
		 case 106:
			 return Read((sylefen.OccupationState)value, source);
		 case 107:
			 return Read((sylefen.Packet)value, source);
		 case 108:
			 return ReadPacketType(value, source);
		 case 109:
			 // Helper for TRotation.Type, the last enum key. Every key from 227 on is a class read
			 // by direct cast.
			 return ReadPetAction(value, source);
		 case 110:
			 return Read((sylefen.PetNameColor)value, source);
		 case 111:
			 return Read((sylefen.PetNameColorResult)value, source);
		 case 112:
			 return Read((sylefen.PetRename)value, source);
		 case 113:
			 return Read((sylefen.PetRenameResult)value, source);
		 case 114:
			 return Read((sylefen.PetRequest)value, source);
		 case 115:
			 return ReadPetRequestType(value, source);
		 case 116:
			 return Read((sylefen.PetResult)value, source);
		 case 117:
			 return Read((sylefen.PetUpdated)value, source);
		 case 118:
			 return Read((sylefen.Ping)value, source);
		 case 119:
			 return Read((sylefen.PlayerJoinedRoom)value, source);
		 case 120:
			 return Read((sylefen.PlayerLeftRoom)value, source);
		 case 121:
			 return Read((sylefen.PlayerPingUpdated)value, source);
		 case 122:
			 return Read((sylefen.PlayerUpdated)value, source);
		 case 123:
			 return Read((sylefen.PutItemTile)value, source);
		 case 124:
			 // The highest key handled. Any larger key returns null through the default case.
			 return Read((sylefen.QueryBuyItem)value, source);
		 case 125:
			 return Read((sylefen.QueryBuyItemResult)value, source);
		 case 126:
			 return Read((sylefen.QueryPlayer)value, source);
		 case 127:
			 return ReadQueryPlayerType(value, source);
		 case 128:
			 return Read((sylefen.QueryPlayerResult)value, source);
		 case 129:
			 return Read((sylefen.QuestCompleted)value, source);
		 case 130:
			 return Read((sylefen.QuestUpdated)value, source);
		 case 131:
			 return Read((sylefen.RemoveFriend)value, source);
		 case 132:
			 return Read((sylefen.RemoveFriendResult)value, source);
		 case 133:
			 return Read((sylefen.Rename)value, source);
		 case 134:
			 return Read((sylefen.RenameResult)value, source);
		 case 135:
			 return Read((sylefen.ReportPlayer)value, source);
		 case 136:
			 return Read((sylefen.ReportPlayerResult)value, source);
		 case 137:
			 return Read((sylefen.RequestGetPost)value, source);
		 case 138:
			 return Read((sylefen.RequestGetPostResult)value, source);
		 case 139:
			 return Read((sylefen.RequestKickPlayer)value, source);
		 case 140:
			 return Read((sylefen.RequestPostbox)value, source);
		 case 141:
			 return Read((sylefen.RequestPostboxResult)value, source);
		 case 142:
			 return Read((sylefen.RequestValidateApk)value, source);
		 case 143:
			 return Read((sylefen.RequestValidateApkResult)value, source);
		 case 144:
			 return Read((sylefen.RoomPlayerUpdated)value, source);
		 case 145:
			 return Read((sylefen.RoomStateChanged)value, source);
		 case 146:
			 return Read((sylefen.RoomSummaryChanged)value, source);
		 case 147:
			 return Read((sylefen.Say)value, source);
		 case 148:
			 return Read((sylefen.SceneChange)value, source);
		 case 149:
			 return ReadSceneChangeType(value, source);
		 case 150:
			 return Read((sylefen.SelectCustomMap)value, source);
		 case 151:
			 return Read((sylefen.SelectCustomMapResult)value, source);
		 case 152:
			 return Read((sylefen.SelfAttacked)value, source);
		 case 153:
			 return Read((sylefen.SellItem)value, source);
		 case 154:
			 return Read((sylefen.SellItemResult)value, source);
		 case 155:
			 return Read((sylefen.SendConfession)value, source);
		 case 156:
			 return Read((sylefen.SendConfessionResult)value, source);
		 case 157:
			 return Read((sylefen.SendInviteRoom)value, source);
		 case 158:
			 return Read((sylefen.SendInviteRoomResult)value, source);
		 case 159:
			 return Read((sylefen.SendSelectBestFriend)value, source);
		 case 160:
			 return Read((sylefen.SendSelectBestFriendResult)value, source);
		 case 161:
			 return Read((sylefen.SetClanComment)value, source);
		 case 162:
			 return Read((sylefen.SetClanCommentResult)value, source);
		 case 163:
			 return Read((sylefen.SetClanMemberAs)value, source);
		 case 164:
			 return Read((sylefen.SetClanMemberAsResult)value, source);
		 case 165:
			 return Read((sylefen.SetCustomSetting)value, source);
		 case 166:
			 return Read((sylefen.SetFriendComment)value, source);
		 case 167:
			 return Read((sylefen.SetFriendCommentResult)value, source);
		 case 168:
			 return Read((sylefen.SetGameSetting)value, source);
		 case 169:
			 return Read((sylefen.SetGameSettingResult)value, source);
		 case 170:
			 return Read((sylefen.SetRecommendFriend)value, source);
		 case 171:
			 return Read((sylefen.SetRecommendFriendResult)value, source);
		 case 172:
			 return Read((sylefen.ShotSkill)value, source);
		 case 173:
			 return Read((sylefen.ShowCenterLabel)value, source);
		 case 174:
			 return Read((sylefen.ShowDamage)value, source);
		 case 175:
			 return Read((sylefen.ShowEffect)value, source);
		 case 176:
			 return Read((sylefen.SkillAttacked)value, source);
		 case 177:
			 return Read((sylefen.SpecialAction)value, source);
		 case 178:
			 return Read((sylefen.SpecialActionRequest)value, source);
		 case 179:
			 return Read((sylefen.StartGame)value, source);
		 case 180:
			 return Read((sylefen.StopSkill)value, source);
		 case 181:
			 return Read((sylefen.SyncPing)value, source);
		 case 182:
			 return Read((sylefen.SyncPong)value, source);
		 case 183:
			 return Read((sylefen.TChannel)value, source);
		 case 184:
			 return Read((sylefen.TChatReport)value, source);
		 case 185:
			 return Read((sylefen.TClan)value, source);
		 case 186:
			 return Read((sylefen.TCustomEvent)value, source);
		 case 187:
			 return Read((sylefen.TDefenseRecord)value, source);
		 case 188:
			 return Read((sylefen.TEffect)value, source);
		 case 189:
			 return Read((sylefen.TEmblem)value, source);
		 case 190:
			 return Read((sylefen.TEventItem)value, source);
		 case 191:
			 return Read((sylefen.TField)value, source);
		 case 192:
			 return Read((sylefen.TGacha)value, source);
		 case 193:
			 return Read((sylefen.TGameOptions)value, source);
		 case 194:
			 return Read((sylefen.TItem)value, source);
		 case 195:
			 return Read((sylefen.TKeyValue)value, source);
		 case 196:
			 return Read((sylefen.TLab)value, source);
		 case 197:
			 return ReadLabStatus(value, source);
		 case 198:
			 return Read((sylefen.TMode)value, source);
		 case 199:
			 return Read((sylefen.TMove)value, source);
		 case 200:
			 return Read((sylefen.TNickColor)value, source);
		 case 201:
			 return Read((sylefen.TNotice)value, source);
		 case 202:
			 return ReadNoticeType(value, source);
		 case 203:
			 return Read((sylefen.TNoticeAD)value, source);
		 case 204:
			 return Read((sylefen.TNoticeEvent)value, source);
		 case 205:
			 return Read((sylefen.ToggleAddFriendOption)value, source);
		 case 206:
			 return Read((sylefen.ToggleInviteRoomOption)value, source);
		 case 207:
			 return Read((sylefen.TPet)value, source);
		 case 208:
			 return Read((sylefen.TPlayer)value, source);
		 case 209:
			 return Read((sylefen.TPlayerClan)value, source);
		 case 210:
			 return Read((sylefen.TPlayerDetailInfo)value, source);
		 case 211:
			 return Read((sylefen.TPlayerFriend)value, source);
		 case 212:
			 return Read((sylefen.TPlayerGame)value, source);
		 case 213:
			 return Read((sylefen.TPlayerGameResult)value, source);
		 case 214:
			 return Read((sylefen.TPlayerPrivate)value, source);
		 case 215:
			 return Read((sylefen.TPlayerPublic)value, source);
		 case 216:
			 return Read((sylefen.TPlayerRPG)value, source);
		 case 217:
			 return Read((sylefen.TPost)value, source);
		 case 218:
			 return ReadPostType(value, source);
		 case 219:
			 return Read((sylefen.TQuest)value, source);
		 case 220:
			 return Read((sylefen.TQuestMission)value, source);
		 case 221:
			 return Read((sylefen.TrackPage)value, source);
		 case 222:
			 return Read((sylefen.TRoom)value, source);
		 case 223:
			 return Read((sylefen.TRoomCustom)value, source);
		 case 224:
			 return Read((sylefen.TRoomStub)value, source);
		 case 225:
			 return Read((sylefen.TRotation)value, source);
		 case 226:
			 return ReadRotationType(value, source);
		 case 227:
			 return Read((sylefen.TSetItem)value, source);
		 case 228:
			 return Read((sylefen.TSkill)value, source);
		 case 229:
			 return Read((sylefen.TUnit)value, source);
		 case 230:
			 return Read((sylefen.TUnitAssets)value, source);
		 case 231:
			 return Read((sylefen.TUnitBase)value, source);
		 case 232:
			 return Read((sylefen.TUnitPrivate)value, source);
		 case 233:
			 return Read((sylefen.TUnitSettings)value, source);
		 case 234:
			 return Read((sylefen.UnequipItem)value, source);
		 case 235:
			 return Read((sylefen.UnequipItemResult)value, source);
		 case 236:
			 return Read((sylefen.UnitAttacked)value, source);
		 case 237:
			 return Read((sylefen.UnitJoined)value, source);
		 case 238:
			 return Read((sylefen.UnitLeft)value, source);
		 case 239:
			 return Read((sylefen.UnitMove)value, source);
		 case 240:
			 return Read((sylefen.UnitMoveShort)value, source);
		 case 241:
			 return Read((sylefen.UnitSpawned)value, source);
		 case 242:
			 return Read((sylefen.UnitUpdated)value, source);
		 case 243:
			 return Read((sylefen.UnregisterClan)value, source);
		 case 244:
			 return Read((sylefen.UnregisterClanResult)value, source);
		 case 245:
			 return Read((sylefen.UpdatedGameOptions)value, source);
		 case 246:
			 return Read((sylefen.UpdateInfo)value, source);
		 case 247:
			 return Read((sylefen.UpdatePushToken)value, source);
		 case 248:
			 return Read((sylefen.UpdateQuickSlot)value, source);
		 case 249:
			 return Read((sylefen.UseItem)value, source);
		 case 250:
			 return Read((sylefen.UseItemResult)value, source);
		 case 251:
			 return Read((sylefen.VoteCustomMap)value, source);
		 case 252:
			 return Read((sylefen.VoteCustomMapResult)value, source);
		 case 253:
			 return Read((sylefen.WeaponUpgrade)value, source);
		 case 254:
			 return Read((sylefen.WeaponUpgradeResult)value, source);
		 case 255:
			 return Read((sylefen.WelcomeField)value, source);
		 case 256:
			 return Read((sylefen.WelcomeRoom)value, source);
		 }
	 }

	 /// <summary>
	 /// Adapts the object-typed value to the ChatReport.Type overload of Read, and the result comes
	 /// back boxed. This method and the helpers below share one pattern: unbox when present, else
	 /// start from default. They are internal static, so other code in the assembly can call them
	 /// without an instance.
	 /// </summary>
	 internal static object ReadChatReportType(object value, ProtoBuf.ProtoReader source) {
		 // The null check is needed because an unboxing cast of null to an enum throws
		 // NullReferenceException rather than giving a default.
		 if (value != null) {
			 // A boxed value of another enum type or of a plain int fails this unboxing with
			 // InvalidCastException, since unboxing needs the exact type.
			 return Read((sylefen.ChatReport.Type)value, source);
		 }
		 // default(T) for an enum is the value with underlying number 0, whether or not a member
		 // is declared with that number. For example, a null value makes Read start from
		 // (ChatReport.Type)0.
		 return Read(default(sylefen.ChatReport.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for EAccountType: a non-null value is unboxed as that exact enum, and null is
	 /// replaced by its zero value.
	 /// </summary>
	 internal static object ReadAccountType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.EAccountType)value, source);
		 }
		 return Read(default(sylefen.EAccountType), source);
	 }

	 /// <summary>
	 /// Same pattern for LabRequest.Type, used by key 89.
	 /// </summary>
	 internal static object ReadLabRequestType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.LabRequest.Type)value, source);
		 }
		 // With no prior value, reading starts from (LabRequest.Type)0.
		 return Read(default(sylefen.LabRequest.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for Packet.Type, used by key 108.
	 /// </summary>
	 internal static object ReadPacketType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.Packet.Type)value, source);
		 }
		 return Read(default(sylefen.Packet.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for PetAction, used by key 109.
	 /// </summary>
	 internal static object ReadPetAction(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.PetAction)value, source);
		 }
		 return Read(default(sylefen.PetAction), source);
	 }

	 /// <summary>
	 /// Same pattern for PetRequest.Type, used by key 115.
	 /// </summary>
	 internal static object ReadPetRequestType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.PetRequest.Type)value, source);
		 }
		 return Read(default(sylefen.PetRequest.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for QueryPlayer.Type, used by key 127.
	 /// </summary>
	 internal static object ReadQueryPlayerType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.QueryPlayer.Type)value, source);
		 }
		 return Read(default(sylefen.QueryPlayer.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for SceneChange.Type, used by key 149.
	 /// </summary>
	 internal static object ReadSceneChangeType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.SceneChange.Type)value, source);
		 }
		 return Read(default(sylefen.SceneChange.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for TLab.Status, used by key 197.
	 /// </summary>
	 internal static object ReadLabStatus(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.TLab.Status)value, source);
		 }
		 // A missing value maps to (TLab.Status)0 before the Read call.
		 return Read(default(sylefen.TLab.Status), source);
	 }

	 /// <summary>
	 /// Same pattern for TNotice.Type, used by key 202.
	 /// </summary>
	 internal static object ReadNoticeType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.TNotice.Type)value, source);
		 }
		 return Read(default(sylefen.TNotice.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for TPost.Type, used by key 218.
	 /// </summary>
	 internal static object ReadPostType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.TPost.Type)value, source);
		 }
		 return Read(default(sylefen.TPost.Type), source);
	 }

	 /// <summary>
	 /// Same pattern for TRotation.Type, used by key 226.
	 /// </summary>
	 internal static object ReadRotationType(object value, ProtoBuf.ProtoReader source) {
		 if (value != null) {
			 return Read((sylefen.TRotation.Type)value, source);
		 }
		 // As in the other helpers, the result of Read is boxed into object on return, so
		 // Deserialize can return it without knowing the enum type.
		 return Read(default(sylefen.TRotation.Type), source);
	 }

	 /// <summary>
	 /// Public parameterless constructor with an empty body. Only the base TypeModel constructor
	 /// runs, so an instance holds no state of its own, and the Read calls above are reached
	 /// through the instance's Deserialize.
	 /// </summary>
	 public SyleFenSerializer() {
	 }
}
