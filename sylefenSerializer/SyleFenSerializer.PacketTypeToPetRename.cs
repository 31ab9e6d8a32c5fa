/*
 * Converts protocol-buffer wire data to and from typed values through protobuf-net's ProtoReader
 * and ProtoWriter, for the packet-type enum, the pet-action enum and three pet messages (name
 * color, its result, and rename). Each enum reader takes one varint and maps it through a fixed
 * table, and the pet-action writer does the reverse, throwing on anything outside the table. Each
 * message reader loops over field headers, creating its target only when first needed and keeping
 * unrecognised fields as extension data. Each message writer first rejects subclasses, then emits
 * known fields in ascending field-number order and finally replays stored extension data. The
 * result reader delegates the nested player field to the TPlayer overloads inside a sub-item
 * bracket.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SyleFenSerializer : TypeModel {
	/// <summary>
	/// Decodes the varint the reader is positioned on into a packet type, for example 282 becomes
	/// PetRename and 300 becomes CustomLobbyEvent; numbers with no case, such as 115 or 130, end in
	/// ThrowEnumException.
	/// </summary>
	private static sylefen.Packet.Type Read(sylefen.Packet.Type value, ProtoReader source)
	{
		// Stays default only on the throwing path, since every listed case overwrites it.
		sylefen.Packet.Type result = default(sylefen.Packet.Type);
		// Reads the enum's wire value as a plain 32-bit integer; the field header must already
		// have been consumed by the caller.
		int num = source.ReadInt32();
		switch (num)
		{
			case 100: result = sylefen.Packet.Type.Login; break;
			case 101: result = sylefen.Packet.Type.LoginResult; break;
			case 102: result = sylefen.Packet.Type.UnitMove; break;
			case 103: result = sylefen.Packet.Type.UnitJoined; break;
			case 104: result = sylefen.Packet.Type.UnitLeft; break;
			case 105: result = sylefen.Packet.Type.WelcomeField; break;
			case 106: result = sylefen.Packet.Type.Ping; break;
			case 107: result = sylefen.Packet.Type.ShotSkill; break;
			case 108: result = sylefen.Packet.Type.UnitUpdated; break;
			case 109: result = sylefen.Packet.Type.UnitAttacked; break;
			case 110: result = sylefen.Packet.Type.UnitSpawned; break;
			case 111: result = sylefen.Packet.Type.Say; break;
			case 112: result = sylefen.Packet.Type.EventTouched; break;
			case 113: result = sylefen.Packet.Type.UnitMoveShort2; break;
			case 114: result = sylefen.Packet.Type.SkillAttacked; break;
			case 120: result = sylefen.Packet.Type.HitByUnit; break;
			case 121: result = sylefen.Packet.Type.UseItem; break;
			case 122: result = sylefen.Packet.Type.UseItemResult; break;
			case 123: result = sylefen.Packet.Type.UnequipItem; break;
			case 124: result = sylefen.Packet.Type.UnequipItemResult; break;
			case 125: result = sylefen.Packet.Type.BuyItem; break;
			case 126: result = sylefen.Packet.Type.BuyItemResult; break;
			case 127: result = sylefen.Packet.Type.SellItem; break;
			case 128: result = sylefen.Packet.Type.SellItemResult; break;
			case 131: result = sylefen.Packet.Type.UpdateQuickSlot; break;
			case 134: result = sylefen.Packet.Type.ShowCenterLabel; break;
			case 135: result = sylefen.Packet.Type.FieldUpdated; break;
			case 136: result = sylefen.Packet.Type.CreateAccount; break;
			case 137: result = sylefen.Packet.Type.CreateAccountResult; break;
			case 138: result = sylefen.Packet.Type.UpdatePushToken; break;
			case 139: result = sylefen.Packet.Type.WelcomeRoom; break;
			case 140: result = sylefen.Packet.Type.PlayerJoinedRoom; break;
			case 141: result = sylefen.Packet.Type.PlayerLeftRoom; break;
			case 142: result = sylefen.Packet.Type.RoomStateChanged; break;
			case 143: result = sylefen.Packet.Type.GetRooms; break;
			case 144: result = sylefen.Packet.Type.GetRoomsResult; break;
			case 145: result = sylefen.Packet.Type.JoinRoom; break;
			case 146: result = sylefen.Packet.Type.JoinRoomResult; break;
			case 147: result = sylefen.Packet.Type.LeaveRoom; break;
			case 148: result = sylefen.Packet.Type.StartGame; break;
			case 149: result = sylefen.Packet.Type.CreateRoom; break;
			case 150: result = sylefen.Packet.Type.CreateRoomResult; break;
			case 151: result = sylefen.Packet.Type.PlayerUpdated; break;
			case 152: result = sylefen.Packet.Type.JoinEvent; break;
			case 153: result = sylefen.Packet.Type.JoinEventResult; break;
			case 154: result = sylefen.Packet.Type.Rename; break;
			case 155: result = sylefen.Packet.Type.RenameResult; break;
			case 156: result = sylefen.Packet.Type.MakePublic; break;
			case 157: result = sylefen.Packet.Type.MakePublicResult; break;
			case 158: result = sylefen.Packet.Type.UnregisterClan; break;
			case 159: result = sylefen.Packet.Type.UnregisterClanResult; break;
			case 160: result = sylefen.Packet.Type.Alert; break;
			case 161: result = sylefen.Packet.Type.InviteClan; break;
			case 162: result = sylefen.Packet.Type.InviteClanResult; break;
			case 163: result = sylefen.Packet.Type.AcceptClanInvite; break;
			case 164: result = sylefen.Packet.Type.AcceptClanInviteResult; break;
			case 165: result = sylefen.Packet.Type.GetClan; break;
			case 166: result = sylefen.Packet.Type.GetClanResult; break;
			case 167: result = sylefen.Packet.Type.BanClanMember; break;
			case 168: result = sylefen.Packet.Type.BanClanMemberResult; break;
			case 169: result = sylefen.Packet.Type.CreateClan; break;
			case 170: result = sylefen.Packet.Type.CreateClanResult; break;
			case 171: result = sylefen.Packet.Type.DestroyClan; break;
			case 172: result = sylefen.Packet.Type.DestroyClanResult; break;
			case 173: result = sylefen.Packet.Type.TrackPage; break;
			case 174: result = sylefen.Packet.Type.UpdateInfo; break;
			case 175: result = sylefen.Packet.Type.AdminCommand; break;
			case 176: result = sylefen.Packet.Type.AdminCommandResult; break;
			case 177: result = sylefen.Packet.Type.SyncPing; break;
			case 178: result = sylefen.Packet.Type.SyncPong; break;
			case 179: result = sylefen.Packet.Type.PlayerPingUpdated; break;
			case 180: result = sylefen.Packet.Type.IncreaseClanMaxPlayers; break;
			case 181: result = sylefen.Packet.Type.IncreaseClanMaxPlayersResult; break;
			case 182: result = sylefen.Packet.Type.SetClanMemberAs; break;
			case 183: result = sylefen.Packet.Type.SetClanMemberAsResult; break;
			case 184: result = sylefen.Packet.Type.FireCustomEvent; break;
			case 185: result = sylefen.Packet.Type.QueryBuyItem; break;
			case 186: result = sylefen.Packet.Type.QueryBuyItemResult; break;
			case 187: result = sylefen.Packet.Type.KickedByRoom; break;
			case 188: result = sylefen.Packet.Type.GetFriends; break;
			case 189: result = sylefen.Packet.Type.GetFriendsResult; break;
			case 190: result = sylefen.Packet.Type.AddFriend; break;
			case 191: result = sylefen.Packet.Type.AddFriendResult; break;
			case 192: result = sylefen.Packet.Type.RemoveFriend; break;
			case 193: result = sylefen.Packet.Type.RemoveFriendResult; break;
			case 194: result = sylefen.Packet.Type.SetRecommendFriend; break;
			case 195: result = sylefen.Packet.Type.SetRecommendFriendResult; break;
			case 196: result = sylefen.Packet.Type.SetFriendComment; break;
			case 197: result = sylefen.Packet.Type.SetFriendCommentResult; break;
			case 198: result = sylefen.Packet.Type.BuffAdded; break;
			case 199: result = sylefen.Packet.Type.BuffRemoved; break;
			case 200: result = sylefen.Packet.Type.SetClanComment; break;
			case 201: result = sylefen.Packet.Type.SetClanCommentResult; break;
			case 202: result = sylefen.Packet.Type.FollowFriend; break;
			case 203: result = sylefen.Packet.Type.FollowFriendResult; break;
			case 204: result = sylefen.Packet.Type.ReportPlayer; break;
			case 205: result = sylefen.Packet.Type.ReportPlayerResult; break;
			case 206: result = sylefen.Packet.Type.RoomSummaryChanged; break;
			case 207: result = sylefen.Packet.Type.EquipOneShotSkill; break;
			case 208: result = sylefen.Packet.Type.UpdatedGameOptions; break;
			case 209: result = sylefen.Packet.Type.SendInviteRoom; break;
			case 210: result = sylefen.Packet.Type.SendInviteRoomResult; break;
			case 211: result = sylefen.Packet.Type.ToggleInviteRoomOption; break;
			// Case 216 sits out of numeric order here, but switch labels are matched by value, so
			// its position does not change the mapping and 212 through 215 still resolve normally.
			case 216: result = sylefen.Packet.Type.ToggleAddFriendOption; break;
			case 212: result = sylefen.Packet.Type.DepositClanGameMoney; break;
			case 213: result = sylefen.Packet.Type.DepositClanGameMoneyResult; break;
			case 214: result = sylefen.Packet.Type.ChangeClanMark; break;
			case 215: result = sylefen.Packet.Type.ChangeClanMarkResult; break;
			case 217: result = sylefen.Packet.Type.ChangeClanMaster; break;
			case 218: result = sylefen.Packet.Type.ChangeClanMasterResult; break;
			case 219: result = sylefen.Packet.Type.PutItemTile; break;
			case 220: result = sylefen.Packet.Type.ClearItemTiles; break;
			case 221: result = sylefen.Packet.Type.VoteCustomMap; break;
			case 222: result = sylefen.Packet.Type.VoteCustomMapResult; break;
			case 223: result = sylefen.Packet.Type.IncreaseCustomMapSize; break;
			case 224: result = sylefen.Packet.Type.IncreaseCustomMapSizeResult; break;
			case 225: result = sylefen.Packet.Type.ChangeCustomMapName; break;
			case 226: result = sylefen.Packet.Type.ChangeCustomMapNameResult; break;
			case 227: result = sylefen.Packet.Type.SelectCustomMap; break;
			case 228: result = sylefen.Packet.Type.SelectCustomMapResult; break;
			case 229: result = sylefen.Packet.Type.Dialog; break;
			case 230: result = sylefen.Packet.Type.DialogAnswer; break;
			case 231: result = sylefen.Packet.Type.DialogEnd; break;
			case 232: result = sylefen.Packet.Type.ShowDamage; break;
			case 233: result = sylefen.Packet.Type.WeaponUpgrade; break;
			case 234: result = sylefen.Packet.Type.WeaponUpgradeResult; break;
			case 235: result = sylefen.Packet.Type.RoomPlayerUpdated; break;
			case 236: result = sylefen.Packet.Type.SetCustomSetting; break;
			case 237: result = sylefen.Packet.Type.EquipEmblem; break;
			case 238: result = sylefen.Packet.Type.EquipEmblemResult; break;
			case 239: result = sylefen.Packet.Type.GetEmblemAlert; break;
			case 240: result = sylefen.Packet.Type.RequestKickPlayer; break;
			case 241: result = sylefen.Packet.Type.KickPlayerVoteStart; break;
			case 242: result = sylefen.Packet.Type.NameCheck; break;
			case 243: result = sylefen.Packet.Type.NameCheckResult; break;
			case 244: result = sylefen.Packet.Type.RequestPostbox; break;
			case 245: result = sylefen.Packet.Type.RequestPostboxResult; break;
			case 246: result = sylefen.Packet.Type.RequestGetPost; break;
			case 247: result = sylefen.Packet.Type.RequestGetPostResult; break;
			case 248: result = sylefen.Packet.Type.SetGameSetting; break;
			case 249: result = sylefen.Packet.Type.SetGameSettingResult; break;
			case 250: result = sylefen.Packet.Type.MultiUnitJoined; break;
			case 251: result = sylefen.Packet.Type.StopSkill; break;
			case 252: result = sylefen.Packet.Type.ChangePlayerMode; break;
			case 253: result = sylefen.Packet.Type.GiftItem; break;
			case 254: result = sylefen.Packet.Type.GiftItemResult; break;
			case 255: result = sylefen.Packet.Type.LabQueryInfo; break;
			case 256: result = sylefen.Packet.Type.LabQueryInfoResult; break;
			case 257: result = sylefen.Packet.Type.LabRequest; break;
			case 258: result = sylefen.Packet.Type.LabResult; break;
			case 259: result = sylefen.Packet.Type.QueryPlayer; break;
			case 260: result = sylefen.Packet.Type.QueryPlayerResult; break;
			case 261: result = sylefen.Packet.Type.ChangeClanName; break;
			case 262: result = sylefen.Packet.Type.ChangeClanNameResult; break;
			case 263: result = sylefen.Packet.Type.ChangeAllowObservation; break;
			case 264: result = sylefen.Packet.Type.RequestValidateApk; break;
			case 265: result = sylefen.Packet.Type.RequestValidateApkResult; break;
			case 266: result = sylefen.Packet.Type.SendConfession; break;
			case 267: result = sylefen.Packet.Type.SendConfessionResult; break;
			case 268: result = sylefen.Packet.Type.AnswerConfession; break;
			case 269: result = sylefen.Packet.Type.AnswerConfessionResult; break;
			case 270: result = sylefen.Packet.Type.InputCoupon; break;
			case 271: result = sylefen.Packet.Type.InputCouponResult; break;
			case 272: result = sylefen.Packet.Type.CreateSubRoom; break;
			case 273: result = sylefen.Packet.Type.JoinSecretSubRoom; break;
			case 274: result = sylefen.Packet.Type.ShowEffect; break;
			case 275: result = sylefen.Packet.Type.SendSelectBestFriend; break;
			case 276: result = sylefen.Packet.Type.SendSelectBestFriendResult; break;
			case 277: result = sylefen.Packet.Type.AnswerBestFriend; break;
			case 278: result = sylefen.Packet.Type.AnswerBestFriendResult; break;
			case 279: result = sylefen.Packet.Type.PetRequest; break;
			case 280: result = sylefen.Packet.Type.PetResult; break;
			case 281: result = sylefen.Packet.Type.PetUpdated; break;
			case 282: result = sylefen.Packet.Type.PetRename; break;
			case 283: result = sylefen.Packet.Type.PetRenameResult; break;
			case 284: result = sylefen.Packet.Type.OccupationState; break;
			case 285: result = sylefen.Packet.Type.SceneChange; break;
			case 286: result = sylefen.Packet.Type.PetNameColor; break;
			case 287: result = sylefen.Packet.Type.PetNameColorResult; break;
			case 288: result = sylefen.Packet.Type.UnitMoveShort; break;
			case 289: result = sylefen.Packet.Type.ChatReport; break;
			case 290: result = sylefen.Packet.Type.ChatReportResult; break;
			case 291: result = sylefen.Packet.Type.SelfAttacked; break;
			case 292: result = sylefen.Packet.Type.SpecialActionRequest; break;
			case 293: result = sylefen.Packet.Type.SpecialAction; break;
			case 294: result = sylefen.Packet.Type.CashLimit; break;
			case 295: result = sylefen.Packet.Type.CashLimitResult; break;
			case 296: result = sylefen.Packet.Type.LoginGame; break;
			case 297: result = sylefen.Packet.Type.LoginGameResult; break;
			case 298: result = sylefen.Packet.Type.FireMultiCustomEvent; break;
			case 299: result = sylefen.Packet.Type.GET_COLLECT; break;
			case 300: result = sylefen.Packet.Type.CustomLobbyEvent; break;
			default:
				// Unknown wire numbers go to the reader's enum exception, naming the enum type and
				// the raw number, so an unrecognised packet type does not decode into some other
				// value.
				source.ThrowEnumException(typeof(sylefen.Packet.Type), num);
				break;
		}
		return result;
	}
	/// <summary>
	/// Encodes a pet action as field 1, varint, using wire numbers 1 to 6 for HAPPY through
	/// QUESTION; the header is written before the value is checked.
	/// </summary>
	private static void Write(sylefen.PetAction value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Maps each named member to its wire number explicitly, so the emitted numbers do not
		// depend on the members' underlying integer values in C#.
		switch (value)
		{
			case sylefen.PetAction.HAPPY:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case sylefen.PetAction.SAD:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case sylefen.PetAction.EXCITED:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case sylefen.PetAction.LOVE:
				ProtoWriter.WriteInt32(4, dest);
				break;
			case sylefen.PetAction.HELLO:
				ProtoWriter.WriteInt32(5, dest);
				break;
			case sylefen.PetAction.QUESTION:
				ProtoWriter.WriteInt32(6, dest);
				break;
			default:
				// Any value outside the six named members, such as a cast integer, raises the
				// writer's enum exception instead of writing a number.
				ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
	}
	/// <summary>
	/// Reverse of the pet-action writer: wire 1 gives HAPPY up to 6 giving QUESTION; 0, negatives
	/// and anything above 6 throw.
	/// </summary>
	private static sylefen.PetAction Read(sylefen.PetAction value, ProtoReader source)
	{
		sylefen.PetAction result = default(sylefen.PetAction);
		// Only the varint is read here; the surrounding field header is handled by whoever called
		// this overload.
		int num = source.ReadInt32();
		switch (num)
		{
			case 1:
				result = sylefen.PetAction.HAPPY;
				break;
			case 2:
				result = sylefen.PetAction.SAD;
				break;
			case 3:
				result = sylefen.PetAction.EXCITED;
				break;
			case 4:
				result = sylefen.PetAction.LOVE;
				break;
			case 5:
				result = sylefen.PetAction.HELLO;
				break;
			case 6:
				result = sylefen.PetAction.QUESTION;
				break;
			default:
				// Reports the offending raw number along with the enum type, so default(PetAction)
				// never leaves this method as a decoded value.
				source.ThrowEnumException(typeof(sylefen.PetAction), num);
				break;
		}
		return result;
	}
	/// <summary>
	/// Serialises a PetNameColor message whose one known field is unitID on field 1.
	/// </summary>
	private static void Write(sylefen.PetNameColor obj, ProtoWriter dest)
	{
		// Exact-type check: an instance of a derived class is refused rather than being written
		// with only the base fields.
		if (obj.GetType() != typeof(sylefen.PetNameColor))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.PetNameColor), obj.GetType());
		}
		// unitID is written even when it is zero, so field 1 is present in every encoded
		// PetNameColor.
		int num = obj.unitID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		// Appends any unknown fields captured when this object was read, so they survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Decodes fields into obj, or into a new instance if obj is null, until ReadFieldHeader
	/// returns 0 at the end of the message or sub-item.
	/// </summary>
	private static sylefen.PetNameColor Read(sylefen.PetNameColor obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Field 1 is unitID; any other field number falls through to the extension-data branch
			// below.
			if (num != 1)
			{
			}
			else
			{
				// The target is created lazily and registered through NoteObject before any field
				// is stored on it.
				if (obj == null)
				{
					sylefen.PetNameColor petNameColor = new sylefen.PetNameColor();
					ProtoReader.NoteObject(petNameColor, source);
					obj = petNameColor;
				}
				// A repeated field 1 overwrites the earlier value, so the last occurrence wins.
				obj.unitID = source.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				sylefen.PetNameColor petNameColor2 = new sylefen.PetNameColor();
				ProtoReader.NoteObject(petNameColor2, source);
				obj = petNameColor2;
			}
			// Unknown field numbers are not skipped; the reader stores them on obj so Write can
			// replay them later.
			source.AppendExtensionData(obj);
		}
		// An empty message still yields a new instance, so this method never returns null.
		if (obj == null)
		{
			sylefen.PetNameColor petNameColor3 = new sylefen.PetNameColor();
			ProtoReader.NoteObject(petNameColor3, source);
			obj = petNameColor3;
		}
		return obj;
	}
	/// <summary>
	/// Serialises a PetNameColorResult: status, message, player, colorID, colorCode and unitID as
	/// fields 1 to 6, then extension data.
	/// </summary>
	private static void Write(sylefen.PetNameColorResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(sylefen.PetNameColorResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.PetNameColorResult), obj.GetType());
		}
		// status is always written, even when zero; the later scalar fields are left out when they
		// are zero.
		int num = obj.status;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		string text = obj.message;
		if (text != null)
		{
			// message is omitted both when null and when empty, so a reader sees the two cases
			// alike.
			if (!("" == text))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		sylefen.TPlayer tPlayer = obj.player;
		if (tPlayer != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			// The player goes out as a length-delimited sub-message; StartSubItem and EndSubItem
			// must stay paired around the TPlayer writer so the length prefix covers exactly its
			// bytes.
			SubItemToken subItemToken = ProtoWriter.StartSubItem(tPlayer, dest);
			Write(tPlayer, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		int num2 = obj.colorID;
		// A colorID of 0 is not written; the reader then leaves the field at whatever the target
		// already holds.
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		string text2 = obj.colorCode;
		if (text2 != null)
		{
			// colorCode follows the same null-or-empty omission rule as message.
			if (!("" == text2))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(text2, dest);
			}
		}
		int num3 = obj.unitID;
		// Unlike PetNameColor, a unitID of 0 is left out of this message.
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Decodes a PetNameColorResult field by field, merging into obj if one is passed; each known
	/// field number creates the target on first use and then continues the loop.
	/// </summary>
	private static sylefen.PetNameColorResult Read(sylefen.PetNameColorResult obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult, source);
					obj = petNameColorResult;
				}
				obj.status = source.ReadInt32();
				continue;
			}
			if (num != 2)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult2 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult2, source);
					obj = petNameColorResult2;
				}
				// The read string is assigned only when not null, so a field-2 entry that yields
				// null does not clear a message already set.
				sylefen.PetNameColorResult target = obj;
				string text = source.ReadString();
				if (text != null)
				{
					target.message = text;
				}
				continue;
			}
			if (num != 3)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult3 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult3, source);
					obj = petNameColorResult3;
				}
				sylefen.PetNameColorResult target2 = obj;
				// The existing player is passed to the TPlayer reader, so nested data merges into
				// that object instead of always replacing it.
				sylefen.TPlayer tPlayer = obj.player;
				// The sub-item token limits the TPlayer reader to the nested message's bytes;
				// EndSubItem must run before the next field header is read.
				SubItemToken subItemToken = ProtoReader.StartSubItem(source);
				sylefen.TPlayer tPlayer2 = Read(tPlayer, source);
				ProtoReader.EndSubItem(subItemToken, source);
				// player is updated only when the nested read returned an object.
				if (tPlayer2 != null)
				{
					target2.player = tPlayer2;
				}
				continue;
			}
			if (num != 4)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult4 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult4, source);
					obj = petNameColorResult4;
				}
				// Field 4 replaces colorID; repeated occurrences leave the last value.
				obj.colorID = source.ReadInt32();
				continue;
			}
			if (num != 5)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult5 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult5, source);
					obj = petNameColorResult5;
				}
				sylefen.PetNameColorResult target3 = obj;
				// colorCode uses the same non-null assignment rule as message.
				string text2 = source.ReadString();
				if (text2 != null)
				{
					target3.colorCode = text2;
				}
				continue;
			}
			if (num != 6)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult6 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult6, source);
					obj = petNameColorResult6;
				}
				// Field 6 sets unitID; a 0 written by another encoder still decodes as 0.
				obj.unitID = source.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				sylefen.PetNameColorResult petNameColorResult7 = new sylefen.PetNameColorResult();
				ProtoReader.NoteObject(petNameColorResult7, source);
				obj = petNameColorResult7;
			}
			// Fields beyond 1 to 6 are kept as extension data on the target rather than dropped.
			source.AppendExtensionData(obj);
		}
		// Returns a fresh, registered instance when the input held no fields at all.
		if (obj == null)
		{
			sylefen.PetNameColorResult petNameColorResult8 = new sylefen.PetNameColorResult();
			ProtoReader.NoteObject(petNameColorResult8, source);
			obj = petNameColorResult8;
		}
		return obj;
	}
	/// <summary>
	/// Serialises a PetRename message: unitID on field 1 and name on field 2.
	/// </summary>
	private static void Write(sylefen.PetRename obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(sylefen.PetRename))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.PetRename), obj.GetType());
		}
		// unitID is written unconditionally, zero included.
		int num = obj.unitID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		string text = obj.name;
		// name is skipped only when null; an empty string is still written as an empty field 2,
		// unlike the message fields of PetNameColorResult.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Decodes a PetRename the same way as the other message readers: fields 1 and 2 go to unitID
	/// and name, other numbers to extension data, until the header read returns 0.
	/// </summary>
	private static sylefen.PetRename Read(sylefen.PetRename obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetRename petRename = new sylefen.PetRename();
					ProtoReader.NoteObject(petRename, source);
					obj = petRename;
				}
				obj.unitID = source.ReadInt32();
				continue;
			}
			if (num != 2)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetRename petRename2 = new sylefen.PetRename();
					ProtoReader.NoteObject(petRename2, source);
					obj = petRename2;
				}
				sylefen.PetRename target = obj;
				// A null result from ReadString leaves any earlier name on a passed-in object
				// unchanged.
				string text = source.ReadString();
				if (text != null)
				{
					target.name = text;
				}
				continue;
			}
			// Reached only for field numbers other than 1 and 2; the target is still created so
			// the unknown data has somewhere to be stored.
			if (obj == null)
			{
				sylefen.PetRename petRename3 = new sylefen.PetRename();
				ProtoReader.NoteObject(petRename3, source);
				obj = petRename3;
			}
			source.AppendExtensionData(obj);
		}
		// Guarantees a non-null, registered result even for a zero-length message.
		if (obj == null)
		{
			sylefen.PetRename petRename4 = new sylefen.PetRename();
			ProtoReader.NoteObject(petRename4, source);
			obj = petRename4;
		}
		return obj;
	}
}
