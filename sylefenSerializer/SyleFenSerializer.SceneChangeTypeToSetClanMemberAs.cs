/*
 * Turns a set of message objects into protocol buffer wire data and back, using the ProtoReader
 * and ProtoWriter primitives of protobuf-net, with one static Write and one static Read per
 * message type plus an enum reader. Each Write first rejects subclasses, then emits its fields in
 * field-number order, and ends by replaying any unknown fields the object kept from an earlier
 * read. Each Read loops over field headers until the message ends, creating the target object
 * lazily the first time it is needed and registering it with the reader. The target is also
 * created after the loop, so a message with no fields still yields an object. Scalar fields are
 * mostly skipped when they hold their default value, but some types write certain fields
 * unconditionally.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using sylefen;

sealed public partial class SyleFenSerializer : TypeModel {
    /// <summary>
    /// Decodes a SceneChange.Type from a varint by an explicit table rather than a cast, so the
    /// wire numbers 1 to 14 stay tied to these members whatever numeric values the enum itself
    /// declares. For example, a wire value of 4 returns Game and 14 returns Shop. The incoming x is
    /// ignored.
    /// </summary>
    static private global::sylefen.SceneChange.Type Read(global::sylefen.SceneChange.Type x, ProtoReader source) {
        global::sylefen.SceneChange.Type result = default(global::sylefen.SceneChange.Type);
        int num;
        // The number is kept in num so the failure path below can report the exact value that
        // matched no case.
        switch(num = source.ReadInt32()) {
        case 1:
            result = global::sylefen.SceneChange.Type.Clan;
            return result;
        case 2:
            result = global::sylefen.SceneChange.Type.Collection;
            return result;
        case 3:
            result = global::sylefen.SceneChange.Type.Friend;
            return result;
        case 4:
            result = global::sylefen.SceneChange.Type.Game;
            return result;
        case 5:
            result = global::sylefen.SceneChange.Type.Init;
            return result;
        case 6:
            result = global::sylefen.SceneChange.Type.Lab;
            return result;
        case 7:
            result = global::sylefen.SceneChange.Type.Loading;
            return result;
        case 8:
            result = global::sylefen.SceneChange.Type.Lobby;
            return result;
        case 9:
            result = global::sylefen.SceneChange.Type.Login;
            return result;
        case 10:
            result = global::sylefen.SceneChange.Type.Logo;
            return result;
        case 11:
            result = global::sylefen.SceneChange.Type.Notice;
            return result;
        case 12:
            result = global::sylefen.SceneChange.Type.Ranking;
            return result;
        case 13:
            result = global::sylefen.SceneChange.Type.Setting;
            return result;
        case 14:
            result = global::sylefen.SceneChange.Type.Shop;
            return result;
        }
        // Reached for any number outside 1 to 14, including 0 and negatives; the unmatched value
        // goes to the reader's enum error routine instead of being turned into an undefined enum
        // value.
        source.ThrowEnumException(typeof(global::sylefen.SceneChange.Type), num);
        return result;
    }

    /// <summary>
    /// Encodes SelectCustomMap as at most one varint field, number 1, holding idx. An idx of 0
    /// produces no bytes for the field, so the reader leaves the default in place.
    /// </summary>
    static private void Write(global::sylefen.SelectCustomMap x, ProtoWriter dest) {
        // Only the exact type is accepted: a derived object passed here would have its extra
        // members silently dropped, so it is reported instead.
        if(x.GetType() != typeof(global::sylefen.SelectCustomMap))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SelectCustomMap), x.GetType());
        int num;
        if((num = x.idx) != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // As a worked example, idx = 5 is written as tag byte 0x08 (field 1 shifted left by
            // three, wire type 0) followed by 0x05. A negative int32 is sign-extended by the
            // varint encoding and takes ten bytes.
            ProtoWriter.WriteInt32(num, dest);
        }
        // Writes back any unrecognised fields captured when this object was read, so a read then
        // write round trip keeps data this model does not map.
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Fills x when the caller supplies one, merging wire fields over existing values, or builds a
    /// fresh SelectCustomMap otherwise. A field that appears more than once ends with its last
    /// value.
    /// </summary>
    static private global::sylefen.SelectCustomMap Read(global::sylefen.SelectCustomMap x, ProtoReader source) {
        int num1;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the message,
        // which ends the loop; the wire type of the header is checked by the Read calls in each
        // case.
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            // Unknown field numbers are not discarded: they are stored on the object as extension
            // data, which the matching Write later appends unchanged.
            default: {
                if(x == null) {
                    x = new global::sylefen.SelectCustomMap();
                    // NoteObject records the new instance with the reader as soon as it exists,
                    // before any field is assigned; each case repeats the null check because any
                    // field may arrive first.
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SelectCustomMap();
                    ProtoReader.NoteObject(x, source);
                }
                x.idx = source.ReadInt32();
                break;
            }
        }
        // Covers an empty message or a null x with no fields, so callers never receive null from
        // this method.
        if(x == null) {
            x = new global::sylefen.SelectCustomMap();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Encodes a status code as varint field 1 and a message text as length-delimited field 2. A
    /// status of 0 and a null or empty text are both left out.
    /// </summary>
    static private void Write(global::sylefen.SelectCustomMapResult x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SelectCustomMapResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SelectCustomMapResult), x.GetType());
        int num;
        if((num = x.status) != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = x.message;
        // Null and "" are treated the same: neither is written, so on reading both come back as
        // the type's initial value.
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // The text is written as a length prefix followed by its UTF-8 bytes, under tag byte
            // 0x12 (field 2, wire type 2).
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 into status and message; unknown fields follow the same extension-data
    /// path as the other readers here.
    /// </summary>
    static private global::sylefen.SelectCustomMapResult Read(global::sylefen.SelectCustomMapResult x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SelectCustomMapResult();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SelectCustomMapResult();
                    ProtoReader.NoteObject(x, source);
                }
                x.status = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SelectCustomMapResult();
                    ProtoReader.NoteObject(x, source);
                }
                // The object is copied to a local before the string read, and the assignment
                // happens only when ReadString returns a non-null value, so an existing message is
                // not overwritten with null.
                global::sylefen.SelectCustomMapResult member4 = x;
                string text4;
                if((text4 = source.ReadString()) != null)
                    member4.message = text4;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SelectCustomMapResult();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Unlike most writers here, every field of SelfAttacked is emitted even when it is zero, so
    /// the reader always sees all three numbers present.
    /// </summary>
    static private void Write(global::sylefen.SelfAttacked x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SelfAttacked))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SelfAttacked), x.GetType());
        int num;
        {
            // Field 1 is skillID as a varint; with the value 0 it still costs two bytes, the tag
            // 0x08 and 0x00.
            num = x.skillID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        long num2;
        {
            // AttackedID and AttackerID are 64-bit values sent as plain varints in fields 2 and 3,
            // so negative IDs take ten bytes each.
            num2 = x.AttackedID;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num2, dest);
        }
        long num3;
        {
            num3 = x.AttackerID;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num3, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads skillID from field 1 with ReadInt32 and the two IDs from fields 2 and 3 with
    /// ReadInt64; fields absent from the wire leave whatever value x or the new object already
    /// held.
    /// </summary>
    static private global::sylefen.SelfAttacked Read(global::sylefen.SelfAttacked x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SelfAttacked();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SelfAttacked();
                    ProtoReader.NoteObject(x, source);
                }
                x.skillID = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SelfAttacked();
                    ProtoReader.NoteObject(x, source);
                }
                x.AttackedID = source.ReadInt64();
                break;
            }
            case 3: {
                if(x == null) {
                    x = new global::sylefen.SelfAttacked();
                    ProtoReader.NoteObject(x, source);
                }
                x.AttackerID = source.ReadInt64();
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SelfAttacked();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Encodes idx and count as varint fields 1 and 2, each omitted when it is 0. For idx = 3 and
    /// count = 0 the output is 0x08 0x03 with nothing for count.
    /// </summary>
    static private void Write(global::sylefen.SellItem x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SellItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SellItem), x.GetType());
        int num;
        if((num = x.idx) != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        int num2;
        if((num2 = x.count) != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Mirrors the SellItem writer: field 1 goes to idx, field 2 to count, anything else is kept as
    /// extension data.
    /// </summary>
    static private global::sylefen.SellItem Read(global::sylefen.SellItem x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SellItem();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SellItem();
                    ProtoReader.NoteObject(x, source);
                }
                x.idx = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SellItem();
                    ProtoReader.NoteObject(x, source);
                }
                x.count = source.ReadInt32();
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SellItem();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Same layout as the other result messages here: status as field 1 when non-zero, message as
    /// field 2 when neither null nor empty, then the captured unknown fields.
    /// </summary>
    static private void Write(global::sylefen.SellItemResult x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SellItemResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SellItemResult), x.GetType());
        int num;
        if((num = x.status) != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = x.message;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads status and message for SellItemResult; an empty input returns a new object whose
    /// fields keep their initial values.
    /// </summary>
    static private global::sylefen.SellItemResult Read(global::sylefen.SellItemResult x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SellItemResult();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SellItemResult();
                    ProtoReader.NoteObject(x, source);
                }
                x.status = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SellItemResult();
                    ProtoReader.NoteObject(x, source);
                }
                global::sylefen.SellItemResult member4 = x;
                string text4;
                if((text4 = source.ReadString()) != null)
                    member4.message = text4;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SellItemResult();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// playerID is always written as varint field 1, even when it is 0, in contrast with
    /// SendInviteRoom below, which leaves a zero playerID out.
    /// </summary>
    static private void Write(global::sylefen.SendConfession x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SendConfession))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SendConfession), x.GetType());
        long num;
        {
            num = x.playerID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// The only known field is the 64-bit playerID in field 1; everything else is preserved as
    /// extension data.
    /// </summary>
    static private global::sylefen.SendConfession Read(global::sylefen.SendConfession x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SendConfession();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SendConfession();
                    ProtoReader.NoteObject(x, source);
                }
                x.playerID = source.ReadInt64();
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SendConfession();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Here status is written even when it is 0, so a zero status is explicitly present on the
    /// wire, while the message text is still left out when null or empty.
    /// </summary>
    static private void Write(global::sylefen.SendConfessionResult x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SendConfessionResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SendConfessionResult), x.GetType());
        int num;
        {
            num = x.status;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = x.message;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads SendConfessionResult with the same status and message handling as the other result
    /// readers; a non-null string from the wire replaces any existing message.
    /// </summary>
    static private global::sylefen.SendConfessionResult Read(global::sylefen.SendConfessionResult x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SendConfessionResult();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SendConfessionResult();
                    ProtoReader.NoteObject(x, source);
                }
                x.status = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SendConfessionResult();
                    ProtoReader.NoteObject(x, source);
                }
                global::sylefen.SendConfessionResult member4 = x;
                string text4;
                if((text4 = source.ReadString()) != null)
                    member4.message = text4;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SendConfessionResult();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// playerID goes out as varint field 1 only when non-zero; a zero ID yields a message holding
    /// nothing but any extension data.
    /// </summary>
    static private void Write(global::sylefen.SendInviteRoom x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SendInviteRoom))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SendInviteRoom), x.GetType());
        long num;
        if((num = x.playerID) != default(long)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads playerID from field 1 with ReadInt64; if the field is absent the object keeps its
    /// existing or initial value.
    /// </summary>
    static private global::sylefen.SendInviteRoom Read(global::sylefen.SendInviteRoom x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SendInviteRoom();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SendInviteRoom();
                    ProtoReader.NoteObject(x, source);
                }
                x.playerID = source.ReadInt64();
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SendInviteRoom();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Writes status only when non-zero and the message only when it has text, followed by the
    /// captured unknown fields.
    /// </summary>
    static private void Write(global::sylefen.SendInviteRoomResult x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SendInviteRoomResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SendInviteRoomResult), x.GetType());
        int num;
        if((num = x.status) != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = x.message;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads the status and message fields of SendInviteRoomResult; a message field whose string
    /// reads as null leaves the existing text untouched.
    /// </summary>
    static private global::sylefen.SendInviteRoomResult Read(global::sylefen.SendInviteRoomResult x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SendInviteRoomResult();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SendInviteRoomResult();
                    ProtoReader.NoteObject(x, source);
                }
                x.status = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SendInviteRoomResult();
                    ProtoReader.NoteObject(x, source);
                }
                global::sylefen.SendInviteRoomResult member4 = x;
                string text4;
                if((text4 = source.ReadString()) != null)
                    member4.message = text4;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SendInviteRoomResult();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// playerID is written unconditionally as varint field 1, the same as in SendConfession.
    /// </summary>
    static private void Write(global::sylefen.SendSelectBestFriend x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SendSelectBestFriend))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SendSelectBestFriend), x.GetType());
        long num;
        {
            num = x.playerID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads the single 64-bit playerID field; an empty message still produces a new object through
    /// the check after the loop.
    /// </summary>
    static private global::sylefen.SendSelectBestFriend Read(global::sylefen.SendSelectBestFriend x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SendSelectBestFriend();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SendSelectBestFriend();
                    ProtoReader.NoteObject(x, source);
                }
                x.playerID = source.ReadInt64();
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SendSelectBestFriend();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// status is always written as field 1, while the text in field 2 is written only when it is
    /// non-empty.
    /// </summary>
    static private void Write(global::sylefen.SendSelectBestFriendResult x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SendSelectBestFriendResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SendSelectBestFriendResult), x.GetType());
        int num;
        {
            num = x.status;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = x.message;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads SendSelectBestFriendResult with the same pattern as the other status and message
    /// readers.
    /// </summary>
    static private global::sylefen.SendSelectBestFriendResult Read(global::sylefen.SendSelectBestFriendResult x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SendSelectBestFriendResult();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SendSelectBestFriendResult();
                    ProtoReader.NoteObject(x, source);
                }
                x.status = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SendSelectBestFriendResult();
                    ProtoReader.NoteObject(x, source);
                }
                global::sylefen.SendSelectBestFriendResult member4 = x;
                string text4;
                if((text4 = source.ReadString()) != null)
                    member4.message = text4;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SendSelectBestFriendResult();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// The only known field is comment, written as length-delimited field 1 when neither null nor
    /// empty; an empty comment therefore cannot be told apart from an unset one after a round trip.
    /// </summary>
    static private void Write(global::sylefen.SetClanComment x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SetClanComment))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SetClanComment), x.GetType());
        string text = x.comment;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads the comment string from field 1, assigning it only when ReadString gives back a
    /// non-null value; unknown fields go to extension data.
    /// </summary>
    static private global::sylefen.SetClanComment Read(global::sylefen.SetClanComment x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SetClanComment();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SetClanComment();
                    ProtoReader.NoteObject(x, source);
                }
                global::sylefen.SetClanComment member2 = x;
                string text2;
                if((text2 = source.ReadString()) != null)
                    member2.comment = text2;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SetClanComment();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Status as field 1 when non-zero, message as field 2 when it has text, then the captured
    /// unknown fields.
    /// </summary>
    static private void Write(global::sylefen.SetClanCommentResult x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SetClanCommentResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SetClanCommentResult), x.GetType());
        int num;
        if((num = x.status) != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = x.message;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        ProtoWriter.AppendExtensionData(x, dest);
    }

    /// <summary>
    /// Reads SetClanCommentResult fields 1 and 2; a missing field leaves the existing or initial
    /// value of the object unchanged.
    /// </summary>
    static private global::sylefen.SetClanCommentResult Read(global::sylefen.SetClanCommentResult x, ProtoReader source) {
        int num1;
        while((num1 = source.ReadFieldHeader()) > 0)
            switch(num1) {
            default: {
                if(x == null) {
                    x = new global::sylefen.SetClanCommentResult();
                    ProtoReader.NoteObject(x, source);
                }
                source.AppendExtensionData(x);
                break;
            }
            case 1: {
                if(x == null) {
                    x = new global::sylefen.SetClanCommentResult();
                    ProtoReader.NoteObject(x, source);
                }
                x.status = source.ReadInt32();
                break;
            }
            case 2: {
                if(x == null) {
                    x = new global::sylefen.SetClanCommentResult();
                    ProtoReader.NoteObject(x, source);
                }
                global::sylefen.SetClanCommentResult member4 = x;
                string text4;
                if((text4 = source.ReadString()) != null)
                    member4.message = text4;
                break;
            }
        }
        if(x == null) {
            x = new global::sylefen.SetClanCommentResult();
            ProtoReader.NoteObject(x, source);
        }
        return x;
    }

    /// <summary>
    /// Encodes three fields in ascending number order: userID as string field 1, permission as
    /// varint field 2 and userName as string field 3, each skipped when it holds its default.
    /// </summary>
    static private void Write(global::sylefen.SetClanMemberAs x, ProtoWriter dest) {
        if(x.GetType() != typeof(global::sylefen.SetClanMemberAs))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.SetClanMemberAs), x.GetType());
        string text = x.userID;
        if((!object.ReferenceEquals(text ,null) && text != "")) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        int num;
        // A permission of 0 is omitted, so a reader sees it only as the absence of field 2 and
        // keeps its own initial value.
        if((num = x.permission) != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text2 = x.userName;
        // userName gets the same null-or-empty test as userID, each checked on its own, so one may
        // be written while the other is not.
        if((!object.ReferenceEquals(text2 ,null) && text2 != "")) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        // Extension data is appended after all known fields, after userName in field 3.
        ProtoWriter.AppendExtensionData(x, dest);
    }
}
