/*
 * Converts a group of message types from the sylefen namespace to and from the protobuf wire
 * format with protobuf-net, one static Write/Read overload pair per type plus one pair for the
 * PetRequest.Type enum. Each Write rejects any runtime type other than the exact message type. It
 * then emits fields in ascending field-number order, skipping default values except where noted,
 * and finishes with any retained extension data. Each Read loops over field headers and creates
 * the instance the first time it needs one. Known fields are stored, unknown ones are kept as
 * extension data, and a non-null object is always returned. Nested TPlayer and TPet values go
 * through their own Write/Read overloads of this class, wrapped in StartSubItem/EndSubItem pairs
 * that frame them as length-prefixed sub-messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SyleFenSerializer : TypeModel
{
    /// <summary>
    /// Serializes a PetRenameResult as field 1 status, field 2 message and field 3 player, in that
    /// order.
    /// </summary>
    private static void Write(global::sylefen.PetRenameResult instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        // Only the exact type is accepted: a subclass would carry members this layout does not
        // write, so ThrowUnexpectedSubtype is called instead of silently dropping them.
        if (obj.GetType() != typeof(global::sylefen.PetRenameResult))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PetRenameResult), obj.GetType());
        // status is written unconditionally, so a zero status still costs two bytes on the wire:
        // tag 8 (field 1 shifted left by three, wire type 0) followed by varint 0.
        int num1 = instance.status;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        string name1 = instance.message;
        // A null or empty message is left out entirely, so the reader sees both cases the same way
        // and keeps whatever message value its instance already has. A present string gets tag 18
        // (field 2, wire type 2), then its length and bytes.
        if (name1 != null && name1 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(name1, dest);
        }
        global::sylefen.TPlayer name2 = instance.player;
        if (name2 != null)
        {
            // A sub-message uses the length-delimited wire type. The token from StartSubItem must
            // be handed back to EndSubItem after the nested TPlayer is written, so the writer can
            // close the length prefix around exactly those bytes.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)name2, dest);
            SyleFenSerializer.Write(name2, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Fields that an earlier Read could not map are written back out here, so a message passed
        // through this code keeps data it does not understand.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PetRenameResult, filling the passed instance if one is given, or otherwise
    /// creating one on demand. The same instance is returned.
    /// </summary>
    private static global::sylefen.PetRenameResult Read(
      global::sylefen.PetRenameResult instance,
      ProtoReader source)
    {
        int num1;
        // ReadFieldHeader returns zero at the end of the stream or at the end of the enclosing
        // sub-item, which is what stops this loop when the message is nested.
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    // The instance is created lazily in every branch that needs it, and it is
                    // registered with the reader through NoteObject before any field is stored in
                    // it.
                    if (instance == null)
                    {
                        global::sylefen.PetRenameResult instance1;
                        instance = instance1 = new global::sylefen.PetRenameResult();
                        ProtoReader.NoteObject((object)instance1, source);
                    }
                    // If field 1 appears more than once, each occurrence overwrites the last, so
                    // the final value in the stream wins.
                    instance.status = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::sylefen.PetRenameResult instance2;
                        instance = instance2 = new global::sylefen.PetRenameResult();
                        ProtoReader.NoteObject((object)instance2, source);
                    }
                    global::sylefen.PetRenameResult petRenameResult1 = instance;
                    // A null result from ReadString leaves the existing message untouched rather
                    // than clearing it.
                    string str = source.ReadString();
                    if (str != null)
                    {
                        petRenameResult1.message = str;
                        continue;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::sylefen.PetRenameResult instance3;
                        instance = instance3 = new global::sylefen.PetRenameResult();
                        ProtoReader.NoteObject((object)instance3, source);
                    }
                    global::sylefen.PetRenameResult petRenameResult2 = instance;
                    // The current player is passed to the TPlayer reader, so a repeated field 3
                    // merges into the same object instead of replacing it. With no existing
                    // player, the reader creates one.
                    global::sylefen.TPlayer player = instance.player;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::sylefen.TPlayer tplayer = SyleFenSerializer.Read(player, source);
                    ProtoReader.EndSubItem(token, source);
                    // The player is assigned only when the nested read yields an object. On the
                    // first occurrence, this is what attaches the newly built TPlayer.
                    if (tplayer != null)
                    {
                        petRenameResult2.player = tplayer;
                        continue;
                    }
                    continue;
            }
            // Any field number other than 1 to 3 ends up here. Its raw bytes are kept as extension
            // data, which Write later appends unchanged.
            if (instance == null)
            {
                global::sylefen.PetRenameResult instance4;
                instance = instance4 = new global::sylefen.PetRenameResult();
                ProtoReader.NoteObject((object)instance4, source);
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        // An empty message (zero fields) still produces a fresh PetRenameResult, so callers never
        // receive null from this method.
        if (instance == null)
        {
            global::sylefen.PetRenameResult instance5;
            instance = instance5 = new global::sylefen.PetRenameResult();
            ProtoReader.NoteObject((object)instance5, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PetRequest. type goes to field 1 as a plain int and is always written. param1
    /// goes to field 2 and is skipped when it is zero.
    /// </summary>
    private static void Write(global::sylefen.PetRequest instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PetRequest))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PetRequest), obj.GetType());
        // The field is read from an int member, so this path writes whatever number it holds. It
        // does not pass through the PetRequest.Type mapping below.
        int num1 = instance.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        int num2 = instance.param1;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PetRequest. A missing field 2 leaves param1 at its initial value, which on a
    /// freshly created instance matches the zero that Write omits.
    /// </summary>
    private static global::sylefen.PetRequest Read(
      global::sylefen.PetRequest instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (instance == null)
                    {
                        global::sylefen.PetRequest instance1;
                        instance = instance1 = new global::sylefen.PetRequest();
                        ProtoReader.NoteObject((object)instance1, source);
                    }
                    instance.type = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::sylefen.PetRequest instance2;
                        instance = instance2 = new global::sylefen.PetRequest();
                        ProtoReader.NoteObject((object)instance2, source);
                    }
                    instance.param1 = source.ReadInt32();
                    continue;
            }
            if (instance == null)
            {
                global::sylefen.PetRequest instance3;
                instance = instance3 = new global::sylefen.PetRequest();
                ProtoReader.NoteObject((object)instance3, source);
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        if (instance == null)
        {
            global::sylefen.PetRequest instance4;
            instance = instance4 = new global::sylefen.PetRequest();
            ProtoReader.NoteObject((object)instance4, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a PetRequest.Type as a varint under its own field-1 header, mapping SUMMON, FEED,
    /// UNSUMMON and ACTION to 1, 2, 3 and 4. No member maps to 0.
    /// </summary>
    private static void Write(global::sylefen.PetRequest.Type obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (obj == global::sylefen.PetRequest.Type.SUMMON)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else if (obj == global::sylefen.PetRequest.Type.FEED)
        {
            ProtoWriter.WriteInt32(2, writer);
        }
        else if (obj == global::sylefen.PetRequest.Type.UNSUMMON)
        {
            ProtoWriter.WriteInt32(3, writer);
        }
        else
        {
            // Any value outside the four named members is rejected through ThrowEnumException. The
            // early return keeps the ACTION number from being written for an unmatched value.
            if (obj != global::sylefen.PetRequest.Type.ACTION)
            {
                ProtoWriter.ThrowEnumException(writer, (object)obj);
                return;
            }
            ProtoWriter.WriteInt32(4, writer);
        }
    }

    /// <summary>
    /// Reverses the enum mapping: a wire value of 3, for example, returns UNSUMMON. The cur
    /// argument is not consulted, so the result depends only on the number read.
    /// </summary>
    private static global::sylefen.PetRequest.Type Read(
      global::sylefen.PetRequest.Type cur,
      ProtoReader source)
    {
        int num = source.ReadInt32();
        if (num == 1)
            return global::sylefen.PetRequest.Type.SUMMON;
        if (num == 2)
            return global::sylefen.PetRequest.Type.FEED;
        if (num == 3)
            return global::sylefen.PetRequest.Type.UNSUMMON;
        if (num == 4)
            return global::sylefen.PetRequest.Type.ACTION;
        // Numbers other than 1 to 4, including 0, are reported through ThrowEnumException. The
        // default return is reached only if that call returns.
        source.ThrowEnumException(typeof(global::sylefen.PetRequest.Type), num);
        return default(global::sylefen.PetRequest.Type);
    }

    /// <summary>
    /// Serializes a PetResult as five fields, numbered 1 to 5 in order: status, message, type,
    /// param1, player.
    /// </summary>
    private static void Write(global::sylefen.PetResult instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PetResult))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PetResult), obj.GetType());
        // As in PetRenameResult, status is always emitted even when it is zero, while the fields
        // after it are omitted at their defaults.
        int num1 = instance.status;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        string name = instance.message;
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }
        // Unlike status, type here is skipped when it is zero. On the reading side, an absent
        // field 3 leaves the instance's type as it was.
        int num2 = instance.type;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.param1;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        // The nested player is written as field 5 only when it is present. A null player adds no
        // bytes at all.
        global::sylefen.TPlayer player = instance.player;
        if (player != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)player, dest);
            SyleFenSerializer.Write(player, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PetResult field by field, with the same lazy creation, merge and
    /// extension-data rules as the other readers here.
    /// </summary>
    private static global::sylefen.PetResult Read(
      global::sylefen.PetResult instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (instance == null)
                    {
                        global::sylefen.PetResult instance1;
                        instance = instance1 = new global::sylefen.PetResult();
                        ProtoReader.NoteObject((object)instance1, source);
                    }
                    instance.status = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::sylefen.PetResult instance2;
                        instance = instance2 = new global::sylefen.PetResult();
                        ProtoReader.NoteObject((object)instance2, source);
                    }
                    global::sylefen.PetResult petResult1 = instance;
                    string str = source.ReadString();
                    if (str != null)
                    {
                        petResult1.message = str;
                        continue;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::sylefen.PetResult instance3;
                        instance = instance3 = new global::sylefen.PetResult();
                        ProtoReader.NoteObject((object)instance3, source);
                    }
                    instance.type = source.ReadInt32();
                    continue;
                case 4:
                    if (instance == null)
                    {
                        global::sylefen.PetResult instance4;
                        instance = instance4 = new global::sylefen.PetResult();
                        ProtoReader.NoteObject((object)instance4, source);
                    }
                    instance.param1 = source.ReadInt32();
                    continue;
                case 5:
                    if (instance == null)
                    {
                        global::sylefen.PetResult instance5;
                        instance = instance5 = new global::sylefen.PetResult();
                        ProtoReader.NoteObject((object)instance5, source);
                    }
                    global::sylefen.PetResult petResult2 = instance;
                    // The existing player is handed to the TPlayer reader so that repeated field-5
                    // occurrences accumulate into one object.
                    global::sylefen.TPlayer player = instance.player;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::sylefen.TPlayer tplayer = SyleFenSerializer.Read(player, source);
                    ProtoReader.EndSubItem(token, source);
                    if (tplayer != null)
                    {
                        petResult2.player = tplayer;
                        continue;
                    }
                    continue;
            }
            if (instance == null)
            {
                global::sylefen.PetResult instance6;
                instance = instance6 = new global::sylefen.PetResult();
                ProtoReader.NoteObject((object)instance6, source);
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        if (instance == null)
        {
            global::sylefen.PetResult instance7;
            instance = instance7 = new global::sylefen.PetResult();
            ProtoReader.NoteObject((object)instance7, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PetUpdated: the nested pet as field 1, action as field 2 and dialog as field 3,
    /// each omitted at its default.
    /// </summary>
    private static void Write(global::sylefen.PetUpdated instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PetUpdated))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PetUpdated), obj.GetType());
        // The pet sub-message is written first because it has the lowest field number. Its bytes
        // are framed by the StartSubItem/EndSubItem token pair like the player sub-messages.
        global::sylefen.TPet pet = instance.pet;
        if (pet != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)pet, dest);
            SyleFenSerializer.Write(pet, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // A zero action is not written, so a reader cannot tell zero from absent.
        int num = instance.action;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string name = instance.dialog;
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PetUpdated. Field 1 merges into any pet already on the instance, and fields 2
    /// and 3 are overwritten by the last occurrence.
    /// </summary>
    private static global::sylefen.PetUpdated Read(
      global::sylefen.PetUpdated instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (instance == null)
                    {
                        global::sylefen.PetUpdated instance1;
                        instance = instance1 = new global::sylefen.PetUpdated();
                        ProtoReader.NoteObject((object)instance1, source);
                    }
                    global::sylefen.PetUpdated petUpdated1 = instance;
                    // The pet already held by the instance, possibly null, is passed in so the
                    // nested read can fill it in place.
                    global::sylefen.TPet pet = instance.pet;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::sylefen.TPet tpet = SyleFenSerializer.Read(pet, source);
                    ProtoReader.EndSubItem(token, source);
                    if (tpet != null)
                    {
                        petUpdated1.pet = tpet;
                        continue;
                    }
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::sylefen.PetUpdated instance2;
                        instance = instance2 = new global::sylefen.PetUpdated();
                        ProtoReader.NoteObject((object)instance2, source);
                    }
                    instance.action = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::sylefen.PetUpdated instance3;
                        instance = instance3 = new global::sylefen.PetUpdated();
                        ProtoReader.NoteObject((object)instance3, source);
                    }
                    global::sylefen.PetUpdated petUpdated2 = instance;
                    // A null string from the reader leaves dialog unchanged.
                    string str = source.ReadString();
                    if (str != null)
                    {
                        petUpdated2.dialog = str;
                        continue;
                    }
                    continue;
            }
            if (instance == null)
            {
                global::sylefen.PetUpdated instance4;
                instance = instance4 = new global::sylefen.PetUpdated();
                ProtoReader.NoteObject((object)instance4, source);
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        if (instance == null)
        {
            global::sylefen.PetUpdated instance5;
            instance = instance5 = new global::sylefen.PetUpdated();
            ProtoReader.NoteObject((object)instance5, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a Ping, whose only field is a float time written as field 1.
    /// </summary>
    private static void Write(global::sylefen.Ping instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.Ping))
            ThrowUnexpectedSubtype(typeof(global::sylefen.Ping), obj.GetType());
        float num = instance.time;
        // The float is widened to double for the comparison. Negative zero compares equal to 0.0
        // and is dropped like positive zero, while NaN compares unequal and is written.
        if ((double)num != 0.0)
        {
            // Fixed32 gives tag 13 (field 1 shifted left by three, wire type 5), followed by
            // exactly four bytes for the float, whatever its value.
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a Ping. With a single known field, an if/else replaces the switch, but the lazy
    /// creation and extension handling are the same.
    /// </summary>
    private static global::sylefen.Ping Read(global::sylefen.Ping instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::sylefen.Ping instance1;
                    instance = instance1 = new global::sylefen.Ping();
                    ProtoReader.NoteObject((object)instance1, source);
                }
                // ReadSingle consumes the four Fixed32 bytes. A repeated field 1 overwrites time.
                instance.time = source.ReadSingle();
            }
            else
            {
                if (instance == null)
                {
                    global::sylefen.Ping instance2;
                    instance = instance2 = new global::sylefen.Ping();
                    ProtoReader.NoteObject((object)instance2, source);
                }
                source.AppendExtensionData((IExtensible)instance);
            }
        }
        if (instance == null)
        {
            global::sylefen.Ping instance3;
            instance = instance3 = new global::sylefen.Ping();
            ProtoReader.NoteObject((object)instance3, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PlayerJoinedRoom, whose only content is an optional nested TPlayer in field 1.
    /// </summary>
    private static void Write(global::sylefen.PlayerJoinedRoom instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PlayerJoinedRoom))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PlayerJoinedRoom), obj.GetType());
        global::sylefen.TPlayer player = instance.player;
        if (player != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)player, dest);
            SyleFenSerializer.Write(player, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PlayerJoinedRoom. The branch for field 1 has no continue, but it falls to the
    /// end of the loop body, so control still returns to the next header read.
    /// </summary>
    private static global::sylefen.PlayerJoinedRoom Read(
      global::sylefen.PlayerJoinedRoom instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            if (num1 == 1)
            {
                if (instance == null)
                {
                    global::sylefen.PlayerJoinedRoom instance1;
                    instance = instance1 = new global::sylefen.PlayerJoinedRoom();
                    ProtoReader.NoteObject((object)instance1, source);
                }
                global::sylefen.PlayerJoinedRoom playerJoinedRoom = instance;
                global::sylefen.TPlayer player = instance.player;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // The nested read merges into the existing player, if any, and the result is
                // stored only when it is non-null.
                global::sylefen.TPlayer tplayer = SyleFenSerializer.Read(player, source);
                ProtoReader.EndSubItem(token, source);
                if (tplayer != null)
                {
                    playerJoinedRoom.player = tplayer;
                }
            }
            else
            {
                if (instance == null)
                {
                    global::sylefen.PlayerJoinedRoom instance2;
                    instance = instance2 = new global::sylefen.PlayerJoinedRoom();
                    ProtoReader.NoteObject((object)instance2, source);
                }
                source.AppendExtensionData((IExtensible)instance);
            }
        }
        if (instance == null)
        {
            global::sylefen.PlayerJoinedRoom instance3;
            instance = instance3 = new global::sylefen.PlayerJoinedRoom();
            ProtoReader.NoteObject((object)instance3, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PlayerLeftRoom, writing the 64-bit playerID as a varint under field 1.
    /// </summary>
    private static void Write(global::sylefen.PlayerLeftRoom instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PlayerLeftRoom))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PlayerLeftRoom), obj.GetType());
        long num = instance.playerID;
        // A zero ID is omitted. A nonzero one such as 300 is written as tag 8 followed by the two
        // varint bytes for 300.
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PlayerLeftRoom with ReadInt64, which accepts the full 64-bit range that
    /// WriteInt64 can produce.
    /// </summary>
    private static global::sylefen.PlayerLeftRoom Read(
      global::sylefen.PlayerLeftRoom instance,
      ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    global::sylefen.PlayerLeftRoom instance1;
                    instance = instance1 = new global::sylefen.PlayerLeftRoom();
                    ProtoReader.NoteObject((object)instance1, source);
                }
                instance.playerID = source.ReadInt64();
            }
            else
            {
                if (instance == null)
                {
                    global::sylefen.PlayerLeftRoom instance2;
                    instance = instance2 = new global::sylefen.PlayerLeftRoom();
                    ProtoReader.NoteObject((object)instance2, source);
                }
                source.AppendExtensionData((IExtensible)instance);
            }
        }
        if (instance == null)
        {
            global::sylefen.PlayerLeftRoom instance3;
            instance = instance3 = new global::sylefen.PlayerLeftRoom();
            ProtoReader.NoteObject((object)instance3, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PlayerPingUpdated: two repeated fields, playerID (field 1, long) and ping
    /// (field 2, int), followed by a float time (field 3).
    /// </summary>
    private static void Write(global::sylefen.PlayerPingUpdated instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PlayerPingUpdated))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PlayerPingUpdated), obj.GetType());
        List<long> lstValues1 = instance.playerID;
        if (lstValues1 != null)
        {
            // Repeated values are written unpacked, one header per element. Three IDs therefore
            // become three separate tag-8 entries, and an empty or null list writes nothing for
            // field 1.
            foreach (long num in lstValues1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(num, dest);
            }
        }
        List<int> lstValues2 = instance.ping;
        if (lstValues2 != null)
        {
            // Pings are emitted only after all player IDs, so on the wire the two lists are
            // grouped by field rather than interleaved element by element.
            foreach (int num in lstValues2)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
        }
        // time follows the same rule as Ping.time: a zero or negative-zero value is left out, and
        // any other float is written as four Fixed32 bytes.
        float num1 = instance.time;
        if ((double)num1 != 0.0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num1, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PlayerPingUpdated. Each repeated field is read in either packed or unpacked
    /// form, so data from writers that pack repeated numbers is understood as well.
    /// </summary>
    private static global::sylefen.PlayerPingUpdated Read(
      global::sylefen.PlayerPingUpdated instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (instance == null)
                    {
                        global::sylefen.PlayerPingUpdated instance1;
                        instance = instance1 = new global::sylefen.PlayerPingUpdated();
                        ProtoReader.NoteObject((object)instance1, source);
                    }
                    List<long> numList1 = instance.playerID;
                    if (numList1 == null)
                        numList1 = new List<long>();
                    // Wire type String for a numeric repeated field means the packed form: one
                    // length prefix followed by consecutive varints with no headers between them.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // HasSubValue stays true until the packed block's length is used up. A
                        // block holding the varints 5, 6 and 7 therefore yields three Add calls
                        // before EndSubItem closes it.
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                            numList1.Add(source.ReadInt64());
                        ProtoReader.EndSubItem(token, source);
                        continue;
                    }
                    // In the unpacked form the first value's header is already consumed. The
                    // do/while reads that value, then keeps going while the next header has the
                    // same field number; any other header is left for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // For three consecutive field-1 entries, this runs three times:
                        // TryReadFieldHeader succeeds twice, then fails on whatever header
                        // follows.
                        numList1.Add(source.ReadInt64());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::sylefen.PlayerPingUpdated instance2;
                        instance = instance2 = new global::sylefen.PlayerPingUpdated();
                        ProtoReader.NoteObject((object)instance2, source);
                    }
                    List<int> numList2 = instance.ping;
                    if (numList2 == null)
                        numList2 = new List<int>();
                    // The ping list is read by the same two-path logic as field 1, but each value
                    // is read with ReadInt32.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                            numList2.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                        continue;
                    }
                    int fieldNumber2 = source.FieldNumber;
                    do
                    {
                        numList2.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::sylefen.PlayerPingUpdated instance3;
                        instance = instance3 = new global::sylefen.PlayerPingUpdated();
                        ProtoReader.NoteObject((object)instance3, source);
                    }
                    // time is overwritten by each occurrence of field 3, read as a four-byte
                    // float.
                    instance.time = source.ReadSingle();
                    continue;
            }
            if (instance == null)
            {
                global::sylefen.PlayerPingUpdated instance4;
                instance = instance4 = new global::sylefen.PlayerPingUpdated();
                ProtoReader.NoteObject((object)instance4, source);
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        if (instance == null)
        {
            global::sylefen.PlayerPingUpdated instance5;
            instance = instance5 = new global::sylefen.PlayerPingUpdated();
            ProtoReader.NoteObject((object)instance5, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PlayerUpdated, which, like PlayerJoinedRoom, carries only an optional nested
    /// TPlayer under field 1.
    /// </summary>
    private static void Write(global::sylefen.PlayerUpdated instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PlayerUpdated))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PlayerUpdated), obj.GetType());
        global::sylefen.TPlayer player = instance.player;
        if (player != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem((object)player, dest);
            SyleFenSerializer.Write(player, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    private static global::sylefen.PlayerUpdated Read(
      global::sylefen.PlayerUpdated instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            if (num1 == 1)
            {
                if (instance == null)
                {
                    global::sylefen.PlayerUpdated instance1;
                    instance = instance1 = new global::sylefen.PlayerUpdated();
                    ProtoReader.NoteObject((object)instance1, source);
                }
                global::sylefen.PlayerUpdated playerUpdated = instance;
                global::sylefen.TPlayer player = instance.player;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // The nested reader receives the current player so that repeated field-1 data
                // merges into one TPlayer object.
                global::sylefen.TPlayer tplayer = SyleFenSerializer.Read(player, source);
                ProtoReader.EndSubItem(token, source);
                if (tplayer != null)
                {
                    playerUpdated.player = tplayer;
                }
            }
            else
            {
                if (instance == null)
                {
                    global::sylefen.PlayerUpdated instance2;
                    instance = instance2 = new global::sylefen.PlayerUpdated();
                    ProtoReader.NoteObject((object)instance2, source);
                }
                source.AppendExtensionData((IExtensible)instance);
            }
        }
        if (instance == null)
        {
            global::sylefen.PlayerUpdated instance3;
            instance = instance3 = new global::sylefen.PlayerUpdated();
            ProtoReader.NoteObject((object)instance3, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a PutItemTile as x, y and tileID under fields 1 to 3, omitting each one that is
    /// zero.
    /// </summary>
    private static void Write(global::sylefen.PutItemTile instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.PutItemTile))
            ThrowUnexpectedSubtype(typeof(global::sylefen.PutItemTile), obj.GetType());
        int num1 = instance.x;
        if (num1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // As a protobuf int32 varint, a negative value is sign-extended and takes ten bytes. A
            // coordinate of -1 therefore costs eleven bytes including its tag, while 1 costs two.
            ProtoWriter.WriteInt32(num1, dest);
        }
        int num2 = instance.y;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.tileID;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a PutItemTile. A tile at x 0 and y 0 arrives with neither coordinate field
    /// present, so a fresh instance keeps whatever initial values its constructor sets.
    /// </summary>
    private static global::sylefen.PutItemTile Read(
      global::sylefen.PutItemTile instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            switch (num1)
            {
                case 1:
                    if (instance == null)
                    {
                        global::sylefen.PutItemTile instance1;
                        instance = instance1 = new global::sylefen.PutItemTile();
                        ProtoReader.NoteObject((object)instance1, source);
                    }
                    instance.x = source.ReadInt32();
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::sylefen.PutItemTile instance2;
                        instance = instance2 = new global::sylefen.PutItemTile();
                        ProtoReader.NoteObject((object)instance2, source);
                    }
                    instance.y = source.ReadInt32();
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::sylefen.PutItemTile instance3;
                        instance = instance3 = new global::sylefen.PutItemTile();
                        ProtoReader.NoteObject((object)instance3, source);
                    }
                    instance.tileID = source.ReadInt32();
                    continue;
            }
            if (instance == null)
            {
                global::sylefen.PutItemTile instance4;
                instance = instance4 = new global::sylefen.PutItemTile();
                ProtoReader.NoteObject((object)instance4, source);
            }
            source.AppendExtensionData((IExtensible)instance);
        }
        if (instance == null)
        {
            global::sylefen.PutItemTile instance5;
            instance = instance5 = new global::sylefen.PutItemTile();
            ProtoReader.NoteObject((object)instance5, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes a QueryBuyItem, writing itemID as field 1 only when it is nonzero, then appending
    /// any extension data.
    /// </summary>
    private static void Write(global::sylefen.QueryBuyItem instance, ProtoWriter dest)
    {
        object obj = (object)instance;
        if (obj.GetType() != typeof(global::sylefen.QueryBuyItem))
            ThrowUnexpectedSubtype(typeof(global::sylefen.QueryBuyItem), obj.GetType());
        int num = instance.itemID;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Deserializes a QueryBuyItem. An empty message returns a new instance with no itemID read
    /// from the stream.
    /// </summary>
    private static global::sylefen.QueryBuyItem Read(
      global::sylefen.QueryBuyItem instance,
      ProtoReader source)
    {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0)
        {
            if (num1 == 1)
            {
                if (instance == null)
                {
                    global::sylefen.QueryBuyItem instance1;
                    instance = instance1 = new global::sylefen.QueryBuyItem();
                    ProtoReader.NoteObject((object)instance1, source);
                }
                // A repeated field 1 overwrites itemID, so the last occurrence wins.
                instance.itemID = source.ReadInt32();
            }
            else
            {
                if (instance == null)
                {
                    global::sylefen.QueryBuyItem instance2;
                    instance = instance2 = new global::sylefen.QueryBuyItem();
                    ProtoReader.NoteObject((object)instance2, source);
                }
                source.AppendExtensionData((IExtensible)instance);
            }
        }
        if (instance == null)
        {
            global::sylefen.QueryBuyItem instance3;
            instance = instance3 = new global::sylefen.QueryBuyItem();
            ProtoReader.NoteObject((object)instance3, source);
        }
        return instance;
    }
}
