/*
 * Encodes and decodes a group of protobuf messages by hand against protobuf-net's ProtoWriter and
 * ProtoReader. There is one static Write/Read pair per message type, plus a writer for the
 * SceneChange.Type enum. Each Write rejects subclasses, emits known fields in ascending field
 * number while mostly skipping zero or empty values, then replays any retained unknown fields.
 * Each Read loops over field headers until the reader reports none, creating the target lazily and
 * routing unknown fields into its extension data. Nested TPost, TPlayer and TRoom values go
 * through same-named overloads of this partial class, bracketed by sub-item calls that frame the
 * nested bytes.
 */
using System.Collections.Generic;

public sealed partial class SyleFenSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes fields 1 to 5 of a post result. status is written unconditionally, so even a status
    /// of 0 costs two bytes (tag 0x08, value 0x00). message, postID, gachaSkinID and
    /// gachaSkinDayCount are omitted at their zero or empty values.
    /// </summary>
    private static void Write(global::sylefen.RequestGetPostResult instance, global::ProtoBuf.ProtoWriter dest) {
        // The type check is exact, so a derived instance is rejected by throwing before any bytes
        // reach dest, rather than being written as if it were the base type.
        if (instance.GetType() != typeof(global::sylefen.RequestGetPostResult))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestGetPostResult), instance.GetType());
        int num1 = instance.status;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses a plain varint, not zigzag, so a negative status such as -1 is
        // sign-extended to a 10-byte varint on the wire.
        global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        string str = instance.message;
        // Null and empty strings are both skipped, so a reader cannot tell them apart and leaves
        // message at whatever its object already holds.
        if (str != null && str != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        // postID and the two following int fields share one rule: 0 produces no bytes, so a reader
        // never sees the field and keeps its object's existing value.
        int num2 = instance.postID;
        if (num2 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.gachaSkinID;
        if (num3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = instance.gachaSkinDayCount;
        if (num4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }
        // Unknown fields captured by an earlier Read are written back after the known ones, so
        // fields from a wider schema survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Merges wire data into instance, or into a new object created on the first field when
    /// instance is null. Fields absent from the stream keep their prior values. ReadFieldHeader
    /// yields 0 at the end of the message or sub-item, which ends the loop.
    /// </summary>
    private static global::sylefen.RequestGetPostResult Read(global::sylefen.RequestGetPostResult instance, global::ProtoBuf.ProtoReader source) {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0) {
            switch (num1) {
                // Any field number other than 1 to 5 is kept as raw extension data rather than
                // dropped. The lazy creation is repeated in every case because any field can
                // arrive first.
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RequestGetPostResult();
                        // NoteObject registers the freshly created object with the reader, which
                        // protobuf-net uses for its object tracking.
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // AppendExtensionData consumes the whole unknown field, whatever its wire
                    // type, so the loop resumes at the next header.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RequestGetPostResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // A repeated field 1 simply overwrites the earlier value, so the last value on
                    // the wire wins, as protobuf specifies for scalar fields.
                    instance.status = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::sylefen.RequestGetPostResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // The null check keeps an existing message if the reader yields null, rather
                    // than clearing it.
                    string message = source.ReadString();
                    if (message != null)
                        instance.message = message;
                    continue;
                case 3:
                    if (instance == null) {
                        instance = new global::sylefen.RequestGetPostResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.postID = source.ReadInt32();
                    continue;
                case 4:
                    if (instance == null) {
                        instance = new global::sylefen.RequestGetPostResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.gachaSkinID = source.ReadInt32();
                    continue;
                case 5:
                    if (instance == null) {
                        instance = new global::sylefen.RequestGetPostResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.gachaSkinDayCount = source.ReadInt32();
                    continue;
            }
        }
        // An empty payload never enters the switch, so this fallback makes the method return a
        // non-null object even for zero bytes of input.
        if (instance == null) {
            instance = new global::sylefen.RequestGetPostResult();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes only playerID, as field 1 with a 64-bit varint. For example, playerID 150 becomes tag
    /// 0x08 followed by 0x96 0x01, while playerID 0 writes nothing but any extension data.
    /// </summary>
    private static void Write(global::sylefen.RequestKickPlayer instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RequestKickPlayer))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestKickPlayer), instance.GetType());
        long num = instance.playerID;
        if (num != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    private static global::sylefen.RequestKickPlayer Read(global::sylefen.RequestKickPlayer instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // The loop ends when ReadFieldHeader returns 0, that is, at the end of the message or of
        // the enclosing sub-item.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RequestKickPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RequestKickPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // ReadInt64 matches the writer's WriteInt64, so the full 64-bit range
                    // round-trips.
                    instance.playerID = source.ReadInt64();
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RequestKickPlayer();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// RequestPostbox has no known fields, so its encoding is just whatever extension data the
    /// instance holds, possibly zero bytes.
    /// </summary>
    private static void Write(global::sylefen.RequestPostbox instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RequestPostbox))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestPostbox), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Every field is unknown to this type, so each one lands in extension data. With no fields at
    /// all, the fallback below still returns a new object.
    /// </summary>
    private static global::sylefen.RequestPostbox Read(global::sylefen.RequestPostbox instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RequestPostbox();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RequestPostbox();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes status unconditionally as field 1, then message when non-empty, then each post as a
    /// nested message under field 3.
    /// </summary>
    private static void Write(global::sylefen.RequestPostboxResult instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RequestPostboxResult))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestPostboxResult), instance.GetType());
        int num = instance.status;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        string str = instance.message;
        if (str != null && str != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        // A null list writes nothing, and an empty list also writes nothing because the loop body
        // never runs.
        List<global::sylefen.TPost> posts = instance.posts;
        if (posts != null) {
            List<global::sylefen.TPost>.Enumerator enumerator;
            // Each post becomes its own field-3 entry (repeated, unpacked), in list order, so the
            // reader rebuilds them in the same order.
            using (enumerator = posts.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    global::sylefen.TPost current = enumerator.Current;
                    // Field 3 is length-delimited. StartSubItem reserves room for the length and
                    // EndSubItem fills it in once the nested TPost bytes are written, so the two
                    // calls must stay paired around the Write call.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)current, dest);
                    // Overload resolution on the TPost argument picks the TPost writer in this
                    // partial class.
                    Write(current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
                }
            }
        }
        // Extension data comes after the repeated posts, so known fields always precede retained
        // unknown ones in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads status, message and any number of posts; other field numbers go to extension data. As
    /// elsewhere, the object is created on the first field if none was passed in.
    /// </summary>
    private static global::sylefen.RequestPostboxResult Read(global::sylefen.RequestPostboxResult instance, global::ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RequestPostboxResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RequestPostboxResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.status = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::sylefen.RequestPostboxResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    string message = source.ReadString();
                    if (message != null)
                        instance.message = message;
                    continue;
                case 3:
                    if (instance == null) {
                        instance = new global::sylefen.RequestPostboxResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // Posts are added to the list the instance already holds when there is one, so
                    // reading into an existing object appends rather than replaces.
                    List<global::sylefen.TPost> posts = instance.posts;
                    if (posts == null)
                        posts = new List<global::sylefen.TPost>();
                    // The current field number is captured so the loop below can test each
                    // following header against it.
                    int num = source.FieldNumber;
                    // Each pass reads one length-delimited TPost. TryReadFieldHeader consumes the
                    // next header only if it is also field 3, so three consecutive posts are read
                    // in one visit to this case. A post separated from the others by another field
                    // is picked up on a later visit.
                    do {
                        List<global::sylefen.TPost> list = posts;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the TPost reader build a fresh object for each
                        // element instead of merging entries into one another.
                        global::sylefen.TPost instance1 = Read((global::sylefen.TPost)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(instance1);
                    }
                    while (source.TryReadFieldHeader(num));
                    continue;
            }
        }
        // If no field at all arrived, including no posts, the result is a new empty object.
        if (instance == null) {
            instance = new global::sylefen.RequestPostboxResult();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Unlike the message fields elsewhere here, cookie is skipped only when null. An empty cookie
    /// is still written as field 1 with zero length: tag 0x0A, then 0x00.
    /// </summary>
    private static void Write(global::sylefen.RequestValidateApk instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RequestValidateApk))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestValidateApk), instance.GetType());
        string cookie = instance.cookie;
        if (cookie != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(cookie, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Mirrors the writer: field 1 becomes cookie, and anything else becomes extension data.
    /// </summary>
    private static global::sylefen.RequestValidateApk Read(global::sylefen.RequestValidateApk instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RequestValidateApk();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RequestValidateApk();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    string cookie = source.ReadString();
                    if (cookie != null)
                        instance.cookie = cookie;
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RequestValidateApk();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Follows the same pattern as the first two fields of the post result: status is always
    /// written, and message is skipped when null or empty.
    /// </summary>
    private static void Write(global::sylefen.RequestValidateApkResult instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RequestValidateApkResult))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestValidateApkResult), instance.GetType());
        int num = instance.status;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        string str = instance.message;
        if (str != null && str != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads status and message; field numbers other than 1 and 2 go to extension data.
    /// </summary>
    private static global::sylefen.RequestValidateApkResult Read(global::sylefen.RequestValidateApkResult instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RequestValidateApkResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RequestValidateApkResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.status = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::sylefen.RequestValidateApkResult();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // An existing message is replaced only by a non-null read.
                    string message = source.ReadString();
                    if (message != null)
                        instance.message = message;
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RequestValidateApkResult();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// A null player writes nothing but extension data. Otherwise the player is framed as
    /// length-delimited field 1 and encoded by the TPlayer overload.
    /// </summary>
    private static void Write(global::sylefen.RoomPlayerUpdated instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RoomPlayerUpdated))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RoomPlayerUpdated), instance.GetType());
        global::sylefen.TPlayer player = instance.player;
        if (player != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)player, dest);
            Write(player, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads a single embedded TPlayer under field 1; other field numbers go to extension data.
    /// </summary>
    private static global::sylefen.RoomPlayerUpdated Read(global::sylefen.RoomPlayerUpdated instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RoomPlayerUpdated();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RoomPlayerUpdated();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    global::sylefen.RoomPlayerUpdated roomPlayerUpdated = instance;
                    // The current player, possibly null, is handed to the TPlayer reader. A second
                    // field-1 occurrence therefore merges into the existing player, matching
                    // protobuf's rule for embedded messages.
                    global::sylefen.TPlayer instance1 = instance.player;
                    // The sub-item token limits the nested reader to the player's length prefix,
                    // and EndSubItem checks that limit and restores the outer position.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::sylefen.TPlayer tplayer = Read(instance1, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The field is replaced only by a non-null result, so a null return leaves the
                    // prior player in place.
                    if (tplayer != null) {
                        roomPlayerUpdated.player = tplayer;
                        continue;
                    }
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RoomPlayerUpdated();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Same shape as the RoomPlayerUpdated writer, with TRoom in field 1.
    /// </summary>
    private static void Write(global::sylefen.RoomStateChanged instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RoomStateChanged))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RoomStateChanged), instance.GetType());
        global::sylefen.TRoom room = instance.room;
        if (room != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem((object)room, dest);
            Write(room, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads a single embedded TRoom under field 1; other fields go to extension data.
    /// </summary>
    private static global::sylefen.RoomStateChanged Read(global::sylefen.RoomStateChanged instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RoomStateChanged();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RoomStateChanged();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    global::sylefen.RoomStateChanged roomStateChanged = instance;
                    // The existing room is passed in for merging, as with the player in
                    // RoomPlayerUpdated.
                    global::sylefen.TRoom instance1 = instance.room;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::sylefen.TRoom troom = Read(instance1, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result from the TRoom reader keeps the prior room.
                    if (troom != null) {
                        roomStateChanged.room = troom;
                        continue;
                    }
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RoomStateChanged();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes summary as field 1 only when it is neither null nor empty, so an empty summary is
    /// omitted just like a null one.
    /// </summary>
    private static void Write(global::sylefen.RoomSummaryChanged instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.RoomSummaryChanged))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RoomSummaryChanged), instance.GetType());
        string summary = instance.summary;
        if (summary != null && summary != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(summary, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads summary from field 1; other field numbers are kept as extension data.
    /// </summary>
    private static global::sylefen.RoomSummaryChanged Read(global::sylefen.RoomSummaryChanged instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.RoomSummaryChanged();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.RoomSummaryChanged();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // Assigned only when non-null, so an existing summary is not cleared by a null
                    // read.
                    string summary = source.ReadString();
                    if (summary != null)
                        instance.summary = summary;
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.RoomSummaryChanged();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes up to eight fields in order. text is written whenever it is non-null, even when
    /// empty. unitName, emoticonName and targetName are skipped when null or empty, and the numeric
    /// fields are skipped when zero.
    /// </summary>
    private static void Write(global::sylefen.Say instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.Say))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.Say), instance.GetType());
        int num1 = instance.type;
        if (num1 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        uint num2 = instance.color;
        // color is unsigned and written with WriteUInt32, so 0xFFFFFFFF encodes as a 5-byte varint
        // without the sign extension a negative int would get.
        if (num2 != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
        }
        string str1 = instance.text;
        if (str1 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str1, dest);
        }
        int num3 = instance.unitID;
        if (num3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        string str2 = instance.unitName;
        if (str2 != null && str2 != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str2, dest);
        }
        string str3 = instance.emoticonName;
        if (str3 != null && str3 != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str3, dest);
        }
        // playerID is 64-bit and pairs with ReadInt64 in the reader.
        long num4 = instance.playerID;
        if (num4 != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(num4, dest);
        }
        string str4 = instance.targetName;
        if (str4 != null && str4 != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str4, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// The default case sits last here, but C# switch order has no effect, so behaviour matches the
    /// other readers.
    /// </summary>
    private static global::sylefen.Say Read(global::sylefen.Say instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.type = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // ReadUInt32 pairs with WriteUInt32, so colors above int.MaxValue survive the
                    // round trip.
                    instance.color = source.ReadUInt32();
                    continue;
                case 3:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    string text = source.ReadString();
                    if (text != null)
                        instance.text = text;
                    continue;
                case 4:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    instance.unitID = source.ReadInt32();
                    continue;
                case 5:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    string unitName = source.ReadString();
                    if (unitName != null)
                        instance.unitName = unitName;
                    continue;
                case 6:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    string emoticonName = source.ReadString();
                    if (emoticonName != null)
                        instance.emoticonName = emoticonName;
                    continue;
                case 7:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // Read as a 64-bit value to match field 7's writer.
                    instance.playerID = source.ReadInt64();
                    continue;
                case 8:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    string targetName = source.ReadString();
                    if (targetName != null)
                        instance.targetName = targetName;
                    continue;
                default:
                    if (instance == null) {
                        instance = new global::sylefen.Say();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // Unknown Say fields are retained and later re-emitted by the writer's final
                    // AppendExtensionData.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.Say();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// scene is an int written unconditionally as field 1, so 0 still produces two bytes. It goes
    /// through WriteInt32 directly, not through the enum writer below.
    /// </summary>
    private static void Write(global::sylefen.SceneChange instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::sylefen.SceneChange))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SceneChange), instance.GetType());
        int num = instance.scene;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads scene from field 1 and keeps any other field as extension data.
    /// </summary>
    private static global::sylefen.SceneChange Read(global::sylefen.SceneChange instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        instance = new global::sylefen.SceneChange();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                    continue;
                case 1:
                    if (instance == null) {
                        instance = new global::sylefen.SceneChange();
                        global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
                    }
                    // scene is read as a plain int, so values with no matching SceneChange.Type
                    // member are accepted as they are.
                    instance.scene = source.ReadInt32();
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::sylefen.SceneChange();
            global::ProtoBuf.ProtoReader.NoteObject((object)instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a SceneChange.Type as field 1 by mapping each named member to a fixed wire number,
    /// from 1 for Clan to 14 for Shop. Because the mapping works by comparison, the numbers written
    /// do not depend on the enum's underlying values; for example, Lobby is always written as 8.
    /// </summary>
    private static void Write(global::sylefen.SceneChange.Type obj, global::ProtoBuf.ProtoWriter dest) {
        // The header is written before the value is checked, so an unmapped value throws after the
        // tag is already in dest.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        if (obj == global::sylefen.SceneChange.Type.Clan) {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Collection) {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Friend) {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Game) {
            global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Init) {
            global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Lab) {
            global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Loading) {
            global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Lobby) {
            global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Login) {
            global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Logo) {
            global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Notice) {
            global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Ranking) {
            global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Setting) {
            global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
        } else if (obj == global::sylefen.SceneChange.Type.Shop) {
            global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
        } else {
            // Any value outside the fourteen named members, such as an arbitrary integer cast to
            // the enum, reaches ThrowEnumException instead of being written.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)obj);
        }
    }
}
