/*
 * Serializes and deserializes one enum and several message types (TQuest, TQuestMission,
 * TrackPage, TRoom) in protobuf wire format, using static Write and Read overloads on the
 * SyleFenSerializer type model. Each Write emits known fields in ascending field-number order and
 * skips zero, false, null and empty-string values. Nested messages are framed with
 * StartSubItem/EndSubItem around a call to the matching Write overload. Each Read loops over field
 * headers and creates its target object lazily, registering it with NoteObject. Unrecognized field
 * numbers go into extension data, so the matching Write can emit them again through
 * AppendExtensionData.
 */
#pragma warning disable CS1591
#pragma warning disable CS0612

using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using sylefen;


#pragma warning restore CS1591
#pragma warning restore CS0612


public sealed partial class SyleFenSerializer : TypeModel {
    /// <summary>
    /// Writes the enum as field 1 with its own header, so the value is framed as a one-field record
    /// rather than a bare number. Each member maps to a fixed wire number from 0 to 17; for
    /// example, MAIL_FROM_GM becomes header 1 followed by varint 15.
    /// </summary>
    private static void Write(TPost.Type value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            case TPost.Type.NORMAL:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case TPost.Type.VIDEO:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case TPost.Type.MINI_AWESOMEPACK:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case TPost.Type.CONFESSION:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case TPost.Type.COUPLE_CONGRATULRATION:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case TPost.Type.URL_OPEN:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case TPost.Type.URL_OPEN_REMAIN:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case TPost.Type.BEST_FRIEND_REQUEST:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case TPost.Type.WING_BOX:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case TPost.Type.CHAT_BALLOON_BOX:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case TPost.Type.GOD_AWESOMEPACK:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case TPost.Type.NAMETAG_CAPSULE:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case TPost.Type.EMBLEM:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case TPost.Type.MAIL_FROM_USER:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case TPost.Type.MAIL_FROM_CLAN:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case TPost.Type.MAIL_FROM_GM:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case TPost.Type.MAIL_READ:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case TPost.Type.AWESOMEPACK:
                ProtoWriter.WriteInt32(17, writer);
                break;
            // A value outside the eighteen listed members, such as an arbitrary integer cast to
            // TPost.Type, reaches ThrowEnumException instead of being written as its raw number.
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads only the number and no header, so the caller must already have consumed the field
    /// header. The incoming value parameter is never consulted, and the result depends solely on
    /// the integer read: 16 maps to MAIL_READ, 0 to NORMAL.
    /// </summary>
    private static TPost.Type Read(TPost.Type value, ProtoReader reader) {
        TPost.Type result = default(TPost.Type);
        int number = reader.ReadInt32();
        switch (number) {
            case 0:
                result = TPost.Type.NORMAL;
                break;
            case 1:
                result = TPost.Type.VIDEO;
                break;
            case 2:
                result = TPost.Type.MINI_AWESOMEPACK;
                break;
            case 3:
                result = TPost.Type.CONFESSION;
                break;
            case 4:
                result = TPost.Type.COUPLE_CONGRATULRATION;
                break;
            case 5:
                result = TPost.Type.URL_OPEN;
                break;
            case 6:
                result = TPost.Type.URL_OPEN_REMAIN;
                break;
            case 7:
                result = TPost.Type.BEST_FRIEND_REQUEST;
                break;
            case 8:
                result = TPost.Type.WING_BOX;
                break;
            case 9:
                result = TPost.Type.CHAT_BALLOON_BOX;
                break;
            case 10:
                result = TPost.Type.GOD_AWESOMEPACK;
                break;
            case 11:
                result = TPost.Type.NAMETAG_CAPSULE;
                break;
            case 12:
                result = TPost.Type.EMBLEM;
                break;
            case 13:
                result = TPost.Type.MAIL_FROM_USER;
                break;
            case 14:
                result = TPost.Type.MAIL_FROM_CLAN;
                break;
            case 15:
                result = TPost.Type.MAIL_FROM_GM;
                break;
            case 16:
                result = TPost.Type.MAIL_READ;
                break;
            case 17:
                result = TPost.Type.AWESOMEPACK;
                break;
            // Numbers outside 0 to 17, for example 18 or -1, raise an enum exception rather than
            // quietly yielding the default member held in result.
            default:
                reader.ThrowEnumException(typeof(TPost.Type), number);
                break;
        }
        return result;
    }

    /// <summary>
    /// Accepts only an exact TQuest. An instance of a derived type throws before anything is
    /// written, because this overload writes only TQuest's own fields.
    /// </summary>
    private static void Write(TQuest value, ProtoWriter writer) {
        if (value.GetType() != typeof(TQuest))
            TypeModel.ThrowUnexpectedSubtype(typeof(TQuest), value.GetType());
        int dataId = value.dataID;
        // Zero is treated as the default and omitted, so a quest with dataID 0 contributes no
        // bytes, and on read the field is left unassigned.
        if (dataId != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dataId, writer);
        }
        int completed = value.completed;
        if (completed != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(completed, writer);
        }
        List<TQuestMission> missions = value.missions;
        // A null list writes nothing. Each mission becomes its own field-3 length-delimited
        // record, so two missions produce two header-3 entries. Each is wrapped by
        // StartSubItem/EndSubItem so the reader knows where that nested message ends.
        if (missions != null) {
            foreach (TQuestMission message in missions) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(message, writer);
                Write(message, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Fields that Read stored as extension data are written last, after every known field.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fills the caller's instance when one is passed in. With null, it builds a new TQuest only
    /// when the first header arrives or, for a payload with no fields, after the loop. Field values
    /// overwrite earlier ones in arrival order, so a repeated field 1 keeps its last value.
    /// </summary>
    private static TQuest Read(TQuest value, ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current message or stream, which ends the
        // loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
                if (fieldNumber != 2) {
                    if (fieldNumber != 3) {
                        // Field numbers other than 1, 2 and 3 are kept as extension data rather
                        // than rejected, so fields this schema does not know survive a
                        // read-then-write round trip.
                        if (value == null) {
                            TQuest instance = new TQuest();
                            // The new instance is registered with the reader through NoteObject
                            // before any field is assigned to it.
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                    }
                    else {
                        if (value == null) {
                            TQuest instance = new TQuest();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        List<TQuestMission> missions = value.missions;
                        if (missions == null)
                            missions = new List<TQuestMission>();
                        // The do/while reads a run of consecutive field-3 records in one pass.
                        // TryReadFieldHeader(num) consumes the next header only if it carries the
                        // same field number, so three back-to-back missions are read here, and the
                        // first different field returns control to the outer loop.
                        int num = reader.FieldNumber;
                        do {
                            List<TQuestMission> list = missions;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each mission is read into a fresh object, since null is passed,
                            // between the sub-item markers that bound its bytes.
                            TQuestMission instance = Read((TQuestMission)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(instance);
                        } while (reader.TryReadFieldHeader(num));
                    }
                }
                else {
                    if (value == null) {
                        TQuest instance = new TQuest();
                        ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    value.completed = reader.ReadInt32();
                }
            }
            else {
                if (value == null) {
                    TQuest instance = new TQuest();
                    ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                value.dataID = reader.ReadInt32();
            }
        }
        // Ensures a non-null result even when the payload holds no fields at all.
        if (value == null) {
            TQuest instance = new TQuest();
            ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Same exact-type check and default-skipping rules as the TQuest writer, applied to one string
    /// and two booleans.
    /// </summary>
    private static void Write(TQuestMission value, ProtoWriter writer) {
        if (value.GetType() != typeof(TQuestMission))
            TypeModel.ThrowUnexpectedSubtype(typeof(TQuestMission), value.GetType());
        string summary = value.summary;
        // Null and the empty string are both omitted, so a reader cannot tell them apart; in
        // either case summary is simply not assigned.
        if (summary != null && !(summary == "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(summary, writer);
        }
        bool parallel = value.parallel;
        // Booleans are written only when true, with false as the omitted default, so parallel
        // false produces no bytes.
        if (parallel) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(parallel, writer);
        }
        bool completed = value.completed;
        if (completed) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(completed, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the TQuest reader: lazy creation on the first field, fields 1 to 3 assigned
    /// directly, and anything else kept as extension data.
    /// </summary>
    private static TQuestMission Read(TQuestMission value, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
                if (fieldNumber != 2) {
                    // An unknown field number, for example 4, is routed to extension data instead
                    // of failing the read.
                    if (fieldNumber != 3) {
                        if (value == null) {
                            TQuestMission instance = new TQuestMission();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                    }
                    else {
                        if (value == null) {
                            TQuestMission instance = new TQuestMission();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        value.completed = reader.ReadBoolean();
                    }
                }
                else {
                    if (value == null) {
                        TQuestMission instance = new TQuestMission();
                        ProtoReader.NoteObject(instance, reader);
                        value = instance;
                    }
                    value.parallel = reader.ReadBoolean();
                }
            }
            else {
                if (value == null) {
                    TQuestMission instance = new TQuestMission();
                    ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                TQuestMission tquestMission = value;
                string str = reader.ReadString();
                // A null from ReadString leaves any existing summary untouched instead of
                // overwriting it.
                if (str != null)
                    tquestMission.summary = str;
            }
        }
        // An empty sub-item still yields a new TQuestMission rather than null, so the caller's
        // list never receives a null entry from here.
        if (value == null) {
            TQuestMission instance = new TQuestMission();
            ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Single-field message: page is written as field 1 only when non-null and non-empty, followed
    /// by any extension data.
    /// </summary>
    private static void Write(TrackPage value, ProtoWriter writer) {
        if (value.GetType() != typeof(TrackPage))
            TypeModel.ThrowUnexpectedSubtype(typeof(TrackPage), value.GetType());
        string page = value.page;
        if (page != null && !(page == "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(page, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Same lazy-creation pattern as the other readers, with only field 1 recognized; every other
    /// field number is kept as extension data.
    /// </summary>
    private static TrackPage Read(TrackPage value, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
                if (value == null) {
                    TrackPage instance = new TrackPage();
                    ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                reader.AppendExtensionData(value);
            }
            else {
                if (value == null) {
                    TrackPage instance = new TrackPage();
                    ProtoReader.NoteObject(instance, reader);
                    value = instance;
                }
                TrackPage trackPage = value;
                string str = reader.ReadString();
                // A null string from the reader keeps the previous page value instead of clearing
                // it.
                if (str != null)
                    trackPage.page = str;
            }
        }
        // A TrackPage with no fields on the wire still comes back as a new, registered instance.
        if (value == null) {
            TrackPage instance = new TrackPage();
            ProtoReader.NoteObject(instance, reader);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes up to 26 fields, numbered 1 to 26 in ascending order, after the same exact-type check
    /// as the other writers. Every scalar follows the rule that zero, false, null or empty means
    /// absent, so a freshly constructed room may serialize to extension data alone.
    /// </summary>
    private static void Write(TRoom value, ProtoWriter writer) {
        if (value.GetType() != typeof(TRoom))
            TypeModel.ThrowUnexpectedSubtype(typeof(TRoom), value.GetType());
        long id = value.id;
        // 64-bit values use WriteInt64 with the same zero-means-absent rule as the 32-bit fields.
        if (id != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(id, writer);
        }
        string secret = value.secret;
        if (secret != null && !(secret == "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(secret, writer);
        }
        string name = value.name;
        if (name != null && !(name == "")) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int state = value.state;
        if (state != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state, writer);
        }
        int maxPlayers = value.maxPlayers;
        if (maxPlayers != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxPlayers, writer);
        }
        int mode = value.mode;
        if (mode != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mode, writer);
        }
        List<TPlayer> players = value.players;
        // Players are nested messages: one field-7 record per element, each passed to the TPlayer
        // overload of Write inside its own sub-item.
        if (players != null) {
            foreach (TPlayer message in players) {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(message, writer);
                Write(message, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        long masterPlayerId = value.masterPlayerID;
        if (masterPlayerId != 0L) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(masterPlayerId, writer);
        }
        int round = value.round;
        if (round != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(round, writer);
        }
        int maxRound = value.maxRound;
        if (maxRound != 0) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxRound, writer);
        }
        int timer = value.timer;
        if (timer != 0) {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(timer, writer);
        }
        int winnerTeam = value.winnerTeam;
        if (winnerTeam != 0) {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(winnerTeam, writer);
        }
        List<int> scores = value.scores;
        if (scores != null) {
            // Integer lists are written unpacked, so every element gets its own field-13 Variant
            // header. Scores [3, 5] become header 13, 3, header 13, 5. Zero elements are still
            // written here, unlike scalar zeros.
            foreach (int num in scores) {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        List<TDefenseRecord> defenseRecords = value.defenseRecords;
        if (defenseRecords != null) {
            // Defense records follow the same repeated nested-message framing as players, under
            // field 14.
            foreach (TDefenseRecord message in defenseRecords) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(message, writer);
                Write(message, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        bool enableItemTile = value.enableItemTile;
        if (enableItemTile) {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(enableItemTile, writer);
        }
        long creatorId = value.creatorID;
        if (creatorId != 0L) {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt64(creatorId, writer);
        }
        int voteCount = value.voteCount;
        if (voteCount != 0) {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(voteCount, writer);
        }
        TRoomCustom custom = value.custom;
        // custom is a single nested message, written once as field 18 and only when non-null.
        if (custom != null) {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(custom, writer);
            Write(custom, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int selectedMap = value.selectedMap;
        if (selectedMap != 0) {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(selectedMap, writer);
        }
        List<int> modeRounds = value.modeRounds;
        if (modeRounds != null) {
            // modeRounds and modeMaps are two independent unpacked lists under fields 20 and 21.
            // Their lengths are written separately, and nothing here requires them to match.
            foreach (int num in modeRounds) {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        List<int> modeMaps = value.modeMaps;
        if (modeMaps != null) {
            foreach (int num in modeMaps) {
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        // observers reuses the TPlayer message layout under field 22, so only the field number
        // distinguishes an observer from a player.
        List<TPlayer> observers = value.observers;
        if (observers != null) {
            foreach (TPlayer message in observers) {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(message, writer);
                Write(message, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        bool allowObservation = value.allowObservation;
        if (allowObservation) {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(allowObservation, writer);
        }
        List<long> couplePairs = value.couplePairs;
        if (couplePairs != null) {
            // Each entry becomes a separate 64-bit varint under field 24. The list is written
            // flat, element by element, with no grouping into pairs on the wire.
            foreach (long num in couplePairs) {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoWriter.WriteInt64(num, writer);
            }
        }
        bool isSubRoom = value.isSubRoom;
        if (isSubRoom) {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSubRoom, writer);
        }
        int curPlayersCount = value.curPlayersCount;
        // A count of zero is omitted like every other zero scalar. The count is written as stored,
        // with no check against the players list.
        if (curPlayersCount != 0) {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteInt32(curPlayersCount, writer);
        }
        // Extension data comes after field 26, so unknown fields captured on read are appended
        // behind all known TRoom fields.
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
