public sealed partial class SyleFenSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a TPlayerPublic as protobuf fields 1 to 27 in ascending field order, then any
    /// extension data. Each field is written only when it differs from its default, so a freshly
    /// constructed object produces an empty message. The matching Read below accepts the same field
    /// numbers and wire types. For example, level = 5 is sent as tag byte 24 (field 3 shifted left
    /// by three, wire type 0) followed by the varint 5.
    /// </summary>
    private static void Write(global::sylefen.TPlayerPublic obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact runtime type must be TPlayerPublic. An instance of a derived class does not
        // fall through to this base layout; ThrowUnexpectedSubtype throws instead. That check
        // needs obj to be non-null, because obj.GetType() is called on it.
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::sylefen.TPlayerPublic))) {} else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TPlayerPublic), obj.GetType()); }
        string tmp1 = obj.name;
        // Null and "" are both skipped, so the reader cannot tell them apart. After a round trip
        // into a new object, name holds whatever the TPlayerPublic constructor leaves there.
        if (tmp1 != null && tmp1 != "")
        {
            // Strings use the length-delimited wire type. For field 1 the tag byte is 1 shifted
            // left by three, plus 2, which is 10. The UTF-8 byte length follows before the text.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp1, writer);
        }
        // oldNameColor is the only unsigned field in this type and is written with WriteUInt32.
        // The reader must use ReadUInt32 in case 2 to match, or values above int.MaxValue would
        // come back wrong.
        uint tmp2 = obj.oldNameColor;
        // Zero is the default and is omitted, so reading into a reused object leaves its earlier
        // oldNameColor unchanged when the sender had 0.
        if (tmp2 != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp2, writer);
        }
        int tmp3 = obj.level;
        if (tmp3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // WriteInt32 writes a plain varint, not a zigzag one. A negative level such as -1
            // therefore takes ten bytes on the wire, while small positive values take one.
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer);
        }
        // clanID is a long and is written as an Int64 varint. The reader reads it back with
        // ReadInt64, so the full 64-bit range survives.
        long tmp4 = obj.clanID;
        if (tmp4 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp4, writer);
        }
        string tmp5 = obj.clanName;
        if (tmp5 != null && tmp5 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp5, writer);
        }
        int tmp6 = obj.ladderScore;
        if (tmp6 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, writer);
        }
        int tmp7 = obj.ladderMarkID;
        if (tmp7 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, writer);
        }
        long tmp8 = obj.lastConnectedAt;
        if (tmp8 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp8, writer);
        }
        int tmp9 = obj.nameMarkID;
        if (tmp9 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp9, writer);
        }
        int tmp10 = obj.clanMark0ID;
        if (tmp10 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp10, writer);
        }
        // clanMark0Color is a long, unlike nameColor (int, field 14) and oldNameColor (uint, field
        // 2). Each type must stay in step with the matching case in Read.
        long tmp11 = obj.clanMark0Color;
        if (tmp11 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp11, writer);
        }
        int tmp12 = obj.clanMark1ID;
        if (tmp12 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp12, writer);
        }
        long tmp13 = obj.clanMark1Color;
        if (tmp13 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp13, writer);
        }
        int tmp14 = obj.nameColor;
        if (tmp14 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp14, writer);
        }
        long tmp15 = obj.clanNameColor;
        if (tmp15 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp15, writer);
        }
        int tmp16 = obj.emblemID;
        if (tmp16 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp16, writer);
        }
        int tmp17 = obj.weekLadderMarkID;
        if (tmp17 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp17, writer);
        }
        // coupleName follows the same null-or-empty skip rule as the other string fields.
        string tmp18 = obj.coupleName;
        if (tmp18 != null && tmp18 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp18, writer);
        }
        int tmp19 = obj.coupleDay;
        if (tmp19 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp19, writer);
        }
        int tmp20 = obj.coupleAvatarID;
        if (tmp20 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp20, writer);
        }
        int tmp21 = obj.oniAvatarID;
        if (tmp21 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp21, writer);
        }
        int tmp22 = obj.humanAvatarID;
        if (tmp22 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp22, writer);
        }
        int tmp23 = obj.arrowAvatarID;
        if (tmp23 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp23, writer);
        }
        int tmp24 = obj.chatBalloonAvatarID;
        if (tmp24 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp24, writer);
        }
        int tmp25 = obj.nameTagAvatarID;
        if (tmp25 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp25, writer);
        }
        // userID is written as a length-delimited string and not as a number, so Read assigns it
        // through ReadString in case 26.
        string tmp26 = obj.userID;
        if (tmp26 != null && tmp26 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp26, writer);
        }
        // A bool is emitted only when true. False is never written, so a reader merging into an
        // existing object keeps its previous nowAccess value in that case.
        bool tmp27 = obj.nowAccess;
        if (tmp27)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(tmp27, writer);
        }
        // Extension data held by obj, such as fields collected by the default branch of Read, is
        // appended after the known fields. Fields this method does not name can then pass through
        // a read and write cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Reads TPlayerPublic fields until ReadFieldHeader returns 0, the end of this message. When
    /// obj is passed in, only the fields present on the wire overwrite it, so this merges into the
    /// object. When obj is null, an instance is created at the first field, or at the end if there
    /// is no field. The result is never null, and an empty message yields a default-constructed
    /// object.
    /// </summary>
    private static global::sylefen.TPlayerPublic Read(global::sylefen.TPlayerPublic obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        // Fields may arrive in any order and may repeat. Each occurrence overwrites the last one,
        // so the last value on the wire wins.
        while((tmp = reader.ReadFieldHeader()) > 0)
        {
            switch(tmp)
            {
                case 1:
                    // The new instance is registered through NoteObject before its first field is
                    // read. The reader can then associate the object with the current position
                    // before any member is filled.
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    string tmp1 = reader.ReadString();
                    // Only a non-null result replaces name, so the current value of a reused
                    // object stays unless a string was read.
                    if (tmp1 != null) obj.name = tmp1;
                    continue;
                case 2:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    // ReadUInt32 mirrors WriteUInt32 in Write; with a signed reader, large colour
                    // values would not round-trip.
                    obj.oldNameColor = reader.ReadUInt32();
                    continue;
                case 3:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.level = reader.ReadInt32();
                    continue;
                case 4:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.clanID = reader.ReadInt64();
                    continue;
                case 5:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    string tmp5 = reader.ReadString();
                    if (tmp5 != null) obj.clanName = tmp5;
                    continue;
                case 6:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.ladderScore = reader.ReadInt32();
                    continue;
                case 7:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.ladderMarkID = reader.ReadInt32();
                    continue;
                case 8:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    // lastConnectedAt is read as a 64-bit varint, matching WriteInt64 for field 8.
                    obj.lastConnectedAt = reader.ReadInt64();
                    continue;
                case 9:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.nameMarkID = reader.ReadInt32();
                    continue;
                case 10:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.clanMark0ID = reader.ReadInt32();
                    continue;
                case 11:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    // clanMark0Color and clanMark1Color (case 13) are longs. A value written as
                    // Int64 and read here as Int64 keeps all 64 bits.
                    obj.clanMark0Color = reader.ReadInt64();
                    continue;
                case 12:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.clanMark1ID = reader.ReadInt32();
                    continue;
                case 13:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.clanMark1Color = reader.ReadInt64();
                    continue;
                case 14:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.nameColor = reader.ReadInt32();
                    continue;
                case 15:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.clanNameColor = reader.ReadInt64();
                    continue;
                case 16:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.emblemID = reader.ReadInt32();
                    continue;
                case 17:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.weekLadderMarkID = reader.ReadInt32();
                    continue;
                case 18:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    string tmp18 = reader.ReadString();
                    if (tmp18 != null) obj.coupleName = tmp18;
                    continue;
                case 19:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.coupleDay = reader.ReadInt32();
                    continue;
                case 20:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.coupleAvatarID = reader.ReadInt32();
                    continue;
                case 21:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.oniAvatarID = reader.ReadInt32();
                    continue;
                case 22:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.humanAvatarID = reader.ReadInt32();
                    continue;
                case 23:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.arrowAvatarID = reader.ReadInt32();
                    continue;
                case 24:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.chatBalloonAvatarID = reader.ReadInt32();
                    continue;
                case 25:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    obj.nameTagAvatarID = reader.ReadInt32();
                    continue;
                case 26:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    string tmp26 = reader.ReadString();
                    // userID follows the same non-null guard as the other string cases.
                    if (tmp26 != null) obj.userID = tmp26;
                    continue;
                case 27:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    // nowAccess can only become true from the wire in practice, because Write
                    // never sends false. A reused object set to true stays true when the field is
                    // absent.
                    obj.nowAccess = reader.ReadBoolean();
                    continue;
                // Any field number not handled above is captured by AppendExtensionData instead of
                // being discarded. This also creates obj first, so an unknown-only message still
                // produces an instance.
                default:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // Reached when the message had no fields at all and no object was supplied. A zero-length
        // TPlayerPublic therefore returns a fresh default instance and not null.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPublic(), reader); }
        return obj;
    }
    
    /// <summary>
    /// Writes a TPlayerRPG as five int fields numbered 1 to 5, each skipped when zero, then any
    /// extension data. Read below is the inverse and uses the same numbers and ReadInt32.
    /// </summary>
    private static void Write(global::sylefen.TPlayerRPG obj, global::ProtoBuf.ProtoWriter writer)
    {
        // As for TPlayerPublic, only an exact TPlayerRPG is accepted, and a subclass instance
        // makes ThrowUnexpectedSubtype throw.
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::sylefen.TPlayerRPG))) {} else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TPlayerRPG), obj.GetType()); }
        // level here is field 1 of TPlayerRPG. It is separate from level in TPlayerPublic, which
        // uses field 3.
        int tmp1 = obj.level;
        if (tmp1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
        }
        // exp, baseExp and maxExp are plain Int32 varints. A negative value takes ten bytes but
        // still round-trips through ReadInt32.
        int tmp2 = obj.exp;
        if (tmp2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
        }
        int tmp3 = obj.weaponLevel;
        if (tmp3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer);
        }
        int tmp4 = obj.baseExp;
        if (tmp4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
        }
        int tmp5 = obj.maxExp;
        if (tmp5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, writer);
        }
        // Extension data on obj is written last, after field 5, in the same way as for
        // TPlayerPublic.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Merges TPlayerRPG fields into obj, or into a lazily created instance when obj is null, until
    /// ReadFieldHeader returns 0. The pattern is the same as the TPlayerPublic reader: the last
    /// occurrence wins, fields absent from the wire are left untouched, and the result is never
    /// null.
    /// </summary>
    private static global::sylefen.TPlayerRPG Read(global::sylefen.TPlayerRPG obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while((tmp = reader.ReadFieldHeader()) > 0)
        {
            switch(tmp)
            {
                case 1:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
                    // A zero level never arrives from Write, so reading into a reused object keeps
                    // its old level when the sender had 0.
                    obj.level = reader.ReadInt32();
                    continue;
                case 2:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
                    obj.exp = reader.ReadInt32();
                    continue;
                case 3:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
                    obj.weaponLevel = reader.ReadInt32();
                    continue;
                case 4:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
                    obj.baseExp = reader.ReadInt32();
                    continue;
                case 5:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
                    obj.maxExp = reader.ReadInt32();
                    continue;
                // Unknown field numbers, anything except 1 to 5, are kept as extension data for a
                // later Write.
                default:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // With no fields and no supplied object, a default TPlayerRPG is created here so the
        // caller always gets an instance.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerRPG(), reader); }
        return obj;
    }
    
    /// <summary>
    /// Writes a TPost as fields 1 to 12 in order, then any extension data. Unlike every other field
    /// in this class, postID is written unconditionally. Strings are skipped when null or empty,
    /// and numbers are skipped when zero.
    /// </summary>
    private static void Write(global::sylefen.TPost obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact TPost is written; a derived instance makes ThrowUnexpectedSubtype throw.
        if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(global::sylefen.TPost))) {} else { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TPost), obj.GetType()); }
        // postID has no default check, so even 0 is sent. The bytes are 0x08 (field 1, varint)
        // then 0x00. A reader merging into an existing TPost therefore always overwrites postID
        // when the message came from this method.
        int tmp1 = obj.postID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
        // message uses field 2 with the length-delimited wire type. An empty message text is
        // omitted entirely.
        string tmp2 = obj.message;
        if (tmp2 != null && tmp2 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
        }
        // untilAt is a long sent as an Int64 varint and is omitted when 0.
        long tmp3 = obj.untilAt;
        if (tmp3 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp3, writer);
        }
        // gold, cash, itemID and itemCount (fields 4 to 7) follow the same skip-on-zero rule. A
        // post carrying only a message encodes none of them.
        int tmp4 = obj.gold;
        if (tmp4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
        }
        int tmp5 = obj.cash;
        if (tmp5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, writer);
        }
        int tmp6 = obj.itemID;
        if (tmp6 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, writer);
        }
        int tmp7 = obj.itemCount;
        if (tmp7 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, writer);
        }
        // type is a plain int field 8 and is written only when nonzero, so a zero type is
        // indistinguishable from an absent one on the reading side.
        int tmp8 = obj.type;
        if (tmp8 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, writer);
        }
        // fromPlayerID is 64-bit, like clanID in TPlayerPublic, and is read back with ReadInt64 in
        // case 9.
        long tmp9 = obj.fromPlayerID;
        if (tmp9 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp9, writer);
        }
        string tmp10 = obj.fromPlayerName;
        if (tmp10 != null && tmp10 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp10, writer);
        }
        // param and param2 (fields 11 and 12) are independent strings; each is skipped separately
        // when null or empty.
        string tmp11 = obj.param;
        if (tmp11 != null && tmp11 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp11, writer);
        }
        string tmp12 = obj.param2;
        if (tmp12 != null && tmp12 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp12, writer);
        }
        // Extension data goes after field 12, after all the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    /// <summary>
    /// Merges TPost fields into obj, creating one on the first field when obj is null, and stops
    /// when ReadFieldHeader returns 0. Each case converts with the reader call matching the Write
    /// call for that field number, for example ReadInt64 for fields 3 and 9. The object returned is
    /// never null.
    /// </summary>
    private static global::sylefen.TPost Read(global::sylefen.TPost obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        while((tmp = reader.ReadFieldHeader()) > 0)
        {
            switch(tmp)
            {
                case 1:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    // Because Write always emits field 1, this case runs for every TPost produced
                    // by that method, including those with postID 0.
                    obj.postID = reader.ReadInt32();
                    continue;
                case 2:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    string tmp2 = reader.ReadString();
                    // A null string result leaves message as it was; only non-null text is
                    // assigned.
                    if (tmp2 != null) obj.message = tmp2;
                    continue;
                case 3:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    obj.untilAt = reader.ReadInt64();
                    continue;
                case 4:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    obj.gold = reader.ReadInt32();
                    continue;
                case 5:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    obj.cash = reader.ReadInt32();
                    continue;
                case 6:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    obj.itemID = reader.ReadInt32();
                    continue;
                case 7:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    obj.itemCount = reader.ReadInt32();
                    continue;
                case 8:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    // type is read as Int32 to match field 8 in Write.
                    obj.type = reader.ReadInt32();
                    continue;
                case 9:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    obj.fromPlayerID = reader.ReadInt64();
                    continue;
                case 10:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    string tmp10 = reader.ReadString();
                    if (tmp10 != null) obj.fromPlayerName = tmp10;
                    continue;
                case 11:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    string tmp11 = reader.ReadString();
                    // param and param2 each keep their earlier value unless a non-null string was
                    // read for them.
                    if (tmp11 != null) obj.param = tmp11;
                    continue;
                case 12:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    string tmp12 = reader.ReadString();
                    if (tmp12 != null) obj.param2 = tmp12;
                    continue;
                // Field numbers outside 1 to 12 go into extension data and are re-emitted by Write
                // through AppendExtensionData.
                default:
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // Covers an empty TPost message with no supplied object; a default TPost is registered and
        // returned.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPost(), reader); }
        return obj;
    }
}
