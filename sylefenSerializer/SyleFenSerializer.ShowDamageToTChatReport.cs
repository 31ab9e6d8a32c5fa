/*
 * Converts a set of game and chat message types to and from the protobuf wire format through
 * paired static Read and Write overloads on this TypeModel. Each Read pulls field headers until
 * the reader reports the end of the current message, and creates its target object lazily on the
 * first field it sees. It registers each new object with NoteObject and stores unrecognised fields
 * as extension data. Each Write first rejects subclasses, then emits known fields in field-number
 * order and appends the saved extension data last, so unknown fields survive a read-then-write
 * round trip. ShowEffect nests TEffect messages by calling the TEffect overloads of Read and
 * Write.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class SyleFenSerializer : TypeModel
{
    /// <summary>
    /// Fills the passed TChatReport, or a new one when obj is null, from the current message.
    /// Fields may arrive in any order, and the loop ends when ReadFieldHeader returns zero.
    /// </summary>
    private static sylefen.TChatReport Read(sylefen.TChatReport obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and
        // that ends the loop. Any positive number is the field number of the next value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created only once a field is actually present. NoteObject runs
                    // right after construction so the reader registers the instance before any of
                    // its fields are filled. The same guard is repeated in every case because any
                    // field can be the first one.
                    if (obj == null)
                    {
                        sylefen.TChatReport obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.TChatReport(), source);
                        obj = obj2;
                    }
                    // Each occurrence assigns again, so if field 1 appears twice the later value
                    // wins.
                    obj.userID = source.ReadInt64();
                    break;
                case 2:
                    {
                        if (obj == null)
                        {
                            sylefen.TChatReport obj3;
                            ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.TChatReport(), source);
                            obj = obj3;
                        }
                        sylefen.TChatReport obj4 = obj;
                        string text = source.ReadString();
                        // A null string leaves nickname as it was. An empty string is still
                        // assigned.
                        if (text != null)
                        {
                            obj4.nickname = text;
                        }
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            sylefen.TChatReport obj5;
                            ProtoBuf.ProtoReader.NoteObject(obj5 = new sylefen.TChatReport(), source);
                            obj = obj5;
                        }
                        sylefen.TChatReport obj6 = obj;
                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj6.message = text2;
                        }
                        break;
                    }
                case 4:
                    if (obj == null)
                    {
                        sylefen.TChatReport obj7;
                        ProtoBuf.ProtoReader.NoteObject(obj7 = new sylefen.TChatReport(), source);
                        obj = obj7;
                    }
                    obj.timestamp = source.ReadInt64();
                    break;
                case 5:
                    if (obj == null)
                    {
                        sylefen.TChatReport obj8;
                        ProtoBuf.ProtoReader.NoteObject(obj8 = new sylefen.TChatReport(), source);
                        obj = obj8;
                    }
                    obj.type = source.ReadInt32();
                    break;
                // Any field number not listed above, for example 9, is kept as extension data on
                // the object rather than dropped. Write re-emits it through AppendExtensionData.
                default:
                    if (obj == null)
                    {
                        sylefen.TChatReport obj9;
                        ProtoBuf.ProtoReader.NoteObject(obj9 = new sylefen.TChatReport(), source);
                        obj = obj9;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields at all, for example a zero-length sub-item, still produces a
        // new registered TChatReport, so the caller never gets null back from this path.
        if (obj == null)
        {
            sylefen.TChatReport obj10;
            ProtoBuf.ProtoReader.NoteObject(obj10 = new sylefen.TChatReport(), source);
            return obj10;
        }
        return obj;
    }

    /// <summary>
    /// Writes the fields in the order 1 to 5, then the extension data. userID is always written,
    /// while the other fields are left out when they hold their empty value.
    /// </summary>
    private static void Write(sylefen.TChatReport obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact TChatReport type is accepted. A derived instance throws here before
        // anything is written to dest.
        if (obj.GetType() != typeof(sylefen.TChatReport))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.TChatReport), obj.GetType());
        }
        // userID has no zero check. For a value of 0 the output is still the tag byte 8 ((1 << 3)
        // | 0 for Variant) followed by a 0 byte, which is two bytes.
        long userID = obj.userID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(userID, dest);
        string nickname = obj.nickname;
        // nickname is written whenever it is non-null, so an empty nickname goes out as tag 18
        // with length 0. message below is skipped when empty, so a reader sees no field 3 at all.
        if (nickname != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(nickname, dest);
        }
        string message = obj.message;
        if (message != null && message != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(message, dest);
        }
        long timestamp = obj.timestamp;
        // A zero timestamp is omitted. Reading it back into a fresh object then leaves timestamp
        // at whatever the constructor set.
        if (timestamp != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(timestamp, dest);
        }
        int type = obj.type;
        if (type != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(type, dest);
        }
        // Extension data goes after all known fields, so unknown fields that were read earlier
        // come out at the end of the message regardless of where they first appeared.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a TChannel the same way: fields 1 (type), 2 (name) and 3 (serverID), with all other
    /// numbers kept as extension data.
    /// </summary>
    private static sylefen.TChannel Read(sylefen.TChannel obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.TChannel obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.TChannel(), source);
                        obj = obj2;
                    }
                    obj.type = source.ReadInt32();
                    break;
                case 2:
                    {
                        if (obj == null)
                        {
                            sylefen.TChannel obj3;
                            ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.TChannel(), source);
                            obj = obj3;
                        }
                        sylefen.TChannel obj4 = obj;
                        string text = source.ReadString();
                        // Only a non-null string replaces name. An empty string received on the
                        // wire is assigned.
                        if (text != null)
                        {
                            obj4.name = text;
                        }
                        break;
                    }
                case 3:
                    if (obj == null)
                    {
                        sylefen.TChannel obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new sylefen.TChannel(), source);
                        obj = obj5;
                    }
                    obj.serverID = source.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        sylefen.TChannel obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new sylefen.TChannel(), source);
                        obj = obj6;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.TChannel obj7;
            ProtoBuf.ProtoReader.NoteObject(obj7 = new sylefen.TChannel(), source);
            return obj7;
        }
        return obj;
    }

    /// <summary>
    /// Each of the three TChannel fields is skipped when it is zero or empty, so a default TChannel
    /// with no extension data writes nothing.
    /// </summary>
    private static void Write(sylefen.TChannel obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.TChannel))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.TChannel), obj.GetType());
        }
        int type = obj.type;
        if (type != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(type, dest);
        }
        string name = obj.name;
        // Both null and "" are skipped. A channel whose name is "" therefore reads back with name
        // as the constructor left it, not necessarily "".
        if (name != null && name != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        int serverID = obj.serverID;
        if (serverID != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(serverID, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a StopSkill. Fields 1 and 2 are scalars, and fields 3 and 4 are repeated floats that
    /// may arrive either packed or one value per header.
    /// </summary>
    private static sylefen.StopSkill Read(sylefen.StopSkill obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.StopSkill obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.StopSkill(), source);
                        obj = obj2;
                    }
                    obj.skillID = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        sylefen.StopSkill obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.StopSkill(), source);
                        obj = obj3;
                    }
                    obj.unitID = source.ReadInt64();
                    break;
                case 3:
                    {
                        if (obj == null)
                        {
                            sylefen.StopSkill obj4;
                            ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.StopSkill(), source);
                            obj = obj4;
                        }
                        // The float list is taken from position, or a new list is created when
                        // position is null. Each value read for field 3 is added to this list.
                        System.Collections.Generic.List<float> obj5 = obj.position;
                        if (obj5 == null)
                        {
                            obj5 = new System.Collections.Generic.List<float>();
                        }
                        // The String wire type means the packed form: one length prefix followed
                        // by raw 4-byte floats. With length 8 the loop reads exactly two floats,
                        // then EndSubItem moves the reader past the block.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the sub-item. It
                            // also sets the wire type to Fixed32 so that ReadSingle decodes 4
                            // bytes each.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                            {
                                obj5.Add(source.ReadSingle());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // In the unpacked form each float has its own header. The first value
                            // is read at once, then TryReadFieldHeader consumes the next header
                            // only if it carries the same field number. Three consecutive field-3
                            // entries are therefore gathered in one pass through this case.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                obj5.Add(source.ReadSingle());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            sylefen.StopSkill obj6;
                            ProtoBuf.ProtoReader.NoteObject(obj6 = new sylefen.StopSkill(), source);
                            obj = obj6;
                        }
                        // Field 4 repeats the position logic for direction, with its own tokens
                        // and field number.
                        System.Collections.Generic.List<float> obj7 = obj.direction;
                        if (obj7 == null)
                        {
                            obj7 = new System.Collections.Generic.List<float>();
                        }
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                            {
                                obj7.Add(source.ReadSingle());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        else
                        {
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                obj7.Add(source.ReadSingle());
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        sylefen.StopSkill obj8;
                        ProtoBuf.ProtoReader.NoteObject(obj8 = new sylefen.StopSkill(), source);
                        obj = obj8;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.StopSkill obj9;
            ProtoBuf.ProtoReader.NoteObject(obj9 = new sylefen.StopSkill(), source);
            return obj9;
        }
        return obj;
    }

    /// <summary>
    /// skillID is always written. unitID is skipped when zero, and the two float lists are written
    /// element by element.
    /// </summary>
    private static void Write(sylefen.StopSkill obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.StopSkill))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.StopSkill), obj.GetType());
        }
        int skillID = obj.skillID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(skillID, dest);
        long unitID = obj.unitID;
        if (unitID != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(unitID, dest);
        }
        System.Collections.Generic.List<float> position = obj.position;
        if (position != null)
        {
            // The floats are written unpacked: each one gets its own tag ((3 << 3) | 5 = 29) and 4
            // bytes, so a 3-element position takes 15 bytes. The packed branch in Read is still
            // needed for input that uses the other form.
            foreach (float item in position)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(item, dest);
            }
        }
        System.Collections.Generic.List<float> direction = obj.direction;
        // A null list writes nothing. An empty list also writes nothing, so the two cannot be told
        // apart after a round trip.
        if (direction != null)
        {
            foreach (float item2 in direction)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(item2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a SpecialAction from field 1 (unitID as Int64) and field 2 (actionItemID as Int32).
    /// Everything else goes to extension data.
    /// </summary>
    private static sylefen.SpecialAction Read(sylefen.SpecialAction obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.SpecialAction obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.SpecialAction(), source);
                        obj = obj2;
                    }
                    obj.unitID = source.ReadInt64();
                    break;
                case 2:
                    if (obj == null)
                    {
                        sylefen.SpecialAction obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.SpecialAction(), source);
                        obj = obj3;
                    }
                    obj.actionItemID = source.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        sylefen.SpecialAction obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.SpecialAction(), source);
                        obj = obj4;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.SpecialAction obj5;
            ProtoBuf.ProtoReader.NoteObject(obj5 = new sylefen.SpecialAction(), source);
            return obj5;
        }
        return obj;
    }

    /// <summary>
    /// Neither field has a zero check. Even a default SpecialAction writes both headers, which is
    /// at least four bytes.
    /// </summary>
    private static void Write(sylefen.SpecialAction obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.SpecialAction))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SpecialAction), obj.GetType());
        }
        long unitID = obj.unitID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(unitID, dest);
        int actionItemID = obj.actionItemID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(actionItemID, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a ShowEffect. Field 1 is a repeated nested TEffect message, and field 2 is the sound
    /// string.
    /// </summary>
    private static sylefen.ShowEffect Read(sylefen.ShowEffect obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            sylefen.ShowEffect obj2;
                            ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.ShowEffect(), source);
                            obj = obj2;
                        }
                        // Each TEffect read for field 1 is added to this list, which is taken from
                        // effects or created new when effects is null.
                        System.Collections.Generic.List<sylefen.TEffect> obj3 = obj.effects;
                        if (obj3 == null)
                        {
                            obj3 = new System.Collections.Generic.List<sylefen.TEffect>();
                        }
                        // Nested messages are always length-delimited, so each repetition is read
                        // as a sub-item, with no packed alternative. The loop continues while the
                        // following header is again field 1.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // StartSubItem limits the reader to this element's length. The TEffect
                            // Read therefore stops at the element boundary when its own
                            // ReadFieldHeader returns 0.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the TEffect overload construct a new instance for
                            // each element instead of merging into an existing one.
                            sylefen.TEffect effect = Read((sylefen.TEffect)null, source);
                            // EndSubItem must pair with the token from StartSubItem. It restores
                            // the outer message's limit before the next TryReadFieldHeader.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            obj3.Add(effect);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            sylefen.ShowEffect obj4;
                            ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.ShowEffect(), source);
                            obj = obj4;
                        }
                        sylefen.ShowEffect obj5 = obj;
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj5.sound = text;
                        }
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        sylefen.ShowEffect obj6;
                        ProtoBuf.ProtoReader.NoteObject(obj6 = new sylefen.ShowEffect(), source);
                        obj = obj6;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.ShowEffect obj7;
            ProtoBuf.ProtoReader.NoteObject(obj7 = new sylefen.ShowEffect(), source);
            return obj7;
        }
        return obj;
    }

    /// <summary>
    /// Writes each TEffect as a length-prefixed field 1 entry, then the sound string when it is
    /// non-empty.
    /// </summary>
    private static void Write(sylefen.ShowEffect obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.ShowEffect))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.ShowEffect), obj.GetType());
        }
        System.Collections.Generic.List<sylefen.TEffect> effects = obj.effects;
        if (effects != null)
        {
            foreach (sylefen.TEffect item in effects)
            {
                // The header is written before StartSubItem, and StartSubItem reserves space for
                // the element's length. EndSubItem then fills in that length once Write has
                // emitted the TEffect body.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // This calls the TEffect overload of Write, which applies its own exact-type check
                // to each element.
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        string sound = obj.sound;
        if (sound != null && sound != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(sound, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a ShowDamage from field 1 (value), field 2 (critical) and field 3 (unitID).
    /// </summary>
    private static sylefen.ShowDamage Read(sylefen.ShowDamage obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.ShowDamage obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.ShowDamage(), source);
                        obj = obj2;
                    }
                    obj.value = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        sylefen.ShowDamage obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.ShowDamage(), source);
                        obj = obj3;
                    }
                    // ReadBoolean decodes a varint, so the byte 1 gives true and the byte 0 gives
                    // false.
                    obj.critical = source.ReadBoolean();
                    break;
                case 3:
                    if (obj == null)
                    {
                        sylefen.ShowDamage obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.ShowDamage(), source);
                        obj = obj4;
                    }
                    obj.unitID = source.ReadInt64();
                    break;
                default:
                    if (obj == null)
                    {
                        sylefen.ShowDamage obj5;
                        ProtoBuf.ProtoReader.NoteObject(obj5 = new sylefen.ShowDamage(), source);
                        obj = obj5;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.ShowDamage obj6;
            ProtoBuf.ProtoReader.NoteObject(obj6 = new sylefen.ShowDamage(), source);
            return obj6;
        }
        return obj;
    }

    /// <summary>
    /// Reads a StartGame, which has a single string field, fieldName, as field 1.
    /// </summary>
    private static sylefen.StartGame Read(sylefen.StartGame obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            sylefen.StartGame obj2;
                            ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.StartGame(), source);
                            obj = obj2;
                        }
                        sylefen.StartGame obj3 = obj;
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj3.fieldName = text;
                        }
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        sylefen.StartGame obj4;
                        ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.StartGame(), source);
                        obj = obj4;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.StartGame obj5;
            ProtoBuf.ProtoReader.NoteObject(obj5 = new sylefen.StartGame(), source);
            return obj5;
        }
        return obj;
    }

    /// <summary>
    /// Reads a SpecialActionRequest from field 1 (actionItemID). Any other field becomes extension
    /// data.
    /// </summary>
    private static sylefen.SpecialActionRequest Read(sylefen.SpecialActionRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.SpecialActionRequest obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.SpecialActionRequest(), source);
                        obj = obj2;
                    }
                    obj.actionItemID = source.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        sylefen.SpecialActionRequest obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.SpecialActionRequest(), source);
                        obj = obj3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.SpecialActionRequest obj4;
            ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.SpecialActionRequest(), source);
            return obj4;
        }
        return obj;
    }

    /// <summary>
    /// fieldName is skipped when null or empty. A StartGame without extension data then serialises
    /// to zero bytes.
    /// </summary>
    private static void Write(sylefen.StartGame obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.StartGame))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.StartGame), obj.GetType());
        }
        string fieldName = obj.fieldName;
        if (fieldName != null && fieldName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(fieldName, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a SkillAttacked. skillID is a scalar, while unitIDs (Int64) and directions (Int32) are
    /// repeated varints accepted in packed or unpacked form.
    /// </summary>
    private static sylefen.SkillAttacked Read(sylefen.SkillAttacked obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.SkillAttacked obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.SkillAttacked(), source);
                        obj = obj2;
                    }
                    obj.skillID = source.ReadInt32();
                    break;
                case 2:
                    {
                        if (obj == null)
                        {
                            sylefen.SkillAttacked obj3;
                            ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.SkillAttacked(), source);
                            obj = obj3;
                        }
                        // Each Int64 read for field 2 is added to this list, which is taken from
                        // unitIDs or created new when unitIDs is null.
                        System.Collections.Generic.List<long> obj4 = obj.unitIDs;
                        if (obj4 == null)
                        {
                            obj4 = new System.Collections.Generic.List<long>();
                        }
                        // In the packed form the elements are varints of differing lengths.
                        // HasSubValue with Variant lets ReadInt64 consume bytes until the
                        // sub-item's length runs out, for example length 3 holding the values 1, 2
                        // and 3 as one byte each.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                obj4.Add(source.ReadInt64());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // In the unpacked form each id has its own field-2 header.
                            // Same-numbered headers that follow one another are consumed here, and
                            // the first header with a different number is left for the outer loop.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                obj4.Add(source.ReadInt64());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            sylefen.SkillAttacked obj5;
                            ProtoBuf.ProtoReader.NoteObject(obj5 = new sylefen.SkillAttacked(), source);
                            obj = obj5;
                        }
                        System.Collections.Generic.List<int> obj6 = obj.directions;
                        if (obj6 == null)
                        {
                            obj6 = new System.Collections.Generic.List<int>();
                        }
                        // directions is read the same way, with ReadInt32 for each varint.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                obj6.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        else
                        {
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                obj6.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                        }
                        break;
                    }
                default:
                    if (obj == null)
                    {
                        sylefen.SkillAttacked obj7;
                        ProtoBuf.ProtoReader.NoteObject(obj7 = new sylefen.SkillAttacked(), source);
                        obj = obj7;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.SkillAttacked obj8;
            ProtoBuf.ProtoReader.NoteObject(obj8 = new sylefen.SkillAttacked(), source);
            return obj8;
        }
        return obj;
    }

    /// <summary>
    /// Reads a SyncPing, whose only known field is field 1, time, as an Int64.
    /// </summary>
    private static sylefen.SyncPing Read(sylefen.SyncPing obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        sylefen.SyncPing obj2;
                        ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.SyncPing(), source);
                        obj = obj2;
                    }
                    obj.time = source.ReadInt64();
                    break;
                default:
                    if (obj == null)
                    {
                        sylefen.SyncPing obj3;
                        ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.SyncPing(), source);
                        obj = obj3;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            sylefen.SyncPing obj4;
            ProtoBuf.ProtoReader.NoteObject(obj4 = new sylefen.SyncPing(), source);
            return obj4;
        }
        return obj;
    }

    /// <summary>
    /// SyncPong has no known fields. Every field present, whatever its number, is stored as
    /// extension data on a lazily created object.
    /// </summary>
    private static sylefen.SyncPong Read(sylefen.SyncPong obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                sylefen.SyncPong obj2;
                ProtoBuf.ProtoReader.NoteObject(obj2 = new sylefen.SyncPong(), source);
                obj = obj2;
            }
            // AppendExtensionData consumes the current field's value. Without that call the next
            // ReadFieldHeader would start in the middle of the value.
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            sylefen.SyncPong obj3;
            ProtoBuf.ProtoReader.NoteObject(obj3 = new sylefen.SyncPong(), source);
            return obj3;
        }
        return obj;
    }

    /// <summary>
    /// After the type check only extension data is written, so a SyncPong that was created rather
    /// than read produces an empty message.
    /// </summary>
    private static void Write(sylefen.SyncPong obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.SyncPong))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SyncPong), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// time is written only when it is non-zero. A ping with time 0 therefore reads back with time
    /// as the constructor left it.
    /// </summary>
    private static void Write(sylefen.SyncPing obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.SyncPing))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SyncPing), obj.GetType());
        }
        long time = obj.time;
        if (time != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(time, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// skillID is always written. Each list element then gets its own header, unpacked, so 2 ids
    /// and 2 directions produce 4 separate tagged varints after the skillID.
    /// </summary>
    private static void Write(sylefen.SkillAttacked obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.SkillAttacked))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SkillAttacked), obj.GetType());
        }
        int skillID = obj.skillID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(skillID, dest);
        System.Collections.Generic.List<long> unitIDs = obj.unitIDs;
        if (unitIDs != null)
        {
            foreach (long item in unitIDs)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(item, dest);
            }
        }
        System.Collections.Generic.List<int> directions = obj.directions;
        if (directions != null)
        {
            // The int values go through WriteInt32, so a negative direction is written as a
            // 10-byte varint, per the protobuf int32 encoding.
            foreach (int item2 in directions)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// actionItemID is written unconditionally, so even a value of 0 produces a two-byte field.
    /// </summary>
    private static void Write(sylefen.SpecialActionRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.SpecialActionRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SpecialActionRequest), obj.GetType());
        }
        int actionItemID = obj.actionItemID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(actionItemID, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
