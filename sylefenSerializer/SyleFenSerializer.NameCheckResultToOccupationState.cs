/*
 * Converts a set of sylefen message types to and from the protobuf wire format by hand, as
 * overloads on this TypeModel. The Write methods check the exact type, emit each known field that
 * differs from its default in field-number order, then append any preserved unknown data. The Read
 * methods loop over field headers until the reader reports none left, creating the target lazily
 * so a caller may pass null and still get an instance back. NpcShop nests TItem messages through
 * sub-item tokens and calls TItem overloads of Write and Read. Unrecognised fields are kept as
 * extension data so that a later Write can emit them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
sealed public partial class SyleFenSerializer : TypeModel
{
    /// <summary>
    /// Field 1 is read as a varint Int32 into status and field 2 as a string into message; any
    /// other field number is kept as extension data.
    /// </summary>
    private static sylefen.NameCheckResult Read(sylefen.NameCheckResult obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                // The object is created only when a field first needs it, so a passed-in instance
                // is merged into rather than replaced; NoteObject registers the new object with
                // the reader before any field is stored on it.
                if (obj == null) { sylefen.NameCheckResult obj1 = new sylefen.NameCheckResult(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                obj.status = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { sylefen.NameCheckResult obj1 = new sylefen.NameCheckResult(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                sylefen.NameCheckResult obj2 = obj;
                string str1 = source.ReadString();
                // The assignment happens only on a non-null string, leaving the previous message
                // in place otherwise.
                if (str1 != null) obj2.message = str1;
                break;
            default:
                if (obj == null) { sylefen.NameCheckResult obj1 = new sylefen.NameCheckResult(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                // Unknown field numbers are copied into the object's extension data so Write can
                // append them again unchanged.
                source.AppendExtensionData(obj);
                break;
            }
        // This is reached with obj still null when the stream held no fields and no instance was
        // passed in, so callers get a fresh instance instead of null.
        if (obj == null) { sylefen.NameCheckResult obj1 = new sylefen.NameCheckResult(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
    private static void Write(sylefen.NpcEnded obj, ProtoWriter dest)
    {
        // Only the exact declared type is accepted; an instance of a derived type throws before
        // anything is written.
        if (!obj.GetType().Equals(typeof(sylefen.NpcEnded))) { ThrowUnexpectedSubtype(typeof(sylefen.NpcEnded), obj.GetType()); }
        // NpcEnded has no known fields, so only extension data captured by an earlier Read is
        // written.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static sylefen.NpcEnded Read(sylefen.NpcEnded obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            // With no known fields, every header falls to default and ends up as extension data.
            default:
                if (obj == null) { sylefen.NpcEnded obj1 = new sylefen.NpcEnded(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null) { sylefen.NpcEnded obj1 = new sylefen.NpcEnded(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
    private static void Write(sylefen.NpcNext obj, ProtoWriter dest)
    {
        // NpcNext follows the same pattern as NpcEnded: a type check followed only by extension
        // data.
        if (!obj.GetType().Equals(typeof(sylefen.NpcNext))) { ThrowUnexpectedSubtype(typeof(sylefen.NpcNext), obj.GetType()); }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static sylefen.NpcNext Read(sylefen.NpcNext obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            default:
                if (obj == null) { sylefen.NpcNext obj1 = new sylefen.NpcNext(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null) { sylefen.NpcNext obj1 = new sylefen.NpcNext(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
    private static void Write(sylefen.NpcSay obj, ProtoWriter dest)
    {
        if (!obj.GetType().Equals(typeof(sylefen.NpcSay))) { ThrowUnexpectedSubtype(typeof(sylefen.NpcSay), obj.GetType()); }
        string name = obj.name;
        switch(name)
        {
        // A name that is null or empty is omitted, so reading it back leaves name at the object's
        // own default.
        default: ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(name, dest); break;
        case null: case "": break;
        }
        string text = obj.text;
        switch(text)
        {
        default: ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(text, dest); break;
        // Unlike name, an empty text is still written as a zero-length field 2; only null is
        // skipped.
        case null: break;
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static sylefen.NpcSay Read(sylefen.NpcSay obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if (obj == null) { sylefen.NpcSay obj1 = new sylefen.NpcSay(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                sylefen.NpcSay obj2 = obj;
                string str1 = source.ReadString();
                // The assignment happens only on a non-null string, so a null read leaves the
                // earlier name untouched.
                if (str1 != null) obj2.name = str1;
                break;
            case 2:
                if (obj == null) { sylefen.NpcSay obj1 = new sylefen.NpcSay(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                sylefen.NpcSay obj3 = obj;
                string str2 = source.ReadString();
                if (str2 != null) obj3.text = str2;
                break;
            default:
                if (obj == null) { sylefen.NpcSay obj1 = new sylefen.NpcSay(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null) { sylefen.NpcSay obj1 = new sylefen.NpcSay(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
    private static void Write(sylefen.NpcSelect obj, ProtoWriter dest)
    {
        if (!obj.GetType().Equals(typeof(sylefen.NpcSelect))) { ThrowUnexpectedSubtype(typeof(sylefen.NpcSelect), obj.GetType()); }
        List<string> options = obj.options;
        switch(options)
        {
        case null: break;
        default:
            // Each option is written as its own field-1 entry rather than as one packed block; a
            // null or empty list writes nothing.
            foreach(string option in (IEnumerable<string>)options)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(option, dest);
            }
            break;
        }
        int selected = obj.selected;
        switch(selected)
        {
        default: ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(selected, dest); break;
        // Zero is skipped, so selected = 0 and an absent field 2 read back the same way.
        case 0: break;
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static sylefen.NpcSelect Read(sylefen.NpcSelect obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if (obj == null) { sylefen.NpcSelect obj1 = new sylefen.NpcSelect(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                List<string> list1 = obj.options;
                if (list1 == null) list1 = new List<string>();
                // The current field number is kept so the loop below can keep consuming
                // consecutive field-1 entries.
                int num1 = source.FieldNumber;
                do
                {
                    list1.Add(source.ReadString());
                } while(source.TryReadFieldHeader(num1));
                break;
            case 2:
                if (obj == null) { sylefen.NpcSelect obj1 = new sylefen.NpcSelect(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                // A repeated field 2 simply overwrites selected, so the last value in the stream
                // wins.
                obj.selected = source.ReadInt32();
                break;
            default:
                if (obj == null) { sylefen.NpcSelect obj1 = new sylefen.NpcSelect(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null) { sylefen.NpcSelect obj1 = new sylefen.NpcSelect(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
    private static void Write(sylefen.NpcShop obj, ProtoWriter dest)
    {
        if (!obj.GetType().Equals(typeof(sylefen.NpcShop))) { ThrowUnexpectedSubtype(typeof(sylefen.NpcShop), obj.GetType()); }
        List<sylefen.TItem> items = obj.items;
        switch(items)
        {
        case null: break;
        default:
            foreach(sylefen.TItem item in (IEnumerable<sylefen.TItem>)items)
            {
                // Each item is a length-delimited field 1; StartSubItem and EndSubItem bracket the
                // nested TItem Write so the length prefix covers exactly its bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            break;
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static sylefen.NpcShop Read(sylefen.NpcShop obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if (obj == null) { sylefen.NpcShop obj1 = new sylefen.NpcShop(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                List<sylefen.TItem> list1 = obj.items;
                if (list1 == null) list1 = new List<sylefen.TItem>();
                int num1 = source.FieldNumber;
                do
                {
                    // The token bounds the nested Read to this item's bytes, and EndSubItem must
                    // run before the next header is read.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    sylefen.TItem item = Read((sylefen.TItem)null, source);
                    ProtoReader.EndSubItem(token, source);
                    list1.Add(item);
                } while(source.TryReadFieldHeader(num1));
                break;
            default:
                if (obj == null) { sylefen.NpcShop obj1 = new sylefen.NpcShop(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null) { sylefen.NpcShop obj1 = new sylefen.NpcShop(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
    private static void Write(sylefen.OccupationState obj, ProtoWriter dest)
    {
        if (!obj.GetType().Equals(typeof(sylefen.OccupationState))) { ThrowUnexpectedSubtype(typeof(sylefen.OccupationState), obj.GetType()); }
        bool inBattle = obj.inBattle;
        switch(inBattle)
        {
        // Only true is written; false is the default and leaves field 1 absent.
        default: ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteBoolean(inBattle, dest); break;
        case false: break;
        }
        int currentTeam = obj.currentTeam;
        switch(currentTeam)
        {
        // A team of 0 is omitted; any other value, negative included, is written as a varint.
        default: ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(currentTeam, dest); break;
        case 0: break;
        }
        float redGauge = obj.redGauge;
        switch(redGauge)
        {
        // Gauges are written as four-byte Fixed32 singles; a gauge of exactly 0 is omitted, while
        // any other value such as 0.5 is written.
        default: ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest); ProtoWriter.WriteSingle(redGauge, dest); break;
        case 0: break;
        }
        float blueGauge = obj.blueGauge;
        switch(blueGauge)
        {
        // blueGauge is written exactly like redGauge, only under field 4.
        default: ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest); ProtoWriter.WriteSingle(blueGauge, dest); break;
        case 0: break;
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static sylefen.OccupationState Read(sylefen.OccupationState obj, ProtoReader source)
    {
        int num;
        // Fields may arrive in any order; each case assigns directly, so a field that appears
        // twice keeps its last value.
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if (obj == null) { sylefen.OccupationState obj1 = new sylefen.OccupationState(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                // ReadBoolean turns the varint from field 1 back into inBattle, matching the Write
                // that only emits true.
                obj.inBattle = source.ReadBoolean();
                break;
            case 2:
                if (obj == null) { sylefen.OccupationState obj1 = new sylefen.OccupationState(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                obj.currentTeam = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { sylefen.OccupationState obj1 = new sylefen.OccupationState(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                // This reads the four-byte single that Write put in field 3; field 4 below does
                // the same for blueGauge.
                obj.redGauge = source.ReadSingle();
                break;
            case 4:
                if (obj == null) { sylefen.OccupationState obj1 = new sylefen.OccupationState(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                obj.blueGauge = source.ReadSingle();
                break;
            default:
                if (obj == null) { sylefen.OccupationState obj1 = new sylefen.OccupationState(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
                source.AppendExtensionData(obj);
                break;
            }
        // An empty message still yields an OccupationState, with every field at its default:
        // false, 0 and 0.
        if (obj == null) { sylefen.OccupationState obj1 = new sylefen.OccupationState(); ProtoReader.NoteObject(obj1, source); obj = obj1; }
        return obj;
    }
}
