/*
 * Decodes one protobuf-net message into a Packet by reading field headers until the reader reports
 * no more fields. Field 1 is a varint wire number that an explicit switch turns into a
 * Packet.Type, field 2 is a 64-bit time value, and field 3 is a byte array appended onto the
 * packet's move buffer. Any other field number is kept as extension data instead of being dropped.
 * The Packet is created lazily on the first field it needs, so a caller can pass an existing
 * instance to merge into or null to get a fresh one. An empty message still yields a non-null
 * Packet.
 */
using System;
using sylefen;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SyleFenSerializer : TypeModel
{
    /// <summary>
    /// Merges the fields of the current message into obj and returns it. When obj is null, a new
    /// Packet is created the first time any field is seen, or at the end if none was. Fields not
    /// present in the stream leave obj's existing values alone, so passing an existing Packet acts
    /// as a merge rather than a reset. The reader must already be positioned at the start of this
    /// message's fields, and the method stops where ReadFieldHeader reports the end.
    /// </summary>
    private static Packet Read(Packet obj, ProtoReader reader)
    {
        // Holds the mapped enum between the inner switch and the assignment to packet.type. Since
        // it is declared outside the loop, it keeps the last mapped value if field 1 appears more
        // than once. It is only written to the packet after a wire value has been matched.
        Packet.Type value = default(Packet.Type);
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the message (or the enclosing
        // length-limited section) ends, which ends the loop. Repeated field numbers are handled
        // again each time, so for fields 1 and 2 the last occurrence wins.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Dispatches on the protobuf field number, not on the wire type. Only 1, 2 and 3 are
            // decoded here, and every other number goes to the default branch.
            switch (num)
            {
                // Field 1 carries the packet kind as a plain integer that must exactly match one
                // of the listed wire values.
                case 1:
                    {
                        // The same lazy-create block appears in every branch, so obj is non-null
                        // before any member is touched, whichever field comes first.
                        if (obj == null)
                        {
                            obj = new Packet();
                            // NoteObject registers the new instance with the reader before its
                            // fields are filled in, which protobuf-net uses for its
                            // reference-tracking of objects seen during this read.
                            ProtoReader.NoteObject(obj, reader);
                        }

                        // Local alias for obj. It receives the mapped type once the inner switch
                        // has finished.
                        Packet packet = obj;
                        // Reads the field as a 32-bit varint. A value outside the listed cases is
                        // not cast blindly into the enum but is rejected by the default branch
                        // below.
                        int enumValue = reader.ReadInt32();
                        // Maps wire numbers to enum members one by one instead of casting, so only
                        // the listed numbers are accepted. The accepted numbers run from 100
                        // through 114, then from 120 through 300 with 129, 130, 132 and 133
                        // missing. Any number in those gaps, below 100 or above 300, falls to the
                        // default branch and throws.
                        switch (enumValue)
                        {
                            // Example: a field-1 varint of 100 takes this case and sets value to
                            // Packet.Type.Login, and 609 then stores it on the packet.
                            case 100:
                                value = Packet.Type.Login;
                                break;
                            case 101:
                                value = Packet.Type.LoginResult;
                                break;
                            case 102:
                                value = Packet.Type.UnitMove;
                                break;
                            case 103:
                                value = Packet.Type.UnitJoined;
                                break;
                            case 104:
                                value = Packet.Type.UnitLeft;
                                break;
                            case 105:
                                value = Packet.Type.WelcomeField;
                                break;
                            case 106:
                                value = Packet.Type.Ping;
                                break;
                            case 107:
                                value = Packet.Type.ShotSkill;
                                break;
                            case 108:
                                value = Packet.Type.UnitUpdated;
                                break;
                            case 109:
                                value = Packet.Type.UnitAttacked;
                                break;
                            case 110:
                                value = Packet.Type.UnitSpawned;
                                break;
                            case 111:
                                value = Packet.Type.Say;
                                break;
                            case 112:
                                value = Packet.Type.EventTouched;
                                break;
                            case 113:
                                value = Packet.Type.UnitMoveShort2;
                                break;
                            // Case 114 ends the first run. Wire values 115 to 119 have no case and
                            // reach the default branch.
                            case 114:
                                value = Packet.Type.SkillAttacked;
                                break;
                            // The second run starts here at 120.
                            case 120:
                                value = Packet.Type.HitByUnit;
                                break;
                            case 121:
                                value = Packet.Type.UseItem;
                                break;
                            case 122:
                                value = Packet.Type.UseItemResult;
                                break;
                            case 123:
                                value = Packet.Type.UnequipItem;
                                break;
                            case 124:
                                value = Packet.Type.UnequipItemResult;
                                break;
                            case 125:
                                value = Packet.Type.BuyItem;
                                break;
                            case 126:
                                value = Packet.Type.BuyItemResult;
                                break;
                            case 127:
                                value = Packet.Type.SellItem;
                                break;
                            // 128 is followed by 131, so 129 and 130 are not accepted.
                            case 128:
                                value = Packet.Type.SellItemResult;
                                break;
                            // 131 is followed by 134, so 132 and 133 are not accepted either.
                            case 131:
                                value = Packet.Type.UpdateQuickSlot;
                                break;
                            // From 134 onward every number up to 300 has a case.
                            case 134:
                                value = Packet.Type.ShowCenterLabel;
                                break;
                            case 135:
                                value = Packet.Type.FieldUpdated;
                                break;
                            case 136:
                                value = Packet.Type.CreateAccount;
                                break;
                            case 137:
                                value = Packet.Type.CreateAccountResult;
                                break;
                            case 138:
                                value = Packet.Type.UpdatePushToken;
                                break;
                            case 139:
                                value = Packet.Type.WelcomeRoom;
                                break;
                            case 140:
                                value = Packet.Type.PlayerJoinedRoom;
                                break;
                            case 141:
                                value = Packet.Type.PlayerLeftRoom;
                                break;
                            case 142:
                                value = Packet.Type.RoomStateChanged;
                                break;
                            case 143:
                                value = Packet.Type.GetRooms;
                                break;
                            case 144:
                                value = Packet.Type.GetRoomsResult;
                                break;
                            case 145:
                                value = Packet.Type.JoinRoom;
                                break;
                            case 146:
                                value = Packet.Type.JoinRoomResult;
                                break;
                            case 147:
                                value = Packet.Type.LeaveRoom;
                                break;
                            case 148:
                                value = Packet.Type.StartGame;
                                break;
                            case 149:
                                value = Packet.Type.CreateRoom;
                                break;
                            case 150:
                                value = Packet.Type.CreateRoomResult;
                                break;
                            case 151:
                                value = Packet.Type.PlayerUpdated;
                                break;
                            case 152:
                                value = Packet.Type.JoinEvent;
                                break;
                            case 153:
                                value = Packet.Type.JoinEventResult;
                                break;
                            case 154:
                                value = Packet.Type.Rename;
                                break;
                            case 155:
                                value = Packet.Type.RenameResult;
                                break;
                            case 156:
                                value = Packet.Type.MakePublic;
                                break;
                            case 157:
                                value = Packet.Type.MakePublicResult;
                                break;
                            case 158:
                                value = Packet.Type.UnregisterClan;
                                break;
                            case 159:
                                value = Packet.Type.UnregisterClanResult;
                                break;
                            // Request and result kinds alternate through much of this range, but
                            // each case is independent, so changing one wire number affects only
                            // its own case.
                            case 160:
                                value = Packet.Type.Alert;
                                break;
                            case 161:
                                value = Packet.Type.InviteClan;
                                break;
                            case 162:
                                value = Packet.Type.InviteClanResult;
                                break;
                            case 163:
                                value = Packet.Type.AcceptClanInvite;
                                break;
                            case 164:
                                value = Packet.Type.AcceptClanInviteResult;
                                break;
                            case 165:
                                value = Packet.Type.GetClan;
                                break;
                            case 166:
                                value = Packet.Type.GetClanResult;
                                break;
                            case 167:
                                value = Packet.Type.BanClanMember;
                                break;
                            case 168:
                                value = Packet.Type.BanClanMemberResult;
                                break;
                            case 169:
                                value = Packet.Type.CreateClan;
                                break;
                            case 170:
                                value = Packet.Type.CreateClanResult;
                                break;
                            case 171:
                                value = Packet.Type.DestroyClan;
                                break;
                            case 172:
                                value = Packet.Type.DestroyClanResult;
                                break;
                            case 173:
                                value = Packet.Type.TrackPage;
                                break;
                            case 174:
                                value = Packet.Type.UpdateInfo;
                                break;
                            case 175:
                                value = Packet.Type.AdminCommand;
                                break;
                            case 176:
                                value = Packet.Type.AdminCommandResult;
                                break;
                            case 177:
                                value = Packet.Type.SyncPing;
                                break;
                            case 178:
                                value = Packet.Type.SyncPong;
                                break;
                            case 179:
                                value = Packet.Type.PlayerPingUpdated;
                                break;
                            case 180:
                                value = Packet.Type.IncreaseClanMaxPlayers;
                                break;
                            case 181:
                                value = Packet.Type.IncreaseClanMaxPlayersResult;
                                break;
                            case 182:
                                value = Packet.Type.SetClanMemberAs;
                                break;
                            case 183:
                                value = Packet.Type.SetClanMemberAsResult;
                                break;
                            case 184:
                                value = Packet.Type.FireCustomEvent;
                                break;
                            case 185:
                                value = Packet.Type.QueryBuyItem;
                                break;
                            case 186:
                                value = Packet.Type.QueryBuyItemResult;
                                break;
                            case 187:
                                value = Packet.Type.KickedByRoom;
                                break;
                            case 188:
                                value = Packet.Type.GetFriends;
                                break;
                            case 189:
                                value = Packet.Type.GetFriendsResult;
                                break;
                            case 190:
                                value = Packet.Type.AddFriend;
                                break;
                            case 191:
                                value = Packet.Type.AddFriendResult;
                                break;
                            case 192:
                                value = Packet.Type.RemoveFriend;
                                break;
                            case 193:
                                value = Packet.Type.RemoveFriendResult;
                                break;
                            case 194:
                                value = Packet.Type.SetRecommendFriend;
                                break;
                            case 195:
                                value = Packet.Type.SetRecommendFriendResult;
                                break;
                            case 196:
                                value = Packet.Type.SetFriendComment;
                                break;
                            case 197:
                                value = Packet.Type.SetFriendCommentResult;
                                break;
                            case 198:
                                value = Packet.Type.BuffAdded;
                                break;
                            case 199:
                                value = Packet.Type.BuffRemoved;
                                break;
                            case 200:
                                value = Packet.Type.SetClanComment;
                                break;
                            case 201:
                                value = Packet.Type.SetClanCommentResult;
                                break;
                            case 202:
                                value = Packet.Type.FollowFriend;
                                break;
                            case 203:
                                value = Packet.Type.FollowFriendResult;
                                break;
                            case 204:
                                value = Packet.Type.ReportPlayer;
                                break;
                            case 205:
                                value = Packet.Type.ReportPlayerResult;
                                break;
                            case 206:
                                value = Packet.Type.RoomSummaryChanged;
                                break;
                            case 207:
                                value = Packet.Type.EquipOneShotSkill;
                                break;
                            case 208:
                                value = Packet.Type.UpdatedGameOptions;
                                break;
                            case 209:
                                value = Packet.Type.SendInviteRoom;
                                break;
                            case 210:
                                value = Packet.Type.SendInviteRoomResult;
                                break;
                            case 211:
                                value = Packet.Type.ToggleInviteRoomOption;
                                break;
                            // 216 sits between 211 and 212 in source order. A C# switch matches by
                            // value, so this placement does not change which case is taken. 212 to
                            // 215 and 217 onward follow normally.
                            case 216:
                                value = Packet.Type.ToggleAddFriendOption;
                                break;
                            case 212:
                                value = Packet.Type.DepositClanGameMoney;
                                break;
                            case 213:
                                value = Packet.Type.DepositClanGameMoneyResult;
                                break;
                            case 214:
                                value = Packet.Type.ChangeClanMark;
                                break;
                            case 215:
                                value = Packet.Type.ChangeClanMarkResult;
                                break;
                            // Resumes after 216, which is handled above, between 211 and 212.
                            case 217:
                                value = Packet.Type.ChangeClanMaster;
                                break;
                            case 218:
                                value = Packet.Type.ChangeClanMasterResult;
                                break;
                            case 219:
                                value = Packet.Type.PutItemTile;
                                break;
                            case 220:
                                value = Packet.Type.ClearItemTiles;
                                break;
                            case 221:
                                value = Packet.Type.VoteCustomMap;
                                break;
                            case 222:
                                value = Packet.Type.VoteCustomMapResult;
                                break;
                            case 223:
                                value = Packet.Type.IncreaseCustomMapSize;
                                break;
                            case 224:
                                value = Packet.Type.IncreaseCustomMapSizeResult;
                                break;
                            case 225:
                                value = Packet.Type.ChangeCustomMapName;
                                break;
                            case 226:
                                value = Packet.Type.ChangeCustomMapNameResult;
                                break;
                            case 227:
                                value = Packet.Type.SelectCustomMap;
                                break;
                            case 228:
                                value = Packet.Type.SelectCustomMapResult;
                                break;
                            case 229:
                                value = Packet.Type.Dialog;
                                break;
                            case 230:
                                value = Packet.Type.DialogAnswer;
                                break;
                            case 231:
                                value = Packet.Type.DialogEnd;
                                break;
                            case 232:
                                value = Packet.Type.ShowDamage;
                                break;
                            case 233:
                                value = Packet.Type.WeaponUpgrade;
                                break;
                            case 234:
                                value = Packet.Type.WeaponUpgradeResult;
                                break;
                            case 235:
                                value = Packet.Type.RoomPlayerUpdated;
                                break;
                            case 236:
                                value = Packet.Type.SetCustomSetting;
                                break;
                            case 237:
                                value = Packet.Type.EquipEmblem;
                                break;
                            case 238:
                                value = Packet.Type.EquipEmblemResult;
                                break;
                            case 239:
                                value = Packet.Type.GetEmblemAlert;
                                break;
                            case 240:
                                value = Packet.Type.RequestKickPlayer;
                                break;
                            case 241:
                                value = Packet.Type.KickPlayerVoteStart;
                                break;
                            case 242:
                                value = Packet.Type.NameCheck;
                                break;
                            case 243:
                                value = Packet.Type.NameCheckResult;
                                break;
                            case 244:
                                value = Packet.Type.RequestPostbox;
                                break;
                            case 245:
                                value = Packet.Type.RequestPostboxResult;
                                break;
                            case 246:
                                value = Packet.Type.RequestGetPost;
                                break;
                            case 247:
                                value = Packet.Type.RequestGetPostResult;
                                break;
                            case 248:
                                value = Packet.Type.SetGameSetting;
                                break;
                            case 249:
                                value = Packet.Type.SetGameSettingResult;
                                break;
                            // Cases continue past 255, so these wire values need a multi-byte
                            // varint on the wire. ReadInt32 decodes them the same way.
                            case 250:
                                value = Packet.Type.MultiUnitJoined;
                                break;
                            case 251:
                                value = Packet.Type.StopSkill;
                                break;
                            case 252:
                                value = Packet.Type.ChangePlayerMode;
                                break;
                            case 253:
                                value = Packet.Type.GiftItem;
                                break;
                            case 254:
                                value = Packet.Type.GiftItemResult;
                                break;
                            case 255:
                                value = Packet.Type.LabQueryInfo;
                                break;
                            case 256:
                                value = Packet.Type.LabQueryInfoResult;
                                break;
                            case 257:
                                value = Packet.Type.LabRequest;
                                break;
                            case 258:
                                value = Packet.Type.LabResult;
                                break;
                            case 259:
                                value = Packet.Type.QueryPlayer;
                                break;
                            case 260:
                                value = Packet.Type.QueryPlayerResult;
                                break;
                            case 261:
                                value = Packet.Type.ChangeClanName;
                                break;
                            case 262:
                                value = Packet.Type.ChangeClanNameResult;
                                break;
                            case 263:
                                value = Packet.Type.ChangeAllowObservation;
                                break;
                            case 264:
                                value = Packet.Type.RequestValidateApk;
                                break;
                            case 265:
                                value = Packet.Type.RequestValidateApkResult;
                                break;
                            case 266:
                                value = Packet.Type.SendConfession;
                                break;
                            case 267:
                                value = Packet.Type.SendConfessionResult;
                                break;
                            case 268:
                                value = Packet.Type.AnswerConfession;
                                break;
                            case 269:
                                value = Packet.Type.AnswerConfessionResult;
                                break;
                            case 270:
                                value = Packet.Type.InputCoupon;
                                break;
                            case 271:
                                value = Packet.Type.InputCouponResult;
                                break;
                            case 272:
                                value = Packet.Type.CreateSubRoom;
                                break;
                            case 273:
                                value = Packet.Type.JoinSecretSubRoom;
                                break;
                            case 274:
                                value = Packet.Type.ShowEffect;
                                break;
                            case 275:
                                value = Packet.Type.SendSelectBestFriend;
                                break;
                            case 276:
                                value = Packet.Type.SendSelectBestFriendResult;
                                break;
                            case 277:
                                value = Packet.Type.AnswerBestFriend;
                                break;
                            case 278:
                                value = Packet.Type.AnswerBestFriendResult;
                                break;
                            case 279:
                                value = Packet.Type.PetRequest;
                                break;
                            case 280:
                                value = Packet.Type.PetResult;
                                break;
                            case 281:
                                value = Packet.Type.PetUpdated;
                                break;
                            case 282:
                                value = Packet.Type.PetRename;
                                break;
                            case 283:
                                value = Packet.Type.PetRenameResult;
                                break;
                            case 284:
                                value = Packet.Type.OccupationState;
                                break;
                            case 285:
                                value = Packet.Type.SceneChange;
                                break;
                            case 286:
                                value = Packet.Type.PetNameColor;
                                break;
                            case 287:
                                value = Packet.Type.PetNameColorResult;
                                break;
                            case 288:
                                value = Packet.Type.UnitMoveShort;
                                break;
                            case 289:
                                value = Packet.Type.ChatReport;
                                break;
                            case 290:
                                value = Packet.Type.ChatReportResult;
                                break;
                            case 291:
                                value = Packet.Type.SelfAttacked;
                                break;
                            case 292:
                                value = Packet.Type.SpecialActionRequest;
                                break;
                            case 293:
                                value = Packet.Type.SpecialAction;
                                break;
                            case 294:
                                value = Packet.Type.CashLimit;
                                break;
                            case 295:
                                value = Packet.Type.CashLimitResult;
                                break;
                            case 296:
                                value = Packet.Type.LoginGame;
                                break;
                            case 297:
                                value = Packet.Type.LoginGameResult;
                                break;
                            case 298:
                                value = Packet.Type.FireMultiCustomEvent;
                                break;
                            // The member name is used as declared in Packet.Type.
                            case 299:
                                value = Packet.Type.GET_COLLECT;
                                break;
                            // 300 is the highest wire value accepted. Anything larger reaches the
                            // default branch.
                            case 300:
                                value = Packet.Type.CustomLobbyEvent;
                                break;
                            // Reached for any wire value without a case above, including negative
                            // numbers and the gaps noted earlier.
                            default:
                                // ThrowEnumException raises a protobuf-net exception naming
                                // Packet.Type and the bad value, so the read stops here.
                                // packet.type is never set for this field, and the break after it
                                // is not reached in practice.
                                reader.ThrowEnumException(typeof(Packet.Type), enumValue);
                                break;
                        }

                        // Stores the mapped kind. With a repeated field 1, each later valid
                        // occurrence overwrites the earlier one.
                        packet.type = value;
                        break;
                    }
                // Field 2 is read as a signed 64-bit integer and stored directly on the packet.
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new Packet();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        // ReadInt64 decodes according to the field's wire type. A repeated field 2
                        // replaces the earlier value rather than adding to it.
                        obj.time = reader.ReadInt64();
                        break;
                    }
                // Field 3 is a length-delimited byte payload that builds up the packet's move
                // buffer.
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new Packet();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        // Alias used only to write the appended buffer back.
                        Packet packet2 = obj;
                        // AppendBytes receives the current move array. When move is null, it
                        // returns the bytes just read. When move already holds data, as when field
                        // 3 occurs twice or obj was passed in pre-filled, it returns the old bytes
                        // followed by the new ones. For example, a 4-byte existing move plus a
                        // 6-byte field gives a 10-byte array.
                        byte[] buffer = ProtoReader.AppendBytes(obj.move, reader);
                        // The move field is only replaced when AppendBytes hands back an array, so
                        // a null result leaves the existing buffer as it was.
                        if (buffer != null)
                        {
                            packet2.move = buffer;
                        }

                        break;
                    }
                // Any field number other than 1, 2 or 3 lands here, for example one added to the
                // message by a newer sender.
                default:
                    if (obj == null)
                    {
                        obj = new Packet();
                        ProtoReader.NoteObject(obj, reader);
                    }

                    // AppendExtensionData copies the raw field, header and payload, into the
                    // packet's extension storage. This keeps unknown data so it can be written out
                    // again, and it also consumes the field so the loop can move on to the next
                    // header.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }

        // Covers a message with no fields at all when obj was null. The caller still gets a
        // default-initialised Packet rather than null.
        if (obj == null)
        {
            obj = new Packet();
            // Registered exactly as in the lazy paths, so an empty message is tracked the same way
            // as a populated one.
            ProtoReader.NoteObject(obj, reader);
        }

        // Returns either the caller's instance with the fields merged in or the newly created
        // Packet. In both cases it is the same object that NoteObject registered, when a new one
        // was made.
        return obj;
    }
}
