/*
 * Turns a type-keyed object into protobuf bytes through a precompiled protobuf-net type model,
 * with no reflection at write time. GetKeyImpl maps a runtime Type to an integer key through the
 * knownTypes lookup. Serialize takes such a key together with the object and a ProtoWriter, casts
 * the object to the matching concrete type, and hands it to the Write overload for that type. The
 * two methods must share one numbering: the key GetKeyImpl gives for a type has to be the case
 * number under which Serialize casts to that same type. Keys run densely from 0 to 256 and follow
 * the type names in case-insensitive alphabetical order.
 */
using System;
using ProtoBuf;
using sylefen;

public sealed partial class SyleFenSerializer : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Resolves a runtime type to its model key, or -1 when the type is not registered, by reading the
/// shared knownTypes lookup.
/// </summary>
protected override int GetKeyImpl(Type type) {
	int result;
	// The lookup matches the exact Type object, so a subclass or any other type not itself
	// registered gets no key, even if a registered base type would serialize it.
	if(knownTypes.TryGetValue(type, out result)) {
		return result;
	}
    // -1 is the "not known" answer; it is never a case label in Serialize, so an object routed
    // with it would reach the default branch and write nothing.
    return -1;
}
/// <summary>
/// Dispatches one object to its typed writer: the integer key chooses the case, the case casts cur,
/// and the cast fixes at compile time which Write overload runs, so no type inspection happens
/// here.
/// </summary>
protected override void Serialize(int key, object cur, ProtoWriter writer)
{
    // The labels are contiguous integers with no gaps, so the switch can compile to a jump table
    // and dispatch costs the same for key 0 as for key 256.
    switch(key)
    {
        // Key 0 is the first name in the alphabetical order, so a registration that sorted ahead
        // of it would shift every later key by one.
        case 0:
            // If cur is not actually an AcceptClanInvite, the cast throws InvalidCastException
            // before Write runs, so nothing reaches the writer for this object; a wrong key fails
            // loudly rather than writing mismatched fields.
            Write((AcceptClanInvite) cur, writer);
            // Each case ends in return because C# forbids falling through into the next label;
            // once the write is done there is nothing else for the method to do.
            return;
        case 1:
            // A request type and its matching Result type sit on neighbouring keys, as here with 0
            // and 1, because a name that is a prefix of another sorts directly before it.
            Write((AcceptClanInviteResult) cur, writer);
            return;
        case 2:
            Write((AddFriend) cur, writer);
            return;
        case 3:
            Write((AddFriendResult) cur, writer);
            return;
        case 4:
            Write((AdminCommand) cur, writer);
            return;
        case 5:
            Write((AdminCommandResult) cur, writer);
            return;
        case 6:
            Write((Alert) cur, writer);
            return;
        case 7:
            Write((AnswerBestFriend) cur, writer);
            return;
        case 8:
            Write((AnswerBestFriendResult) cur, writer);
            return;
        case 9:
            Write((AnswerConfession) cur, writer);
            return;
        case 10:
            Write((AnswerConfessionResult) cur, writer);
            return;
        case 11:
            Write((BanClanMember) cur, writer);
            return;
        case 12:
            Write((BanClanMemberResult) cur, writer);
            return;
        case 13:
            Write((BuffAdded) cur, writer);
            return;
        case 14:
            Write((BuffRemoved) cur, writer);
            return;
        case 15:
            Write((BuyItem) cur, writer);
            return;
        case 16:
            Write((BuyItemResult) cur, writer);
            return;
        case 17:
            Write((CashLimit) cur, writer);
            return;
        case 18:
            Write((CashLimitResult) cur, writer);
            return;
        case 19:
            Write((ChangeAllowObservation) cur, writer);
            return;
        case 20:
            Write((ChangeClanMark) cur, writer);
            return;
        case 21:
            Write((ChangeClanMarkResult) cur, writer);
            return;
        case 22:
            Write((ChangeClanMaster) cur, writer);
            return;
        case 23:
            Write((ChangeClanMasterResult) cur, writer);
            return;
        case 24:
            Write((ChangeClanName) cur, writer);
            return;
        case 25:
            Write((ChangeClanNameResult) cur, writer);
            return;
        case 26:
            Write((ChangeCustomMapName) cur, writer);
            return;
        case 27:
            Write((ChangeCustomMapNameResult) cur, writer);
            return;
        case 28:
            Write((ChangePlayerMode) cur, writer);
            return;
        case 29:
            Write((ChatReport) cur, writer);
            return;
        case 30:
            // A nested type gets its own key and its own Write overload. ChatReport.Type follows
            // ChatReport at 29 and comes before ChatReportResult at 31 because the dot sorts ahead
            // of letters.
            Write((ChatReport.Type) cur, writer);
            return;
        case 31:
            Write((ChatReportResult) cur, writer);
            return;
        case 32:
            Write((ClearItemTiles) cur, writer);
            return;
        case 33:
            Write((CreateAccount) cur, writer);
            return;
        case 34:
            Write((CreateAccountResult) cur, writer);
            return;
        case 35:
            Write((CreateClan) cur, writer);
            return;
        case 36:
            Write((CreateClanResult) cur, writer);
            return;
        case 37:
            Write((CreateRoom) cur, writer);
            return;
        case 38:
            Write((CreateRoomResult) cur, writer);
            return;
        case 39:
            Write((CreateSubRoom) cur, writer);
            return;
        case 40:
            Write((CustomLobbyEvent) cur, writer);
            return;
        case 41:
            Write((DepositClanGameMoney) cur, writer);
            return;
        case 42:
            Write((DepositClanGameMoneyResult) cur, writer);
            return;
        case 43:
            Write((DestroyClan) cur, writer);
            return;
        case 44:
            Write((DestroyClanResult) cur, writer);
            return;
        case 45:
            Write((Dialog) cur, writer);
            return;
        case 46:
            Write((DialogAnswer) cur, writer);
            return;
        case 47:
            Write((DialogEnd) cur, writer);
            return;
        case 48:
            // EAccountType is cast just like the message types; whatever Write overload takes this
            // type decides its encoding, and the switch treats it no differently.
            Write((EAccountType) cur, writer);
            return;
        case 49:
            Write((EquipEmblem) cur, writer);
            return;
        case 50:
            Write((EquipEmblemResult) cur, writer);
            return;
        case 51:
            Write((EquipOneShotSkill) cur, writer);
            return;
        case 52:
            Write((EventTouched) cur, writer);
            return;
        case 53:
            Write((FieldUpdated) cur, writer);
            return;
        case 54:
            Write((FireCustomEvent) cur, writer);
            return;
        case 55:
            Write((FireMultiCustomEvent) cur, writer);
            return;
        case 56:
            Write((FollowFriend) cur, writer);
            return;
        case 57:
            Write((FollowFriendResult) cur, writer);
            return;
        case 58:
            Write((GetClan) cur, writer);
            return;
        case 59:
            Write((GetClanResult) cur, writer);
            return;
        case 60:
            Write((GetDropItem) cur, writer);
            return;
        case 61:
            Write((GetEmblemAlert) cur, writer);
            return;
        case 62:
            Write((GetFriends) cur, writer);
            return;
        case 63:
            Write((GetFriendsResult) cur, writer);
            return;
        case 64:
            Write((GetRooms) cur, writer);
            return;
        case 65:
            Write((GetRoomsResult) cur, writer);
            return;
        case 66:
            Write((GiftItem) cur, writer);
            return;
        case 67:
            Write((GiftItemResult) cur, writer);
            return;
        case 68:
            Write((GotQuest) cur, writer);
            return;
        case 69:
            Write((GotSkill) cur, writer);
            return;
        case 70:
            Write((HitByUnit) cur, writer);
            return;
        case 71:
            Write((IncreaseClanMaxPlayers) cur, writer);
            return;
        case 72:
            Write((IncreaseClanMaxPlayersResult) cur, writer);
            return;
        case 73:
            Write((IncreaseCustomMapSize) cur, writer);
            return;
        case 74:
            Write((IncreaseCustomMapSizeResult) cur, writer);
            return;
        case 75:
            Write((InputCoupon) cur, writer);
            return;
        case 76:
            Write((InputCouponResult) cur, writer);
            return;
        case 77:
            Write((InviteClan) cur, writer);
            return;
        case 78:
            Write((InviteClanResult) cur, writer);
            return;
        case 79:
            Write((JoinEvent) cur, writer);
            return;
        case 80:
            Write((JoinEventResult) cur, writer);
            return;
        case 81:
            Write((JoinRoom) cur, writer);
            return;
        case 82:
            Write((JoinRoomResult) cur, writer);
            return;
        case 83:
            Write((JoinSecretSubRoom) cur, writer);
            return;
        case 84:
            Write((KickedByRoom) cur, writer);
            return;
        case 85:
            Write((KickPlayerVoteStart) cur, writer);
            return;
        case 86:
            Write((LabQueryInfo) cur, writer);
            return;
        case 87:
            Write((LabQueryInfoResult) cur, writer);
            return;
        case 88:
            Write((LabRequest) cur, writer);
            return;
        case 89:
            // Same pattern as ChatReport.Type: LabRequest at 88, LabRequest.Type at 89, then
            // LabResult at 90.
            Write((LabRequest.Type) cur, writer);
            return;
        case 90:
            Write((LabResult) cur, writer);
            return;
        case 91:
            Write((LeaveRoom) cur, writer);
            return;
        case 92:
            Write((Login) cur, writer);
            return;
        case 93:
            Write((LoginGame) cur, writer);
            return;
        case 94:
            Write((LoginGameResult) cur, writer);
            return;
        case 95:
            Write((LoginResult) cur, writer);
            return;
        case 96:
            Write((MakePublic) cur, writer);
            return;
        case 97:
            Write((MakePublicResult) cur, writer);
            return;
        case 98:
            Write((MultiUnitJoined) cur, writer);
            return;
        case 99:
            Write((NameCheck) cur, writer);
            return;
        case 100:
            Write((NameCheckResult) cur, writer);
            return;
        case 101:
            Write((NpcEnded) cur, writer);
            return;
        case 102:
            Write((NpcNext) cur, writer);
            return;
        case 103:
            Write((NpcSay) cur, writer);
            return;
        case 104:
            Write((NpcSelect) cur, writer);
            return;
        case 105:
            Write((NpcShop) cur, writer);
            return;
        case 106:
            Write((OccupationState) cur, writer);
            return;
        case 107:
            // Packet and Packet.Type take two consecutive keys, 107 and 108, so an object of
            // either type must arrive with its own key; the key for Packet would fail the cast for
            // a Packet.Type value.
            Write((Packet) cur, writer);
            return;
        case 108:
            Write((Packet.Type) cur, writer);
            return;
        case 109:
            Write((PetAction) cur, writer);
            return;
        case 110:
            Write((PetNameColor) cur, writer);
            return;
        case 111:
            Write((PetNameColorResult) cur, writer);
            return;
        case 112:
            Write((PetRename) cur, writer);
            return;
        case 113:
            Write((PetRenameResult) cur, writer);
            return;
        case 114:
            Write((PetRequest) cur, writer);
            return;
        case 115:
            Write((PetRequest.Type) cur, writer);
            return;
        case 116:
            Write((PetResult) cur, writer);
            return;
        case 117:
            Write((PetUpdated) cur, writer);
            return;
        case 118:
            Write((Ping) cur, writer);
            return;
        case 119:
            Write((PlayerJoinedRoom) cur, writer);
            return;
        case 120:
            Write((PlayerLeftRoom) cur, writer);
            return;
        case 121:
            Write((PlayerPingUpdated) cur, writer);
            return;
        case 122:
            Write((PlayerUpdated) cur, writer);
            return;
        case 123:
            Write((PutItemTile) cur, writer);
            return;
        case 124:
            Write((QueryBuyItem) cur, writer);
            return;
        case 125:
            Write((QueryBuyItemResult) cur, writer);
            return;
        case 126:
            Write((QueryPlayer) cur, writer);
            return;
        case 127:
            // QueryPlayer.Type at 127 sits between QueryPlayer at 126 and QueryPlayerResult at
            // 128, so inserting a type in this range renumbers all three neighbours that follow
            // it.
            Write((QueryPlayer.Type) cur, writer);
            return;
        case 128:
            Write((QueryPlayerResult) cur, writer);
            return;
        case 129:
            Write((QuestCompleted) cur, writer);
            return;
        case 130:
            Write((QuestUpdated) cur, writer);
            return;
        case 131:
            Write((RemoveFriend) cur, writer);
            return;
        case 132:
            Write((RemoveFriendResult) cur, writer);
            return;
        case 133:
            Write((Rename) cur, writer);
            return;
        case 134:
            Write((RenameResult) cur, writer);
            return;
        case 135:
            Write((ReportPlayer) cur, writer);
            return;
        case 136:
            Write((ReportPlayerResult) cur, writer);
            return;
        case 137:
            Write((RequestGetPost) cur, writer);
            return;
        case 138:
            Write((RequestGetPostResult) cur, writer);
            return;
        case 139:
            Write((RequestKickPlayer) cur, writer);
            return;
        case 140:
            Write((RequestPostbox) cur, writer);
            return;
        case 141:
            Write((RequestPostboxResult) cur, writer);
            return;
        case 142:
            Write((RequestValidateApk) cur, writer);
            return;
        case 143:
            Write((RequestValidateApkResult) cur, writer);
            return;
        case 144:
            Write((RoomPlayerUpdated) cur, writer);
            return;
        case 145:
            Write((RoomStateChanged) cur, writer);
            return;
        case 146:
            Write((RoomSummaryChanged) cur, writer);
            return;
        case 147:
            Write((Say) cur, writer);
            return;
        case 148:
            Write((SceneChange) cur, writer);
            return;
        case 149:
            Write((SceneChange.Type) cur, writer);
            return;
        case 150:
            Write((SelectCustomMap) cur, writer);
            return;
        case 151:
            Write((SelectCustomMapResult) cur, writer);
            return;
        case 152:
            Write((SelfAttacked) cur, writer);
            return;
        case 153:
            Write((SellItem) cur, writer);
            return;
        case 154:
            Write((SellItemResult) cur, writer);
            return;
        case 155:
            Write((SendConfession) cur, writer);
            return;
        case 156:
            Write((SendConfessionResult) cur, writer);
            return;
        case 157:
            Write((SendInviteRoom) cur, writer);
            return;
        case 158:
            Write((SendInviteRoomResult) cur, writer);
            return;
        case 159:
            Write((SendSelectBestFriend) cur, writer);
            return;
        case 160:
            Write((SendSelectBestFriendResult) cur, writer);
            return;
        case 161:
            Write((SetClanComment) cur, writer);
            return;
        case 162:
            Write((SetClanCommentResult) cur, writer);
            return;
        case 163:
            Write((SetClanMemberAs) cur, writer);
            return;
        case 164:
            Write((SetClanMemberAsResult) cur, writer);
            return;
        case 165:
            Write((SetCustomSetting) cur, writer);
            return;
        case 166:
            Write((SetFriendComment) cur, writer);
            return;
        case 167:
            Write((SetFriendCommentResult) cur, writer);
            return;
        case 168:
            Write((SetGameSetting) cur, writer);
            return;
        case 169:
            Write((SetGameSettingResult) cur, writer);
            return;
        case 170:
            Write((SetRecommendFriend) cur, writer);
            return;
        case 171:
            Write((SetRecommendFriendResult) cur, writer);
            return;
        case 172:
            Write((ShotSkill) cur, writer);
            return;
        case 173:
            Write((ShowCenterLabel) cur, writer);
            return;
        case 174:
            Write((ShowDamage) cur, writer);
            return;
        case 175:
            Write((ShowEffect) cur, writer);
            return;
        case 176:
            Write((SkillAttacked) cur, writer);
            return;
        case 177:
            Write((SpecialAction) cur, writer);
            return;
        case 178:
            Write((SpecialActionRequest) cur, writer);
            return;
        case 179:
            Write((StartGame) cur, writer);
            return;
        case 180:
            Write((StopSkill) cur, writer);
            return;
        case 181:
            Write((SyncPing) cur, writer);
            return;
        case 182:
            Write((SyncPong) cur, writer);
            return;
        case 183:
            // The block of names starting with T runs from 183 to 233, and two names that do not
            // start with T followed by a capital sit inside it. This shows the order ignores
            // letter case.
            Write((TChannel) cur, writer);
            return;
        case 184:
            Write((TChatReport) cur, writer);
            return;
        case 185:
            Write((TClan) cur, writer);
            return;
        case 186:
            Write((TCustomEvent) cur, writer);
            return;
        case 187:
            Write((TDefenseRecord) cur, writer);
            return;
        case 188:
            Write((TEffect) cur, writer);
            return;
        case 189:
            Write((TEmblem) cur, writer);
            return;
        case 190:
            Write((TEventItem) cur, writer);
            return;
        case 191:
            Write((TField) cur, writer);
            return;
        case 192:
            Write((TGacha) cur, writer);
            return;
        case 193:
            Write((TGameOptions) cur, writer);
            return;
        case 194:
            Write((TItem) cur, writer);
            return;
        case 195:
            Write((TKeyValue) cur, writer);
            return;
        case 196:
            Write((TLab) cur, writer);
            return;
        case 197:
            Write((TLab.Status) cur, writer);
            return;
        case 198:
            Write((TMode) cur, writer);
            return;
        case 199:
            Write((TMove) cur, writer);
            return;
        case 200:
            Write((TNickColor) cur, writer);
            return;
        case 201:
            Write((TNotice) cur, writer);
            return;
        case 202:
            Write((TNotice.Type) cur, writer);
            return;
        case 203:
            Write((TNoticeAD) cur, writer);
            return;
        case 204:
            Write((TNoticeEvent) cur, writer);
            return;
        case 205:
            // ToggleAddFriendOption falls between TNoticeEvent at 204 and TPet at 207: compared
            // without case, "tn" < "to" < "tp", so it takes key 205.
            Write((ToggleAddFriendOption) cur, writer);
            return;
        case 206:
            Write((ToggleInviteRoomOption) cur, writer);
            return;
        case 207:
            Write((TPet) cur, writer);
            return;
        case 208:
            Write((TPlayer) cur, writer);
            return;
        case 209:
            Write((TPlayerClan) cur, writer);
            return;
        case 210:
            Write((TPlayerDetailInfo) cur, writer);
            return;
        case 211:
            Write((TPlayerFriend) cur, writer);
            return;
        case 212:
            Write((TPlayerGame) cur, writer);
            return;
        case 213:
            Write((TPlayerGameResult) cur, writer);
            return;
        case 214:
            Write((TPlayerPrivate) cur, writer);
            return;
        case 215:
            Write((TPlayerPublic) cur, writer);
            return;
        case 216:
            Write((TPlayerRPG) cur, writer);
            return;
        case 217:
            Write((TPost) cur, writer);
            return;
        case 218:
            Write((TPost.Type) cur, writer);
            return;
        case 219:
            Write((TQuest) cur, writer);
            return;
        case 220:
            Write((TQuestMission) cur, writer);
            return;
        case 221:
            // TrackPage comes after TQuestMission and before TRoom for the same reason: ignoring
            // case, "tq" < "tr", and then "tra" < "tro". A purely ordinal order would place it
            // elsewhere.
            Write((TrackPage) cur, writer);
            return;
        case 222:
            Write((TRoom) cur, writer);
            return;
        case 223:
            Write((TRoomCustom) cur, writer);
            return;
        case 224:
            Write((TRoomStub) cur, writer);
            return;
        case 225:
            Write((TRotation) cur, writer);
            return;
        case 226:
            // TRotation.Type again follows its container, TRotation at 225, and comes before
            // TSetItem at 227.
            Write((TRotation.Type) cur, writer);
            return;
        case 227:
            Write((TSetItem) cur, writer);
            return;
        case 228:
            Write((TSkill) cur, writer);
            return;
        case 229:
            Write((TUnit) cur, writer);
            return;
        case 230:
            Write((TUnitAssets) cur, writer);
            return;
        case 231:
            Write((TUnitBase) cur, writer);
            return;
        case 232:
            Write((TUnitPrivate) cur, writer);
            return;
        case 233:
            Write((TUnitSettings) cur, writer);
            return;
        case 234:
            Write((UnequipItem) cur, writer);
            return;
        case 235:
            Write((UnequipItemResult) cur, writer);
            return;
        case 236:
            Write((UnitAttacked) cur, writer);
            return;
        case 237:
            Write((UnitJoined) cur, writer);
            return;
        case 238:
            Write((UnitLeft) cur, writer);
            return;
        case 239:
            Write((UnitMove) cur, writer);
            return;
        case 240:
            // UnitMoveShort follows UnitMove because UnitMove is a prefix of it. Both have their
            // own writers, so routing an object to the wrong one of this pair fails at the cast.
            Write((UnitMoveShort) cur, writer);
            return;
        case 241:
            Write((UnitSpawned) cur, writer);
            return;
        case 242:
            Write((UnitUpdated) cur, writer);
            return;
        case 243:
            Write((UnregisterClan) cur, writer);
            return;
        case 244:
            Write((UnregisterClanResult) cur, writer);
            return;
        case 245:
            Write((UpdatedGameOptions) cur, writer);
            return;
        case 246:
            Write((UpdateInfo) cur, writer);
            return;
        case 247:
            Write((UpdatePushToken) cur, writer);
            return;
        case 248:
            Write((UpdateQuickSlot) cur, writer);
            return;
        case 249:
            Write((UseItem) cur, writer);
            return;
        case 250:
            Write((UseItemResult) cur, writer);
            return;
        case 251:
            Write((VoteCustomMap) cur, writer);
            return;
        case 252:
            Write((VoteCustomMapResult) cur, writer);
            return;
        case 253:
            Write((WeaponUpgrade) cur, writer);
            return;
        case 254:
            // Each case casts only to reference or value types named here. A null cur cast to a
            // class type passes through as null, and the Write overload it reaches decides what
            // follows.
            Write((WeaponUpgradeResult) cur, writer);
            return;
        case 255:
            Write((WelcomeField) cur, writer);
            return;
        // 256 is the highest key, giving 257 cases in all from 0 to 256. A new registered type
        // needs a new case here and a matching knownTypes entry, and if it sorts into the middle,
        // every later number moves with it.
        case 256:
            Write((WelcomeRoom) cur, writer);
            return;
        // Any key outside 0 to 256, including the -1 from GetKeyImpl, lands here. The method
        // returns without writing and without throwing, so the caller gets no sign that nothing
        // was written.
        default:
            return;
    }}}
