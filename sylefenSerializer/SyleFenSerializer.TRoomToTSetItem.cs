/*
 * Hand-written protobuf-net serialization for several message types (TRoom, TRoomCustom,
 * TRoomStub, TRotation with its nested Type enum, and TSetItem), as one part of a partial
 * TypeModel subclass. Each message Read loops over field headers until the reader reports the end
 * of the current message, creates the target lazily on the first field, and copies each known
 * field number into the matching member; unknown numbers go into the object's extension data. Each
 * message Write first rejects any runtime type other than the exact declared type. It then emits
 * fields in ascending number order, skipping zero, false, null or empty values except where noted,
 * and finally replays stored extension data so that unknown fields survive a round trip. Nested
 * messages are read by calling the overloaded Read between paired StartSubItem and EndSubItem
 * calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
  
public sealed partial class SyleFenSerializer : TypeModel {
    /// <summary>
    /// Decodes a TRoom from the reader's current message. A non-null obj is filled in place, so
    /// fields present in the stream overwrite its members and repeated fields append to its lists.
    /// A null obj is replaced by a new instance, and the result is returned either way.
    /// </summary>
    private static global::sylefen.TRoom Read(global::sylefen.TRoom obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message, or at the end of the
        // enclosing sub-item when this runs nested, so the loop stops there. Fields may arrive in
        // any order, and a scalar field seen twice keeps the last value.
        while ((field = reader.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                // The same guard opens every case, so the instance exists before any member is
                // set. NoteObject registers the newly created instance with the reader, which is
                // protobuf-net's hook for reference tracking.
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Field 1 is a varint read as a 64-bit integer. Each scalar case below has the
                // same shape and does no range checking on the value.
                obj.id = reader.ReadInt64();
                continue;
            case 2:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                string secret = reader.ReadString();
                // A string only replaces the member when the reader returns non-null, so an
                // existing value on a merged obj is never cleared by this field.
                if (secret != null) {
                    obj.secret = secret;
                }
                continue;
            case 3:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                string name = reader.ReadString();
                if (name != null) {
                    obj.name = name;
                }
                continue;
            case 4:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Fields 4, 5 and 6 are plain int32 varints stored as received, with no validation
                // of allowed values.
                obj.state = reader.ReadInt32();
                continue;
            case 5:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.maxPlayers = reader.ReadInt32();
                continue;
            case 6:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.mode = reader.ReadInt32();
                continue;
            case 7:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Entries are appended to the list taken from obj.players, so merging into a room
                // that already holds players adds to them rather than replacing them.
                List<global::sylefen.TPlayer> players = obj.players;
                if (players == null) {
                    players = new List<global::sylefen.TPlayer>();
                }
                {
                    // The field number (7 here) is remembered so that TryReadFieldHeader consumes
                    // the next header only if it repeats the same number. A run of consecutive
                    // entries is read in one pass. If another field comes between them, later
                    // field-7 entries re-enter this case through the switch and append again.
                    int _fieldNumber_ = reader.FieldNumber;
                    // Each entry is a length-delimited TPlayer. StartSubItem limits the reader to
                    // that entry's bytes, Read with a null target builds a fresh player, and
                    // EndSubItem must get the same token back to restore the outer limit.
                    do {
                        {global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::sylefen.TPlayer val = Read((global::sylefen.TPlayer)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); players.Add(val);}
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 8:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.masterPlayerID = reader.ReadInt64();
                continue;
            case 9:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.round = reader.ReadInt32();
                continue;
            case 10:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.maxRound = reader.ReadInt32();
                continue;
            case 11:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.timer = reader.ReadInt32();
                continue;
            case 12:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.winnerTeam = reader.ReadInt32();
                continue;
            case 13:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                List<int> scores = obj.scores;
                if (scores == null) {
                    scores = new List<int>();
                }
                // Repeated int fields accept both encodings. Wire type String means packed: one
                // header, a byte length, then back-to-back varints that HasSubValue walks until
                // the length is used up. For example, packed values 3 and 5 call Add(3) and then
                // Add(5) inside a single sub-item.
                if (reader.WireType == global::ProtoBuf.WireType.String) {
                    global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        scores.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(val3, reader);
                } else {
                    // Unpacked form: each value carries its own field-13 header. For values 3 and
                    // 5, the first is read here, TryReadFieldHeader(13) matches the second header,
                    // and the loop runs once more.
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        scores.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 14:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Defense records follow the same appending, run-of-headers pattern as players,
                // with each entry decoded as its own sub-item.
                List<global::sylefen.TDefenseRecord> defenseRecords = obj.defenseRecords;
                if (defenseRecords == null) {
                    defenseRecords = new List<global::sylefen.TDefenseRecord>();
                }
                {
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        {global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::sylefen.TDefenseRecord val = Read((global::sylefen.TDefenseRecord)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); defenseRecords.Add(val);}
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 15:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Field 15 is a boolean carried as a varint.
                obj.enableItemTile = reader.ReadBoolean();
                continue;
            case 16:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.creatorID = reader.ReadInt64();
                continue;
            case 17:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.voteCount = reader.ReadInt32();
                continue;
            case 18:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // The existing obj.custom is passed in, so a TRoomCustom that is already present,
                // or a second field-18 entry, is merged into rather than replaced. The nested Read
                // builds a new instance when obj.custom is null, and the result is then stored on
                // the room.
                global::sylefen.TRoom val2 = obj;
                global::sylefen.TRoomCustom custom = obj.custom;
                {global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::sylefen.TRoomCustom val = Read(custom, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); if (val != null)val2.custom = val;}continue;
            case 19:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.selectedMap = reader.ReadInt32();
                continue;
            case 20:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Fields 20 and 21 use the same packed-or-unpacked int32 reading as scores,
                // appending to the lists already held by obj.
                List<int> modeRounds = obj.modeRounds;
                if (modeRounds == null) {
                    modeRounds = new List<int>();
                }
                if (reader.WireType == global::ProtoBuf.WireType.String) {
                    global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        modeRounds.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(val3, reader);
                } else {
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        modeRounds.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 21:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                List<int> modeMaps = obj.modeMaps;
                if (modeMaps == null) {
                    modeMaps = new List<int>();
                }
                if (reader.WireType == global::ProtoBuf.WireType.String) {
                    global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        modeMaps.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(val3, reader);
                } else {
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        modeMaps.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 22:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Observers are TPlayer entries read exactly like field 7 but collected into the
                // separate observers list.
                List<global::sylefen.TPlayer> observers = obj.observers;
                if (observers == null) {
                    observers = new List<global::sylefen.TPlayer>();
                }
                {
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        {global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader); global::sylefen.TPlayer val = Read((global::sylefen.TPlayer)null, reader); global::ProtoBuf.ProtoReader.EndSubItem(token, reader); observers.Add(val);}
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 23:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.allowObservation = reader.ReadBoolean();
                continue;
            case 24:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Same dual-encoding logic as the int lists, but every value is read as a 64-bit
                // varint via ReadInt64.
                List<long> couplePairs = obj.couplePairs;
                if (couplePairs == null) {
                    couplePairs = new List<long>();
                }
                if (reader.WireType == global::ProtoBuf.WireType.String) {
                    global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        couplePairs.Add(reader.ReadInt64());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(val3, reader);
                } else {
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        couplePairs.Add(reader.ReadInt64());
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            case 25:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.isSubRoom = reader.ReadBoolean();
                continue;
            case 26:
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                obj.curPlayersCount = reader.ReadInt32();
                continue;
            default:
                // Unrecognised field numbers are not dropped. AppendExtensionData keeps the raw
                // field on obj so that a Write which calls ProtoWriter.AppendExtensionData can
                // emit it again.
                if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                reader.AppendExtensionData(obj); continue;} }
        // This covers an empty message: with no fields the loop never creates obj, so a new
        // instance is made here and the caller never receives null. For example, a zero-length
        // nested room yields a default TRoom.
        if(obj==null) {obj = new global::sylefen.TRoom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a TRoomCustom as fields 1 to 6. Any field holding its default value is left out
    /// entirely, so the reader keeps whatever value the target object already has for that member.
    /// </summary>
    private static void Write(global::sylefen.TRoomCustom obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check: an instance of a derived class throws here instead of being written
        // with only the TRoomCustom members.
        if ((object)((object)obj).GetType() != typeof(global::sylefen.TRoomCustom)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TRoomCustom), ((object)obj).GetType());
        }

        { string val = obj.desc;
            // Null and empty desc are both omitted. On reading, neither can be told apart from an
            // absent field 1.
            if (val != null) {
                if (!(val == "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            } }{ int val2 = obj.maxPlayers;
            // A maxPlayers of 0 produces no bytes, while 8 produces a field-2 varint header
            // followed by the varint 8. The same zero-skipping applies to fields 3, 5 and 6.
            if (val2 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            } }{ int val3 = obj.humanSight;
            if (val3 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            } }{ bool val4 = obj.allowArrow;
            // Booleans are only written when true. A false value is omitted and read back as the
            // member's initial value.
            if (val4) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteBoolean(val4, writer);
            } }{ int val5 = obj.gameMode;
            if (val5 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
            } }{ int val6 = obj.gameTime;
            if (val6 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
            } }
        // Extension data captured by an earlier Read is written after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes a TRoomCustom, filling obj in place when given one, which is the case when it is
    /// called from TRoom field 18 with an existing custom. Otherwise it creates a new instance.
    /// </summary>
    private static global::sylefen.TRoomCustom Read(global::sylefen.TRoomCustom obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // As elsewhere, desc is only assigned when the reader returns a non-null string.
                string desc = reader.ReadString();
                if (desc != null) {
                    ((global::sylefen.TRoomCustom)obj).desc = desc;
                }
                continue;
            case 2:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomCustom)obj).maxPlayers = reader.ReadInt32();
                continue;
            case 3:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomCustom)obj).humanSight = reader.ReadInt32();
                continue;
            case 4:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomCustom)obj).allowArrow = reader.ReadBoolean();
                continue;
            case 5:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomCustom)obj).gameMode = reader.ReadInt32();
                continue;
            case 6:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomCustom)obj).gameTime = reader.ReadInt32();
                continue;
            // Unknown fields are stored as extension data, which the Write above re-emits.
            default:
                if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                reader.AppendExtensionData(obj); continue;} }
        // Guarantees a non-null result even for an empty sub-item, which the TRoom caller relies
        // on when it assigns the returned value.
        if(obj==null) {obj = new global::sylefen.TRoomCustom();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a TRoomStub as fields 1 to 10. Here players is a single int written as field 4, not
    /// a list of TPlayer entries as in TRoom. Zero, false, null and empty values are skipped.
    /// </summary>
    private static void Write(global::sylefen.TRoomStub obj, global::ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != typeof(global::sylefen.TRoomStub)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TRoomStub), ((object)obj).GetType());
        }

        { long val = obj.id;
            // An id of 0 is omitted, so a stub with id 0 reads back with the id its target already
            // holds.
            if (val != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            } }{ string val2 = obj.name;
            if (val2 != null) {
                if (!(val2 == "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            } }{ bool val3 = obj.hasSecret;
            // hasSecret is written only when true.
            if (val3) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteBoolean(val3, writer);
            } }{ int val4 = obj.players;
            if (val4 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
            } }{ int val5 = obj.maxPlayers;
            if (val5 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
            } }{ int val6 = obj.mode;
            if (val6 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
            } }{ bool val7 = obj.isVIP;
            if (val7) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteBoolean(val7, writer);
            } }{ int val8 = obj.voteCount;
            if (val8 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val8, writer);
            } }{ string val3 = obj.originMasterName;
            // This val3 is a separate block-scoped string local and does not clash with the
            // earlier bool val3. Field 9 is skipped when it is null or empty.
            if (val3 != null) {
                if (!(val3 == "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
                }
            } }{ bool val9 = obj.isEvent;
            if (val9) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteBoolean(val9, writer);
            } }
        // Unknown fields retained on the stub are written last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes a TRoomStub by mapping fields 1 to 10 onto its members. It starts from a supplied
    /// instance or creates one lazily, just as the TRoom reader does.
    /// </summary>
    private static global::sylefen.TRoomStub Read(global::sylefen.TRoomStub obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).id = reader.ReadInt64();
                continue;
            case 2:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                string name = reader.ReadString();
                if (name != null) {
                    ((global::sylefen.TRoomStub)obj).name = name;
                }
                continue;
            case 3:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).hasSecret = reader.ReadBoolean();
                continue;
            case 4:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).players = reader.ReadInt32();
                continue;
            case 5:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).maxPlayers = reader.ReadInt32();
                continue;
            case 6:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).mode = reader.ReadInt32();
                continue;
            case 7:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).isVIP = reader.ReadBoolean();
                continue;
            case 8:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).voteCount = reader.ReadInt32();
                continue;
            case 9:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                // Field 9 follows the same rule as name: a null string leaves the member
                // unchanged.
                string originMasterName = reader.ReadString();
                if (originMasterName != null) {
                    ((global::sylefen.TRoomStub)obj).originMasterName = originMasterName;
                }
                continue;
            case 10:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRoomStub)obj).isEvent = reader.ReadBoolean();
                continue;
            // Unrecognised fields are kept as extension data so they are written back by the
            // stub's Write.
            default:
                if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                reader.AppendExtensionData(obj); continue;} }
        // An empty message still yields a new TRoomStub instead of null.
        if(obj==null) {obj = new global::sylefen.TRoomStub();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
        return obj;
    }
    /// <summary>
    /// Unlike the other writers, fields 1 to 3 are written unconditionally, even when they are
    /// zero. For example, a TRotation with all zeros still produces three headers, each followed by
    /// the varint 0.
    /// </summary>
    private static void Write(global::sylefen.TRotation obj, global::ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != typeof(global::sylefen.TRotation)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TRotation), ((object)obj).GetType());
        }

        { int val = obj.dataID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }{ int val2 = obj.rotationType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        }{ int val3 = obj.sort;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        }global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes TRotation fields 1 to 3 as int32 varints. Because the writer always emits them, all
    /// three are normally present.
    /// </summary>
    private static global::sylefen.TRotation Read(global::sylefen.TRotation obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if(obj==null) {obj = new global::sylefen.TRotation();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRotation)obj).dataID = reader.ReadInt32();
                continue;
            case 2:
                if(obj==null) {obj = new global::sylefen.TRotation();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRotation)obj).rotationType = reader.ReadInt32();
                continue;
            case 3:
                if(obj==null) {obj = new global::sylefen.TRotation();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TRotation)obj).sort = reader.ReadInt32();
                continue;
            // Any other field number is preserved as extension data.
            default:
                if(obj==null) {obj = new global::sylefen.TRotation();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                reader.AppendExtensionData(obj); continue;} }
        // A rotation with no fields at all comes back as a new default instance.
        if(obj==null) {obj = new global::sylefen.TRotation();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
        return obj;
    }
    /// <summary>
    /// Writes the enum as field 1 with its numeric value. Only 0 and 1 are accepted; any other cast
    /// value reaches ThrowEnumException after the field header has already gone to the writer.
    /// </summary>
    private static void Write(global::sylefen.TRotation.Type obj, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch ((int)obj) {
            case 0: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case 1: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)obj); break;
        }
    }
    /// <summary>
    /// The incoming obj is not used: the value comes entirely from one int32 read. Wire values 0
    /// and 1 map directly onto the enum, and anything else is passed to ThrowEnumException together
    /// with the enum type.
    /// </summary>
    private static global::sylefen.TRotation.Type Read(global::sylefen.TRotation.Type obj, global::ProtoBuf.ProtoReader reader) {
        global::sylefen.TRotation.Type val = default(global::sylefen.TRotation.Type);
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
            case 0: val = (global::sylefen.TRotation.Type)0; break;
            case 1: val = (global::sylefen.TRotation.Type)1; break;
            default: reader.ThrowEnumException(typeof(global::sylefen.TRotation.Type), wireValue); break;
        }
        return val;
    }
    /// <summary>
    /// Encodes a TSetItem. setID is always written, even when it is 0. setName is skipped when null
    /// or empty. itemIDs are written unpacked.
    /// </summary>
    private static void Write(global::sylefen.TSetItem obj, global::ProtoBuf.ProtoWriter writer) {
        if ((object)((object)obj).GetType() != typeof(global::sylefen.TSetItem)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TSetItem), ((object)obj).GetType());
        }

        { int val = obj.setID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }{ string val2 = obj.setName;
            if (val2 != null) {
                if (!(val2 == "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            } }{ List<int> val3 = obj.itemIDs;
            // A null or empty list writes nothing. Otherwise each element gets its own field-3
            // header, so [4, 9] becomes header 3, varint 4, header 3, varint 9.
            if (val3 != null) {
                { List<int>.Enumerator enumerator = val3.GetEnumerator(); try { while (enumerator.MoveNext()) { int val4 = enumerator.Current; global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val4, writer); } } finally { ((global::System.IDisposable)enumerator).Dispose(); } }
            } }
        // Extension data is appended after the item IDs.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes a TSetItem, filling the supplied instance or a lazily created one.
    /// </summary>
    private static global::sylefen.TSetItem Read(global::sylefen.TSetItem obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if(obj==null) {obj = new global::sylefen.TSetItem();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                ((global::sylefen.TSetItem)obj).setID = reader.ReadInt32();
                continue;
            case 2:
                if(obj==null) {obj = new global::sylefen.TSetItem();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                string setName = reader.ReadString();
                if (setName != null) {
                    ((global::sylefen.TSetItem)obj).setName = setName;
                }
                continue;
            case 3:
                if(obj==null) {obj = new global::sylefen.TSetItem();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                global::sylefen.TSetItem val = obj;
                List<int> itemIDs = val.itemIDs;
                if (itemIDs == null) {
                    itemIDs = new List<int>();
                }
                // Although the writer above always emits itemIDs unpacked, the reader also accepts
                // the packed length-delimited form. Values are appended to the list held by the
                // set item in both cases.
                if (reader.WireType == global::ProtoBuf.WireType.String) {
                    global::ProtoBuf.SubItemToken val2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        itemIDs.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(val2, reader);
                } else {
                    // Consecutive field-3 headers are read in one loop. A field-3 value that
                    // arrives after another field re-enters this case and is appended as well.
                    int _fieldNumber_ = reader.FieldNumber;
                    do {
                        itemIDs.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(_fieldNumber_));
                }
                continue;
            // Unknown field numbers are stored as extension data on the set item.
            default:
                if(obj==null) {obj = new global::sylefen.TSetItem();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
                reader.AppendExtensionData(obj); continue;} }
        // An empty TSetItem message still returns a new instance, never null.
        if(obj==null) {obj = new global::sylefen.TSetItem();
 global::ProtoBuf.ProtoReader.NoteObject(obj, reader);}
        return obj;
    }
}
