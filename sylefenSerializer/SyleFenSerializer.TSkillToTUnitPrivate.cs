/*
 * Converts skill, unit, asset, base-appearance and private-stat records to and from the protobuf
 * wire format through protobuf-net's ProtoWriter and ProtoReader, with one static Write or Read
 * overload per record type. Each Write emits fields in ascending field-number order. It skips
 * integers equal to 0, null or empty strings, and null lists or sub-records, then ends by writing
 * back any unknown fields kept on the object. Each Read loops over field headers until the current
 * message or sub-item ends, creates the object only if none was passed in, and stores unrecognised
 * fields as extension data. The unit record nests other records, so its Write and Read wrap each
 * one in a length-prefixed sub-item and hand it to that record's own overload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SyleFenSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Writes a skill as at most two varint fields and leaves out any that hold 0, so a reader
    /// keeps whatever value its object already has there. For example, dataID 5 with level 0
    /// produces only the bytes 0x08 0x05. The header for field 1 with wire type Variant is (1
    /// &lt;&lt; 3) | 0 = 8, and the varint 5 follows it.
    /// </summary>
    private static void Write(sylefen.TSkill obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, so an instance of a derived type makes
        // ThrowUnexpectedSubtype throw rather than silently dropping that type's extra members. A
        // null obj fails here with a NullReferenceException from GetType, which is why the unit
        // writer tests each sub-record for null before calling an overload like this one.
        if (((object)obj).GetType() != (object)typeof(global::sylefen.TSkill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TSkill), ((object)obj).GetType());
        int num = 0;

        // num is reused for every int field. Only exactly 0 is skipped, so a negative value is
        // still written; as a Variant int32 it is sign-extended to 64 bits and takes ten bytes.
        num = obj.dataID;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // level is field 2, so a skill with dataID 0 and level 3 writes just 0x10 0x03, because (2
        // << 3) | 0 = 16.
        num = obj.level;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // Unknown fields that Read stored in the object's extension data are written back after
        // the known ones, so fields this code does not handle survive a read-then-write round
        // trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

    }

    /// <summary>
    /// Reads a skill from the current message and fills obj when one is passed in, otherwise
    /// creating one. A field that appears twice keeps its last value, as protobuf expects for
    /// scalar fields.
    /// </summary>
    private static sylefen.TSkill Read(sylefen.TSkill obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the input or of the enclosing sub-item, which
        // ends the loop. Each handled field ends in continue, so only unhandled numbers reach the
        // extension-data code below.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                // The object is created lazily and handed to NoteObject as soon as it exists,
                // before any field is set. The same guard repeats in every branch because any
                // field may arrive first.
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TSkill(), source);
                obj.dataID = source.ReadInt32();

                continue;
            } else if (fieldNumber == 2) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TSkill(), source);
                obj.level = source.ReadInt32();

                continue;
            }
            // Any other field number, such as 3, is not thrown away: the object is still created
            // and the raw field is stored in its extension data so Write can reproduce it.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TSkill(), source);
            source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        }
        // A message with no fields has no headers, so this final guard makes the method return a
        // fresh object rather than null. Callers can therefore assign the result without testing
        // it.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TSkill(), source);
        return obj;
    }

    /// <summary>
    /// Writes a unit in this order: ids and stats as varints, position and direction as repeated
    /// floats, the name as a length-delimited string, and five nested records as length-prefixed
    /// sub-items. Field numbers 9, 10 and 14 to 16 are never written by this method.
    /// </summary>
    private static void Write(sylefen.TUnit obj, global::ProtoBuf.ProtoWriter dest)
    {
        // This is the same exact-type check as for skills: an instance of a derived unit type
        // throws instead of being written as a plain unit.
        if (((object)obj).GetType() != (object)typeof(global::sylefen.TUnit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TUnit), ((object)obj).GetType());
        int num = 0;

        // The two 64-bit ids go through a separate long variable and WriteInt64. An id of 300
        // becomes header 0x08 followed by the varint bytes 0xAC 0x02, since the low seven bits
        // 0x2C get the continuation bit and 300 >> 7 = 2.
        long l = obj.id;
        if(l != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(l, dest);
        } else {
        }
        num = obj.type;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.state;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // The lists are written unpacked, so each element gets its own header with wire type
        // Fixed32 followed by four bytes. A null list and an empty list both write nothing, so the
        // output does not tell them apart.
        List<float> list = obj.position;
        List<System.Single> listValue;
        if (list != null)
        {
        listValue = list;
        foreach(float x in listValue) {
            // For position {1.0, 2.0} this emits 0x25 and the four bytes of 1.0, then 0x25 and the
            // four bytes of 2.0, since (4 << 3) | 5 = 37 = 0x25. The direction loop below uses
            // header 0x2D for field 5.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(x, dest);
        }
        } 
        list = obj.direction;
        if (list != null)
        {
        listValue = list;
        foreach(float x in listValue) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(x, dest);
        }
        } 
        // A null name and an empty name are both omitted, so after a read either one leaves the
        // target object's name as it already was.
        string str = obj.name;
        if (str != null)
        {
        if (str != "") {
            // The header for field 6 with wire type String is (6 << 3) | 2 = 0x32. WriteString
            // then emits the UTF-8 byte count as a varint, followed by the bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(str, dest);
        } else {
        }
        } 
        num = obj.hp;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.maxHP;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // level jumps to field 11 after maxHP's field 8. These numbers define the wire format, so
        // renumbering a field here without the same change in Read breaks exchange with data
        // already written.
        num = obj.level;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.exp;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.maxEXP;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.enemyTag;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // Each nested record is written only when present. Its header uses wire type String
        // because the sub-record is length-delimited; field 18 gives (18 << 3) | 2 = 146, which is
        // encoded as the varint bytes 0x92 0x01.
        sylefen.TUnitBase sub = obj.@base;
        if (sub != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed region and returns the token that the matching
            // EndSubItem needs. Anything written between the two calls counts as part of the
            // nested record, so no field of the unit itself may go there.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sub, dest);
            // Overload resolution on sub's static type picks the TUnitBase writer further down.
            // The other nested writes in this method likewise pick the overload for their own
            // record type.
            Write(sub, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        } 
        sylefen.TUnitAssets sub2 = obj.assets;
        if (sub2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sub2, dest);
            Write(sub2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        } 
        sylefen.TUnitPrivate sub3 = obj.@private;
        if (sub3 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sub3, dest);
            Write(sub3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        } 
        sylefen.TUnitSettings sub4 = obj.settings;
        if (sub4 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sub4, dest);
            Write(sub4, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        } 
        num = obj.moveSpeed;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // playerID reuses the long variable from id, and like id it is skipped only when it is
        // exactly 0.
        l = obj.playerID;
        if(l != 0L) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(l, dest);
        } else {
        }
        num = obj.tag;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.visibleEnemyTag;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.flag;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.fieldID;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        sylefen.TPet sub5 = obj.pet;
        if (sub5 != null)
        {
            // Field 28 gives the header value (28 << 3) | 2 = 226, which is encoded as 0xE2 0x01
            // before the pet's length prefix.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sub5, dest);
            Write(sub5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        } 
        num = obj.maxSpeed;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.specialActionID;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // Extension data comes after field 30, so unknown fields follow the known ones in the
        // output. Read accepts fields in any order, so this placement changes only the byte
        // layout.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

    }

    /// <summary>
    /// Reads a unit from the current message or sub-item and merges it into obj when one is given.
    /// Scalars are overwritten, nested records that already exist are passed to their own Read and
    /// updated in place, and unhandled numbers such as 9, 10 and 14 to 16 go to extension data.
    /// </summary>
    private static sylefen.TUnit Read(sylefen.TUnit obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The field numbers are tested in ascending order, so a late field such as 30 is matched
        // only after every earlier test fails. The result does not depend on the order in which
        // fields arrive.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                // id is read with ReadInt64 to match the WriteInt64 used for field 1 in the
                // writer; field 23 is handled the same way.
                obj.id = source.ReadInt64();

                continue;
            } else if (fieldNumber == 2) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.type = source.ReadInt32();

                continue;
            } else if (fieldNumber == 3) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.state = source.ReadInt32();

                continue;
            } else if (fieldNumber == 4) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                // If the unit already holds a position list, incoming values are added after the
                // ones it has, so reading into an existing unit extends that list rather than
                // replacing it.
                var lh = obj.position;
                if (lh == null) lh = new List<float>();
                // Both encodings are accepted. With a non-String wire type the values were written
                // unpacked, so the loop reads one float and continues while the next header is
                // again field 4, which TryReadFieldHeader consumes only when it matches. With wire
                // type String the floats are packed in one length-delimited block, and HasSubValue
                // keeps the inner loop going until that block is used up.
                if (((ProtoBuf.ProtoReader)source).WireType != ProtoBuf.WireType.String) { int field = ((ProtoBuf.ProtoReader)source).FieldNumber; do { lh.Add(source.ReadSingle()); } while (((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field)); }
                else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source)) lh.Add(source.ReadSingle()); ProtoBuf.ProtoReader.EndSubItem(token, source); }

                continue;
            } else if (fieldNumber == 5) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                var lh2 = obj.direction;
                if (lh2 == null) lh2 = new List<float>();
                // Direction is handled the same two ways as position, here for field 5. An
                // unpacked run of 0x2D x, 0x2D y, 0x2D z adds three values in a single pass of the
                // do loop.
                if (((ProtoBuf.ProtoReader)source).WireType != ProtoBuf.WireType.String) { int field = ((ProtoBuf.ProtoReader)source).FieldNumber; do { lh2.Add(source.ReadSingle()); } while (((ProtoBuf.ProtoReader)source).TryReadFieldHeader(field)); }
                else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source)) lh2.Add(source.ReadSingle()); ProtoBuf.ProtoReader.EndSubItem(token, source); }

                continue;
            } else if (fieldNumber == 6) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                global::sylefen.TUnit local = obj;
                // The string is assigned only when the reader returns non-null, so a null result
                // leaves the existing name in place.
                string str = source.ReadString();
                if (str != null) local.name = str;

                continue;
            } else if (fieldNumber == 7) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.hp = source.ReadInt32();

                continue;
            } else if (fieldNumber == 8) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.maxHP = source.ReadInt32();

                continue;
            } else if (fieldNumber == 11) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.level = source.ReadInt32();

                continue;
            } else if (fieldNumber == 12) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.exp = source.ReadInt32();

                continue;
            } else if (fieldNumber == 13) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.maxEXP = source.ReadInt32();

                continue;
            } else if (fieldNumber == 17) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.enemyTag = source.ReadInt32();

                continue;
            } else if (fieldNumber == 18) {
                // A nested record is read between StartSubItem and EndSubItem, which limit the
                // nested Read to the sub-item's length. Its ReadFieldHeader returns 0 at that
                // boundary, and EndSubItem then returns the reader to this unit's remaining
                // fields.
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                global::sylefen.TUnit local = obj;
                // The current base record, if any, is handed to the nested Read, so a second field
                // 18 in the same input merges into the first instead of replacing it.
                global::sylefen.TUnitBase sub = obj.@base;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The overload is chosen from sub's static type, TUnitBase, so this call goes to
                // the base-record reader below.
                ;sub = Read(sub, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The guard keeps the existing reference if the nested Read returns null. The
                // TUnitBase and TUnitAssets readers shown here never return null, because each one
                // creates an object at the end when none exists.
                if (sub != null) local.@base = sub;

                continue;
            } else if (fieldNumber == 19) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                global::sylefen.TUnit local = obj;
                global::sylefen.TUnitAssets sub = obj.assets;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                ;sub = Read(sub, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (sub != null) local.assets = sub;

                continue;
            } else if (fieldNumber == 20) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                global::sylefen.TUnit local = obj;
                global::sylefen.TUnitPrivate sub = obj.@private;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                ;sub = Read(sub, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (sub != null) local.@private = sub;

                continue;
            } else if (fieldNumber == 21) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                global::sylefen.TUnit local = obj;
                global::sylefen.TUnitSettings sub = obj.settings;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                ;sub = Read(sub, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (sub != null) local.settings = sub;

                continue;
            } else if (fieldNumber == 22) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.moveSpeed = source.ReadInt32();

                continue;
            } else if (fieldNumber == 23) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.playerID = source.ReadInt64();

                continue;
            } else if (fieldNumber == 24) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.tag = source.ReadInt32();

                continue;
            } else if (fieldNumber == 25) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.visibleEnemyTag = source.ReadInt32();

                continue;
            } else if (fieldNumber == 26) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.flag = source.ReadInt32();

                continue;
            } else if (fieldNumber == 27) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.fieldID = source.ReadInt32();

                continue;
            } else if (fieldNumber == 28) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                global::sylefen.TUnit local = obj;
                // The pet record follows the same merge pattern: the existing pet, if any, is
                // passed in and updated by the nested Read.
                global::sylefen.TPet sub = obj.pet;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                ;sub = Read(sub, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (sub != null) local.pet = sub;

                continue;
            } else if (fieldNumber == 29) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.maxSpeed = source.ReadInt32();

                continue;
            } else if (fieldNumber == 30) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
                obj.specialActionID = source.ReadInt32();

                continue;
            }
            // Unhandled numbers fall through to here. The object is created first if this is the
            // earliest field, so the unknown data has somewhere to be kept.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
            source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        }
        // This guarantees a non-null unit even when the input has no bytes, for example when every
        // field was 0 or null and Write omitted them all.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnit(), source);
        return obj;
    }

    /// <summary>
    /// Writes the two currency amounts of an asset record as varint fields 1 and 2 and omits zeros.
    /// If both amounts are 0 and there is no extension data, the unit writer still emits field 19
    /// with a length prefix of 0.
    /// </summary>
    private static void Write(sylefen.TUnitAssets obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != (object)typeof(global::sylefen.TUnitAssets)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TUnitAssets), ((object)obj).GetType());
        int num = 0;

        num = obj.gameMoney;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.cashMoney;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // Unknown fields are written back after the two amounts, as in every writer here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

    }

    /// <summary>
    /// Reads the asset amounts. When called from the unit reader, obj is the unit's existing assets
    /// record or null, and the loop stops at the sub-item boundary.
    /// </summary>
    private static sylefen.TUnitAssets Read(sylefen.TUnitAssets obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitAssets(), source);
                obj.gameMoney = source.ReadInt32();

                continue;
            } else if (fieldNumber == 2) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitAssets(), source);
                obj.cashMoney = source.ReadInt32();

                continue;
            }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitAssets(), source);
            source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        }
        // As in the other readers, an empty sub-item still produces a new record rather than null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitAssets(), source);
        return obj;
    }

    /// <summary>
    /// Writes the eleven ids of a base record as varint fields 1 to 11 in order, leaving out each
    /// one that is 0.
    /// </summary>
    private static void Write(sylefen.TUnitBase obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != (object)typeof(global::sylefen.TUnitBase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TUnitBase), ((object)obj).GetType());
        int num = 0;

        num = obj.dataID;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.head;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.left;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.right;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.shoes;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.dress;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.wing;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.chatBalloon;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.aura;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.nameTag;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.ring;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        // Unknown fields kept on the base record follow field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

    }

    /// <summary>
    /// Reads fields 1 to 11 back into a base record, testing them in the same order Write emits
    /// them. Any other number goes to extension data.
    /// </summary>
    private static sylefen.TUnitBase Read(sylefen.TUnitBase obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.dataID = source.ReadInt32();

                continue;
            } else if (fieldNumber == 2) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.head = source.ReadInt32();

                continue;
            } else if (fieldNumber == 3) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.left = source.ReadInt32();

                continue;
            } else if (fieldNumber == 4) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.right = source.ReadInt32();

                continue;
            } else if (fieldNumber == 5) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.shoes = source.ReadInt32();

                continue;
            } else if (fieldNumber == 6) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.dress = source.ReadInt32();

                continue;
            } else if (fieldNumber == 7) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.wing = source.ReadInt32();

                continue;
            } else if (fieldNumber == 8) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.chatBalloon = source.ReadInt32();

                continue;
            } else if (fieldNumber == 9) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.aura = source.ReadInt32();

                continue;
            } else if (fieldNumber == 10) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.nameTag = source.ReadInt32();

                continue;
            } else if (fieldNumber == 11) {
                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
                obj.ring = source.ReadInt32();

                continue;
            }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
            source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TUnitBase(), source);
        return obj;
    }

    /// <summary>
    /// Writes the point count and the four stat values as varint fields 1 to 5, skipping zeros,
    /// then any unknown fields kept on the record. The unit writer calls this for field 20.
    /// </summary>
    private static void Write(sylefen.TUnitPrivate obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != (object)typeof(global::sylefen.TUnitPrivate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TUnitPrivate), ((object)obj).GetType());
        int num = 0;

        num = obj.skillPoint;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.statAtt;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.statDex;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.statInt;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        num = obj.statVit;
        if(num != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        } else {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

    }

}
