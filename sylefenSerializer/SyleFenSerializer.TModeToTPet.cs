public sealed partial class SyleFenSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Rebuilds a TMode from the reader's current message and returns it. When the caller passes an
    /// existing obj, each field found in the stream overwrites its value and fields that are not
    /// present keep theirs, so the method also merges into an existing instance.
    /// </summary>
    private static sylefen.TMode Read(sylefen.TMode obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number and zero or less once the message ends. The
        // loop therefore runs once per encoded field, in stream order, and a field that appears
        // twice is simply overwritten by its later value.
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                // The instance is created on the first field of any number, so a caller-supplied
                // obj is used as it is. Every case repeats this block because any field may be the
                // first to arrive.
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    // Hands the new instance to the reader before any of its fields are filled, so
                    // the reader knows the object under construction from the start.
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Field 1 is read as a varint int32, the same encoding the writers in this class
                // use for int members.
                obj.modeId = source.ReadInt32();
                break;
            case 2:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.sort = source.ReadInt32();
                break;
            case 3:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Booleans arrive as varints. A sender whose block was false omits the field, so
                // merging into an obj whose block is already true leaves it true.
                obj.block = source.ReadBoolean();
                break;
            case 4:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    // The string goes through a local so that a null result from ReadString cannot
                    // overwrite the inspection value already held; an empty result is still
                    // assigned.
                    sylefen.TMode tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.inspection = field;
                }
                break;
            case 5:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.useDash = source.ReadBoolean();
                break;
            case 6:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.useBox = source.ReadBoolean();
                break;
            case 7:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.campMode = source.ReadBoolean();
                break;
            default:
                if (obj is null)
                {
                    sylefen.TMode newObj = new sylefen.TMode();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Fields with numbers not handled above, such as 8 or 100, are stored on obj as
                // extension data instead of being skipped. The Write methods in this class append
                // stored extension data after their known fields, so such fields survive a read
                // and write round trip.
                source.AppendExtensionData(obj);
                break;
        }
        // An empty message never enters the loop, so this still produces a registered TMode with
        // its initial values, and the method never returns null.
        if (obj is null)
        {
            sylefen.TMode newObj = new sylefen.TMode();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the TMove members in ascending field order and omits each one that equals zero, so a
    /// move whose members are all zero encodes as nothing but its extension data.
    /// </summary>
    private static void Write(sylefen.TMove obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact TMove type is accepted, because this method writes only TMove's own
        // members and a derived instance's extra state would have no place in the output. The call
        // also dereferences obj, so obj must not be null.
        if (obj.GetType() != typeof(sylefen.TMove)) ThrowUnexpectedSubtype(typeof(sylefen.TMove), obj.GetType());
        long field = obj.id;
        // A zero id is left out and the reader then keeps its own id. The round trip is therefore
        // exact only if the receiving object starts with id at zero. A negative id is still
        // written and takes ten bytes as a varint.
        if (field != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(field, dest);
        }
        float field1 = obj.positionX;
        // Under float comparison, 0.0f and -0.0f both equal zero and are omitted, so a negative
        // zero reads back as whatever positionX the receiver already holds. NaN does not equal
        // zero, so it is written.
        if (field1 != 0)
        {
            // Floats use the fixed four-byte wire type. The key for field 2 is (2 << 3) | 5 = 21,
            // so a non-zero positionX costs one key byte plus four value bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(field1, dest);
        }
        float field2 = obj.positionY;
        if (field2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(field2, dest);
        }
        float field3 = obj.directionX;
        if (field3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(field3, dest);
        }
        float field4 = obj.directionY;
        if (field4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(field4, dest);
        }
        int field5 = obj.fieldID;
        if (field5 != 0)
        {
            // fieldID, state and moveSpeed use varint int32. A small positive value such as 5
            // takes one byte (0x05), while any negative value is sign-extended and takes ten.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field5, dest);
        }
        int field6 = obj.state;
        if (field6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field6, dest);
        }
        int field7 = obj.moveSpeed;
        if (field7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field7, dest);
        }
        // Stored unknown fields are emitted after all known ones, so they come last in the output
        // whatever their field numbers.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the TMove writer: numbers 1 to 8 map to the same members with the same encodings. id
    /// is read as int64, the positions and directions as four-byte floats, and the rest as int32.
    /// </summary>
    private static sylefen.TMove Read(sylefen.TMove obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // Fields may arrive in any order. A stream that carries field 8 before field 1 fills
        // moveSpeed first and still yields the same TMove.
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.id = source.ReadInt64();
                break;
            case 2:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // ReadSingle pairs with the Fixed32 key from the writer. Because a zero coordinate
                // was omitted on the sending side, a point at x = 0 arrives without field 2 and
                // positionX keeps its prior value.
                obj.positionX = source.ReadSingle();
                break;
            case 3:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.positionY = source.ReadSingle();
                break;
            case 4:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.directionX = source.ReadSingle();
                break;
            case 5:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.directionY = source.ReadSingle();
                break;
            case 6:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.fieldID = source.ReadInt32();
                break;
            case 7:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.state = source.ReadInt32();
                break;
            case 8:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.moveSpeed = source.ReadInt32();
                break;
            default:
                if (obj is null)
                {
                    sylefen.TMove newObj = new sylefen.TMove();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Field numbers above 8 land here and are kept on the object, so a later Write of
                // the same TMove emits them again.
                source.AppendExtensionData(obj);
                break;
        }
        // A message with no fields still yields a fresh TMove here, so callers never receive null
        // from this method.
        if (obj is null)
        {
            sylefen.TMove newObj = new sylefen.TMove();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// colorID goes out as varint field 1 when non-zero, and colorCode as string field 2 when it is
    /// neither null nor empty.
    /// </summary>
    private static void Write(sylefen.TNickColor obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.TNickColor)) ThrowUnexpectedSubtype(typeof(sylefen.TNickColor), obj.GetType());
        int field = obj.colorID;
        if (field != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field, dest);
        }
        var field1 = obj.colorCode;
        // Null and empty colorCode are both left out. After a round trip both come back as the
        // receiver's existing colorCode, so the reader cannot tell them apart.
        if (field1 is null) { } else if (field1 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field1, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the two TNickColor fields. A field number other than 1 or 2 is kept as extension data
    /// rather than being dropped.
    /// </summary>
    private static sylefen.TNickColor Read(sylefen.TNickColor obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.TNickColor newObj = new sylefen.TNickColor();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.colorID = source.ReadInt32();
                break;
            case 2:
                if (obj is null)
                {
                    sylefen.TNickColor newObj = new sylefen.TNickColor();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNickColor tObj = obj;
                    var field = source.ReadString();
                    // The null check keeps the colorCode already on the object when ReadString
                    // returns null.
                    if (field is not null) tObj.colorCode = field;
                }
                break;
            default:
                if (obj is null)
                {
                    sylefen.TNickColor newObj = new sylefen.TNickColor();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData(obj);
                break;
        }
        if (obj is null)
        {
            sylefen.TNickColor newObj = new sylefen.TNickColor();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes noticeType and imageSeq as varint int32 and text, imageUrl and linkUrl as
    /// length-prefixed strings. Each is skipped when it is zero, null or empty.
    /// </summary>
    private static void Write(sylefen.TNotice obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.TNotice)) ThrowUnexpectedSubtype(typeof(sylefen.TNotice), obj.GetType());
        // noticeType is sent as a plain int, not through the TNotice.Type mapping further down, so
        // any int value is written as it is, including values that mapping has no case for.
        int field = obj.noticeType;
        if (field != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field, dest);
        }
        var field1 = obj.text;
        if (field1 is null) { } else if (field1 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // A string field's key is (field << 3) | 2. For field 2 that is 18, followed by a
            // varint byte length and the UTF-8 bytes, so "abc" becomes 0x12, 0x03 and three bytes.
            ProtoBuf.ProtoWriter.WriteString(field1, dest);
        }
        var field2 = obj.imageUrl;
        if (field2 is null) { } else if (field2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field2, dest);
        }
        var field3 = obj.linkUrl;
        if (field3 is null) { } else if (field3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field3, dest);
        }
        int field4 = obj.imageSeq;
        if (field4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads numbers 1 to 5 back into the same TNotice members. String fields 2, 3 and 4 carry the
    /// null guard, so a null result never clears an existing value.
    /// </summary>
    private static sylefen.TNotice Read(sylefen.TNotice obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.TNotice newObj = new sylefen.TNotice();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // noticeType is read as a raw int32, mirroring the writer; no check against
                // TNotice.Type happens on this path.
                obj.noticeType = source.ReadInt32();
                break;
            case 2:
                if (obj is null)
                {
                    sylefen.TNotice newObj = new sylefen.TNotice();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNotice tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.text = field;
                }
                break;
            case 3:
                if (obj is null)
                {
                    sylefen.TNotice newObj = new sylefen.TNotice();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNotice tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.imageUrl = field;
                }
                break;
            case 4:
                if (obj is null)
                {
                    sylefen.TNotice newObj = new sylefen.TNotice();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNotice tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.linkUrl = field;
                }
                break;
            case 5:
                if (obj is null)
                {
                    sylefen.TNotice newObj = new sylefen.TNotice();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // imageSeq arrives only when the sender's value was non-zero, so an absent field 5
                // leaves the receiver's imageSeq unchanged.
                obj.imageSeq = source.ReadInt32();
                break;
            default:
                if (obj is null)
                {
                    sylefen.TNotice newObj = new sylefen.TNotice();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Fields numbered above 5 are stored on the TNotice instead of being discarded.
                source.AppendExtensionData(obj);
                break;
        }
        if (obj is null)
        {
            sylefen.TNotice newObj = new sylefen.TNotice();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Converts a TNotice.Type to its wire number, always under field number 1: TEXT is written as
    /// 1 and IMAGE as 2.
    /// </summary>
    private static void Write(sylefen.TNotice.Type szObj, ProtoBuf.ProtoWriter dest)
    {
        // The key is written before the value is checked, so for an unmapped value the header is
        // already in dest when the enum error is raised.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (szObj)
        {
            case sylefen.TNotice.Type.TEXT:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case sylefen.TNotice.Type.IMAGE:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                // Any value other than TEXT or IMAGE raises the enum error instead of writing a
                // number that the matching Read below has no case for.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, szObj);
                break;
        }
    }
    /// <summary>
    /// Inverse of the mapping above: wire value 1 becomes TEXT and 2 becomes IMAGE, and the result
    /// depends only on the number read.
    /// </summary>
    private static sylefen.TNotice.Type Read(sylefen.TNotice.Type szObj, ProtoBuf.ProtoReader source)
    {
        // result holds the enum default and is replaced only for 1 or 2. Every other number,
        // including 0, takes the enum error path.
        sylefen.TNotice.Type result = default;
        int value = source.ReadInt32();
        switch (value)
        {
            case 1:
                result = sylefen.TNotice.Type.TEXT;
                break;
            case 2:
                result = sylefen.TNotice.Type.IMAGE;
                break;
            default:
                source.ThrowEnumException(typeof(sylefen.TNotice.Type), value);
                break;
        }
        return result;
    }
    /// <summary>
    /// Unlike most string members here, eventID and packageName are written whenever they are
    /// non-null. An empty value is sent as a zero-length field, while an empty imageURL, linkURL or
    /// buttonText is dropped.
    /// </summary>
    private static void Write(sylefen.TNoticeAD obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.TNoticeAD)) ThrowUnexpectedSubtype(typeof(sylefen.TNoticeAD), obj.GetType());
        var field = obj.eventID;
        // Only null suppresses eventID. An empty eventID becomes key 0x0A ((1 << 3) | 2) followed
        // by length 0, two bytes on the wire.
        if (field is null) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field, dest);
        }
        var field1 = obj.packageName;
        if (field1 is null) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field1, dest);
        }
        var field2 = obj.imageURL;
        // From field 3 on, this writer uses the same null-or-empty skip as the other types.
        if (field2 is null) { } else if (field2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field2, dest);
        }
        var field3 = obj.linkURL;
        if (field3 is null) { } else if (field3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field3, dest);
        }
        var field4 = obj.buttonText;
        if (field4 is null) { } else if (field4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field numbers match the writer: 1 eventID, 2 packageName, 3 imageURL, 4 linkURL, 5
    /// buttonText, all read as strings.
    /// </summary>
    private static sylefen.TNoticeAD Read(sylefen.TNoticeAD obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeAD tObj = obj;
                    var field = source.ReadString();
                    // An empty eventID is written by the sender, so it arrives here and replaces
                    // any previous eventID with the empty string. A null eventID was never written
                    // and leaves the old value in place.
                    if (field is not null) tObj.eventID = field;
                }
                break;
            case 2:
                if (obj is null)
                {
                    sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeAD tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.packageName = field;
                }
                break;
            case 3:
                if (obj is null)
                {
                    sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeAD tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.imageURL = field;
                }
                break;
            case 4:
                if (obj is null)
                {
                    sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeAD tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.linkURL = field;
                }
                break;
            case 5:
                if (obj is null)
                {
                    sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeAD tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.buttonText = field;
                }
                break;
            default:
                if (obj is null)
                {
                    sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData(obj);
                break;
        }
        if (obj is null)
        {
            sylefen.TNoticeAD newObj = new sylefen.TNoticeAD();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Every TNoticeEvent member is a string, and each is dropped when null or empty. An event with
    /// only id set therefore encodes as one key, one length byte (for ids under 128 bytes) and the
    /// id bytes.
    /// </summary>
    private static void Write(sylefen.TNoticeEvent obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.TNoticeEvent)) ThrowUnexpectedSubtype(typeof(sylefen.TNoticeEvent), obj.GetType());
        var field = obj.id;
        // id uses the null-or-empty skip, unlike eventID in TNoticeAD, so an empty id sends
        // nothing.
        if (field is null) { } else if (field != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field, dest);
        }
        var field1 = obj.linkURL;
        if (field1 is null) { } else if (field1 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field1, dest);
        }
        var field2 = obj.imageURL;
        if (field2 is null) { } else if (field2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field2, dest);
        }
        var field3 = obj.buttonLabel;
        if (field3 is null) { } else if (field3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field3, dest);
        }
        var field4 = obj.packageID;
        if (field4 is null) { } else if (field4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The writer omits empty strings, so when the sender held an empty or null member, that member
    /// in a fresh instance stays at its initial value.
    /// </summary>
    private static sylefen.TNoticeEvent Read(sylefen.TNoticeEvent obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeEvent tObj = obj;
                    var field = source.ReadString();
                    // Assigned only for a non-null result; a repeated field 1 in the stream
                    // overwrites the earlier id.
                    if (field is not null) tObj.id = field;
                }
                break;
            case 2:
                if (obj is null)
                {
                    sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeEvent tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.linkURL = field;
                }
                break;
            case 3:
                if (obj is null)
                {
                    sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeEvent tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.imageURL = field;
                }
                break;
            case 4:
                if (obj is null)
                {
                    sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeEvent tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.buttonLabel = field;
                }
                break;
            case 5:
                if (obj is null)
                {
                    sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                {
                    sylefen.TNoticeEvent tObj = obj;
                    var field = source.ReadString();
                    if (field is not null) tObj.packageID = field;
                }
                break;
            default:
                if (obj is null)
                {
                    sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData(obj);
                break;
        }
        if (obj is null)
        {
            sylefen.TNoticeEvent newObj = new sylefen.TNoticeEvent();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single enabled flag as field 1 only when it is true, producing the two bytes 0x08
    /// and 0x01. A disabled option writes nothing apart from extension data.
    /// </summary>
    private static void Write(sylefen.ToggleAddFriendOption obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.ToggleAddFriendOption)) ThrowUnexpectedSubtype(typeof(sylefen.ToggleAddFriendOption), obj.GetType());
        bool field = obj.enabled;
        // false is the omitted default, so on the wire "disabled" and "no field 1" are identical.
        if (field != false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(field, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A message without field 1 leaves enabled at the receiver's value. A disabled setting
    /// therefore reads back as false only if enabled starts false on the receiving object.
    /// </summary>
    private static sylefen.ToggleAddFriendOption Read(sylefen.ToggleAddFriendOption obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.ToggleAddFriendOption newObj = new sylefen.ToggleAddFriendOption();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Any non-zero varint sent as field 1 reads as true here, since ReadBoolean
                // decodes the varint as a bool.
                obj.enabled = source.ReadBoolean();
                break;
            default:
                if (obj is null)
                {
                    sylefen.ToggleAddFriendOption newObj = new sylefen.ToggleAddFriendOption();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData(obj);
                break;
        }
        if (obj is null)
        {
            sylefen.ToggleAddFriendOption newObj = new sylefen.ToggleAddFriendOption();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Same layout as ToggleAddFriendOption: enabled as field 1, written only when true, followed
    /// by any stored extension data.
    /// </summary>
    private static void Write(sylefen.ToggleInviteRoomOption obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.ToggleInviteRoomOption)) ThrowUnexpectedSubtype(typeof(sylefen.ToggleInviteRoomOption), obj.GetType());
        bool field = obj.enabled;
        if (field != false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(field, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads enabled from field 1 and keeps any other field number as extension data, as the other
    /// readers here do.
    /// </summary>
    private static sylefen.ToggleInviteRoomOption Read(sylefen.ToggleInviteRoomOption obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) switch (num)
        {
            case 1:
                if (obj is null)
                {
                    sylefen.ToggleInviteRoomOption newObj = new sylefen.ToggleInviteRoomOption();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.enabled = source.ReadBoolean();
                break;
            default:
                if (obj is null)
                {
                    sylefen.ToggleInviteRoomOption newObj = new sylefen.ToggleInviteRoomOption();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData(obj);
                break;
        }
        if (obj is null)
        {
            sylefen.ToggleInviteRoomOption newObj = new sylefen.ToggleInviteRoomOption();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Unlike the other writers here, this one writes master, unitID, closenessLevel and state even
    /// when they are zero, so those four fields always appear in the output. name and createdAt are
    /// skipped only when null, and nameColor only when zero.
    /// </summary>
    private static void Write(sylefen.TPet obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(sylefen.TPet)) ThrowUnexpectedSubtype(typeof(sylefen.TPet), obj.GetType());
        // master has no zero check, so a pet with master 0 still costs two bytes: key 0x08 and
        // value 0x00.
        long field = obj.master;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(field, dest);
        int field1 = obj.unitID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(field1, dest);
        var field2 = obj.name;
        // name is written whenever it is non-null, even if empty, which gives key 0x1A ((3 << 3) |
        // 2) and length 0.
        if (field2 is null) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field2, dest);
        }
        // closenessLevel is always sent as field 4 with key 0x20; a negative level takes ten value
        // bytes.
        int field3 = obj.closenessLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(field3, dest);
        // createdAt is a string and is copied to field 5 as it is whenever it is non-null, with no
        // parsing or formatting here.
        var field4 = obj.createdAt;
        if (field4 is null) { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(field4, dest);
        }
        // state is always sent as field 6 with key 0x30, so a reader sees an explicit 0 rather
        // than an absent field and overwrites whatever state it held.
        int field5 = obj.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(field5, dest);
        // nameColor is the only TPet number that is dropped when zero, matching how the int
        // members of the other types are handled.
        int field6 = obj.nameColor;
        if (field6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(field6, dest);
        }
        // Stored unknown fields follow field 7, and the order of the known fields above stays
        // fixed at 1 to 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
