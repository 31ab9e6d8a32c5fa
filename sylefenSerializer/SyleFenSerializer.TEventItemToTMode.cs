/*
 * Converts several message types to and from the protobuf wire format by hand, as protobuf-net's
 * ProtoReader and ProtoWriter primitives drive them, with one overload pair per type. Each Write
 * emits known fields in ascending tag order, mostly skipping default values, and then appends any
 * stored extension data. Each Read loops over field headers until the reader reports the end of
 * the message, creating the target object only when it is needed and writing each field onto it.
 * Tags the reader does not recognise are stored as extension data on the object, so a later Write
 * of that object emits them again. A Write and the Read for the same type must agree on every tag
 * number and wire type for round trips to work.
 */
using sylefen;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
    
public sealed partial class SyleFenSerializer : TypeModel {
  
    /// <summary>
    /// Reads a TEventItem onto the instance passed in, or onto a new one when null is passed.
    /// Fields already set on a passed-in instance survive unless the stream carries their tag. Tag
    /// 1 is a 64-bit varint and tags 2–4 are 32-bit varints.
    /// </summary>
    private static sylefen.TEventItem Read(sylefen.TEventItem instance, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Tags may arrive in any order and may repeat, and the last value read for a scalar tag
        // wins.
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        // Creates the object lazily on the first field and registers it through
                        // NoteObject, which protobuf-net uses for object reference tracking. This
                        // happens before any field is assigned.
                        ProtoReader.NoteObject(instance = new sylefen.TEventItem(), source);
                    }
                    instance.id = (long)source.ReadInt64();
                    continue;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TEventItem(), source);
                    }
                    instance.dataID = (int)source.ReadInt32();
                    continue;
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TEventItem(), source);
                    }
                    instance.eventID = (int)source.ReadInt32();
                    continue;
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TEventItem(), source);
                    }
                    instance.eventCount = (int)source.ReadInt32();
                    continue;
                // Unknown tags do not fail the read. AppendExtensionData stores the raw field on
                // the instance, and ProtoWriter.AppendExtensionData in a Write replays it.
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TEventItem(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // A message with no fields and a null instance still returns a new default object, so
        // callers never receive null from this method.
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TEventItem(), source); return instance;
    }
    /// <summary>
    /// Writes a TField, whose instance must be non-null. Tags 1–5 are scalars and strings, tag 6 is
    /// a repeated int, and tag 7 is a byte blob.
    /// </summary>
    private static void Write(sylefen.TField instance, ProtoWriter dest) {
        // Only the exact TField type is accepted. A subclass would carry fields this method does
        // not know about, so it is rejected instead of being written in part.
        if(instance.GetType() != typeof(sylefen.TField)) ThrowUnexpectedSubtype(typeof(sylefen.TField), instance.GetType());
        int id = instance.id;
        // Zero is not written. For example, id = 0 produces no bytes for tag 1, and a reader then
        // leaves id at whatever value its object already holds.
        if(id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
        }
        string name = instance.name;
        // Both null and "" are skipped, so after a round trip the reader cannot tell which of the
        // two was set.
        if(name != null && name != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }
        int dataID = instance.dataID;
        if(dataID != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(dataID, dest);
        }
        string fileName = instance.fileName;
        if(fileName != null && fileName != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(fileName, dest);
        }
        int flags = instance.flags;
        if(flags != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(flags, dest);
        }
        List<int> itemTiles = instance.itemTiles;
        // Each element gets its own tag-6 header, which is the unpacked encoding. For example, [3,
        // 5] becomes header 6, 3, header 6, 5. An empty list writes no bytes at all, just like a
        // null list.
        if(itemTiles != null) {
            List<int> list = itemTiles;
            

            foreach(int val in list) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        byte[] itemTileBytes = instance.itemTileBytes;
        // Only null is skipped. An empty array is still written as tag 7 with a length of 0.
        if(itemTileBytes != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteBytes(itemTileBytes, dest);
        }
        // Extension data goes after every known field, so any unknown tags read earlier follow the
        // known tags in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TField. Strings and bytes are length-delimited, and tag 6 accepts both the packed
    /// and the unpacked encoding.
    /// </summary>
    private static sylefen.TField Read(sylefen.TField instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    instance.id = (int)source.ReadInt32();
                    continue;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    {
                        sylefen.TField target = instance;
                        string name = source.ReadString();
                        // A null string result leaves the existing name in place and does not
                        // clear it.
                        if(name != null) target.name = name;
                    }
                    continue;
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    instance.dataID = (int)source.ReadInt32();
                    continue;
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    {
                        sylefen.TField target = instance;
                        string fileName = source.ReadString();
                        if(fileName != null) target.fileName = fileName;
                    }
                    continue;
                case 5:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    instance.flags = (int)source.ReadInt32();
                    continue;
                case 6:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    {
                        // Values read for tag 6 are added to the list currently held in itemTiles,
                        // so repeated tag-6 fields append to that list instead of replacing it.
                        List<int> tiles = instance.itemTiles;
                        if(tiles == null) {
                            tiles = new List<int>();
                        }
                        // A length-delimited wire type means packed encoding: one length prefix
                        // followed by back-to-back varints. HasSubValue keeps returning true until
                        // the end of that block, and EndSubItem then returns the reader to the
                        // outer message.
                        if(source.WireType == WireType.String) {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(WireType.Variant, source))tiles.Add((int)source.ReadInt32());
                            ProtoReader.EndSubItem(token, source);
                        } else {
                            // In the unpacked case the current header has already been consumed,
                            // so the first value is read at once. TryReadFieldHeader then consumes
                            // the next header only if it is also tag 6, so a run of consecutive
                            // tag-6 fields is taken in this one case.
                            int num = source.FieldNumber;
                            do
                                tiles.Add((int)source.ReadInt32());
                            while(source.TryReadFieldHeader(num));
                        }
                    }
                    continue;
                case 7:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    {
                        sylefen.TField target = instance;
                        // AppendBytes adds the new bytes to the end of any array already present.
                        // For example, an existing [1, 2] followed by a tag 7 holding [3] gives
                        // [1, 2, 3], so repeated tag-7 fields concatenate.
                        byte[] bytes = ProtoReader.AppendBytes(instance.itemTileBytes, source);
                        if(bytes != null) target.itemTileBytes = bytes;
                    }
                    continue;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TField(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TField(), source); return instance;
    }
    /// <summary>
    /// Writes a TGacha as four 32-bit varint fields, tags 1–4, and skips each field whose value is
    /// zero.
    /// </summary>
    private static void Write(sylefen.TGacha instance, ProtoWriter dest) {
        if(instance.GetType() != typeof(sylefen.TGacha)) ThrowUnexpectedSubtype(typeof(sylefen.TGacha), instance.GetType());
        int skinItemID = instance.skinItemID;
        if(skinItemID != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(skinItemID, dest);
        }
        int arrowItemID = instance.arrowItemID;
        if(arrowItemID != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(arrowItemID, dest);
        }
        int gameMoney = instance.gameMoney;
        if(gameMoney != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(gameMoney, dest);
        }
        int dayCount = instance.dayCount;
        if(dayCount != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(dayCount, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TGacha. Each tag 1–4 overwrites its field, and any other tag is kept as extension
    /// data.
    /// </summary>
    private static sylefen.TGacha Read(sylefen.TGacha instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGacha(), source);
                    }
                    instance.skinItemID = (int)source.ReadInt32();
                    continue;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGacha(), source);
                    }
                    instance.arrowItemID = (int)source.ReadInt32();
                    continue;
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGacha(), source);
                    }
                    instance.gameMoney = (int)source.ReadInt32();
                    continue;
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGacha(), source);
                    }
                    instance.dayCount = (int)source.ReadInt32();
                    continue;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGacha(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TGacha(), source); return instance;
    }
    /// <summary>
    /// Writes a TGameOptions as two 32-bit varints, tags 1 and 2, and omits zero values.
    /// </summary>
    private static void Write(sylefen.TGameOptions instance, ProtoWriter dest) {
        if(instance.GetType() != typeof(sylefen.TGameOptions)) ThrowUnexpectedSubtype(typeof(sylefen.TGameOptions), instance.GetType());
        int startPackageUntilAt = instance.startPackageUntilAt;
        if(startPackageUntilAt != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(startPackageUntilAt, dest);
        }
        int lang = instance.lang;
        if(lang != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(lang, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TGameOptions. A missing tag leaves its field unchanged on a passed-in instance, or
    /// at its default on a new one.
    /// </summary>
    private static sylefen.TGameOptions Read(sylefen.TGameOptions instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGameOptions(), source);
                    }
                    instance.startPackageUntilAt = (int)source.ReadInt32();
                    continue;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGameOptions(), source);
                    }
                    instance.lang = (int)source.ReadInt32();
                    continue;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TGameOptions(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TGameOptions(), source); return instance;
    }
    /// <summary>
    /// Writes a TItem using tags 1 and 3–8. No tag 2 is written, and on reading a tag 2 falls to
    /// the default case and is kept as extension data.
    /// </summary>
    private static void Write(sylefen.TItem instance, ProtoWriter dest) {
        if(instance.GetType() != typeof(sylefen.TItem)) ThrowUnexpectedSubtype(typeof(sylefen.TItem), instance.GetType());
        // id is encoded as a 64-bit varint, so values beyond the int range round-trip. The reader
        // must use ReadInt64 for tag 1.
        long id = instance.id;
        if(id != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(id, dest);
        }
        int dataID = instance.dataID;
        if(dataID != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(dataID, dest);
        }
        int count = instance.count;
        if(count != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(count, dest);
        }
        // untilAt is the second 64-bit field and pairs with ReadInt64 on tag 5.
        long untilAt = instance.untilAt;
        if(untilAt != 0L) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(untilAt, dest);
        }
        string desc = instance.desc;
        if(desc != null && desc != "") {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(desc, dest);
        }
        int price = instance.price;
        if(price != 0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(price, dest);
        }
        int cashPrice = instance.cashPrice;
        if(cashPrice != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(cashPrice, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TItem. The long fields use ReadInt64 and the other numbers use ReadInt32, matching
    /// the widths used by the writer.
    /// </summary>
    private static sylefen.TItem Read(sylefen.TItem instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    instance.id = (long)source.ReadInt64();
                    continue;
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    instance.dataID = (int)source.ReadInt32();
                    continue;
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    instance.count = (int)source.ReadInt32();
                    continue;
                case 5:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    instance.untilAt = (long)source.ReadInt64();
                    continue;
                case 6:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    {
                        sylefen.TItem target = instance;
                        string desc = source.ReadString();
                        // A null result keeps the previous desc value.
                        if(desc != null) target.desc = desc;
                    }
                    continue;
                case 7:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    instance.price = (int)source.ReadInt32();
                    continue;
                case 8:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    instance.cashPrice = (int)source.ReadInt32();
                    continue;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TItem(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TItem(), source); return instance;
    }
    /// <summary>
    /// Writes a TKeyValue as two strings. Null and empty values are both omitted, so a pair with an
    /// empty key produces only tag 2.
    /// </summary>
    private static void Write(sylefen.TKeyValue instance, ProtoWriter dest) {
        if(instance.GetType() != typeof(sylefen.TKeyValue)) ThrowUnexpectedSubtype(typeof(sylefen.TKeyValue), instance.GetType());
        string key = instance.key;
        if(key != null && key != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }
        string value = instance.value;
        if(value != null && value != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(value, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TKeyValue. A repeated key or value tag overwrites the earlier string.
    /// </summary>
    private static sylefen.TKeyValue Read(sylefen.TKeyValue instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TKeyValue(), source);
                    }
                    {
                        sylefen.TKeyValue target = instance;
                        string key = source.ReadString();
                        if(key != null) target.key = key;
                    }
                    continue;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TKeyValue(), source);
                    }
                    {
                        sylefen.TKeyValue target = instance;
                        string value = source.ReadString();
                        if(value != null) target.value = value;
                    }
                    continue;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TKeyValue(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TKeyValue(), source); return instance;
    }
    /// <summary>
    /// Writes a TLab. Unlike the other writers, tags 1 and 2 are written even when zero, so every
    /// encoded TLab contains level and status.
    /// </summary>
    private static void Write(sylefen.TLab instance, ProtoWriter dest) {
        if(instance.GetType() != typeof(sylefen.TLab)) ThrowUnexpectedSubtype(typeof(sylefen.TLab), instance.GetType());
        // level is written unconditionally, so level = 0 still produces header 1 followed by a 0
        // varint.
        int level = instance.level;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(level, dest);
        int status = instance.status;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(status, dest);
        int completeTime = instance.completeTime;
        if(completeTime != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(completeTime, dest);
        }
        int itemID = instance.itemID;
        if(itemID != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(itemID, dest);
        }
        float discount = instance.discount;
        // discount is written as a 4-byte fixed32 float. Only a value equal to 0.0f is skipped,
        // which includes -0.0f; NaN compares unequal to 0 and is written.
        if(discount != 0.0f) {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(discount, dest);
        }
        bool condition = instance.condition;
        // false is omitted and true is encoded as a varint 1.
        if(condition) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(condition, dest);
        }
        string conditionDesc = instance.conditionDesc;
        if(conditionDesc != null && conditionDesc != "") {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(conditionDesc, dest);
        }
        int reresearchCount = instance.reresearchCount;
        if(reresearchCount != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(reresearchCount, dest);
        }
        int reresearchPrice = instance.reresearchPrice;
        if(reresearchPrice != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(reresearchPrice, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a TLab. Tag 5 must be read with ReadSingle to match its fixed32 encoding, and the
    /// other numeric tags are varints.
    /// </summary>
    private static sylefen.TLab Read(sylefen.TLab instance, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber=source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.level = (int)source.ReadInt32();
                    continue;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.status = (int)source.ReadInt32();
                    continue;
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.completeTime = (int)source.ReadInt32();
                    continue;
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.itemID = (int)source.ReadInt32();
                    continue;
                case 5:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    // This reads the 4-byte float that the writer emitted for tag 5.
                    instance.discount = (float)source.ReadSingle();
                    continue;
                case 6:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.condition = (bool)source.ReadBoolean();
                    continue;
                case 7:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    {
                        sylefen.TLab target = instance;
                        string conditionDesc = source.ReadString();
                        if(conditionDesc != null) target.conditionDesc = conditionDesc;
                    }
                    continue;
                case 8:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.reresearchCount = (int)source.ReadInt32();
                    continue;
                case 9:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    instance.reresearchPrice = (int)source.ReadInt32();
                    continue;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new sylefen.TLab(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new sylefen.TLab(), source); return instance;
    }
    /// <summary>
    /// Writes a TLab.Status enum value as tag 1. Only the underlying values 1–4 are accepted.
    /// </summary>
    private static void Write(sylefen.TLab.Status instance, ProtoWriter dest) {
        // The header is emitted before the range check, so when the value is rejected a tag-1
        // header has already been written to dest.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        int value = (int)instance;
        // For example, (Status)3 is written as the varint 3, while (Status)0 or (Status)5 go to
        // ThrowEnumException.
        if(value >= 1 && value <= 4) {
            ProtoWriter.WriteInt32(value, dest);
        } else {
            ProtoWriter.ThrowEnumException(dest, instance);
        }
    }
    /// <summary>
    /// Reads a TLab.Status. The incoming instance argument is not used, and the result depends only
    /// on the varint read.
    /// </summary>
    private static sylefen.TLab.Status Read(sylefen.TLab.Status instance, ProtoReader source) {
        sylefen.TLab.Status result = default(sylefen.TLab.Status);
        int value = source.ReadInt32();
        // Values 1–4 are cast directly, so a read of 2 yields (Status)2. Anything else goes to
        // ThrowEnumException with the raw value.
        if(value >= 1 && value <= 4) {
            result = (sylefen.TLab.Status)value;
        } else {
            source.ThrowEnumException(typeof(sylefen.TLab.Status), value);
        }
        return result;
    }
    /// <summary>
    /// Writes a TMode. modeId, sort, block and useDash are always written, while inspection, useBox
    /// and campMode are written only when they are non-empty or true.
    /// </summary>
    private static void Write(sylefen.TMode instance, ProtoWriter dest) {
        if(instance.GetType() != typeof(sylefen.TMode)) ThrowUnexpectedSubtype(typeof(sylefen.TMode), instance.GetType());
        int modeId = instance.modeId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(modeId, dest);
        int sort = instance.sort;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(sort, dest);
        // block is written even when false, so the output always contains tag 3 with a 0 or a 1.
        bool block = instance.block;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(block, dest);
        string inspection = instance.inspection;
        if(inspection != null && inspection != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(inspection, dest);
        }
        // useDash is also always written, unlike useBox and campMode, which are omitted when
        // false.
        bool useDash = instance.useDash;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(useDash, dest);
        bool useBox = instance.useBox;
        if(useBox) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(useBox, dest);
        }
        bool campMode = instance.campMode;
        if(campMode) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(campMode, dest);
        }
        // Any extension data stored on the TMode is emitted after tag 7.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
