public sealed partial class SyleFenSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a LoginResult from the reader's current message. An instance passed in is
    /// updated in place, so a second occurrence of the same message merges into it. Field numbers
    /// not listed in the switch are kept as extension data and are not discarded. The loop ends
    /// when ReadFieldHeader returns zero, which marks the end of the current message or sub-item.
    /// </summary>
    private static sylefen.LoginResult Read(sylefen.LoginResult value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created only when the first field header arrives. NoteObject registers
            // the new instance with the reader before any nested Read runs below.
            if (value == null) {
                value = new sylefen.LoginResult();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    // Scalar fields simply overwrite, so the last occurrence on the wire wins. For
                    // example, if status arrives as 3 and then as 5, the result holds 5.
                    value.status = reader.ReadInt32();
                    break;
                case 2: {
                    string message = reader.ReadString();
                    // The null guard keeps any message already on the instance when the read
                    // yields null. A real string, including an empty one, replaces it.
                    if (message != null) {
                        value.message = message;
                    }
                    break;
                }
                case 3: {
                    // StartSubItem limits the reader to the nested message's length-delimited
                    // bytes. The token must be handed to EndSubItem after the nested Read, which
                    // returns the reader to the outer message. Skipping or reordering this pair
                    // would leave the reader at the wrong position for every following field.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the current player rather than null makes a repeated field 3 merge
                    // into the same player object instead of replacing it. The overload is picked
                    // by the static type of value.player.
                    sylefen.TPlayer player = Read(value.player, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Assignment only happens for a non-null result, so an existing player is
                    // never cleared by this case.
                    if (player != null) {
                        value.player = player;
                    }
                    break;
                }
                case 4:
                    value.turnHackDetector = reader.ReadBoolean();
                    break;
                case 5: {
                    string customButtonName = reader.ReadString();
                    if (customButtonName != null) {
                        value.customButtonName = customButtonName;
                    }
                    break;
                }
                case 6: {
                    string customButtonURL = reader.ReadString();
                    if (customButtonURL != null) {
                        value.customButtonURL = customButtonURL;
                    }
                    break;
                }
                case 7: {
                    string noticeText = reader.ReadString();
                    if (noticeText != null) {
                        value.noticeText = noticeText;
                    }
                    break;
                }
                case 8: {
                    // Clan, channel and notice event in cases 8 to 10 follow the same merge
                    // pattern as the player in case 3. Each one has its own
                    // StartSubItem/EndSubItem pair around a Read that receives the current value.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    sylefen.TClan clan = Read(value.clan, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (clan != null) {
                        value.clan = clan;
                    }
                    break;
                }
                case 9: {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    sylefen.TChannel channel = Read(value.channel, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (channel != null) {
                        value.channel = channel;
                    }
                    break;
                }
                case 10: {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    sylefen.TNoticeEvent noticeEvent = Read(value.noticeEvent, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (noticeEvent != null) {
                        value.noticeEvent = noticeEvent;
                    }
                    break;
                }
                case 11:
                    // dayContinued is read as a plain Int32, like status. Repeated occurrences
                    // overwrite and are not summed.
                    value.dayContinued = reader.ReadInt32();
                    break;
                case 12: {
                    string noticeImage = reader.ReadString();
                    if (noticeImage != null) {
                        value.noticeImage = noticeImage;
                    }
                    break;
                }
                case 13: {
                    string ssoToken = reader.ReadString();
                    if (ssoToken != null) {
                        value.ssoToken = ssoToken;
                    }
                    break;
                }
                case 14: {
                    string oldSeasonName = reader.ReadString();
                    if (oldSeasonName != null) {
                        value.oldSeasonName = oldSeasonName;
                    }
                    break;
                }
                case 15: {
                    string currentSeasonName = reader.ReadString();
                    if (currentSeasonName != null) {
                        value.currentSeasonName = currentSeasonName;
                    }
                    break;
                }
                case 16: {
                    string noticeImageLink = reader.ReadString();
                    if (noticeImageLink != null) {
                        value.noticeImageLink = noticeImageLink;
                    }
                    break;
                }
                case 17: {
                    string exitADLink = reader.ReadString();
                    if (exitADLink != null) {
                        value.exitADLink = exitADLink;
                    }
                    break;
                }
                case 18: {
                    // Strings from every field-18 run are appended to whatever list the instance
                    // already holds, so a merge keeps earlier entries.
                    System.Collections.Generic.List<string> appIds = value.crossRewardAppIDs;
                    if (appIds == null) {
                        appIds = new System.Collections.Generic.List<string>();
                    }
                    // The current field number is captured so the do/while keeps consuming
                    // back-to-back entries of field 18. TryReadFieldHeader advances only when the
                    // next header carries this same number. Otherwise it leaves the header for the
                    // outer loop. For example, a wire sequence of 18, 18, 18, 19 adds three
                    // strings and then hands field 19 to the switch.
                    int repeatedField = reader.FieldNumber;
                    do {
                        // The do form guarantees the header already read by the outer loop is
                        // consumed before any lookahead happens.
                        appIds.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 19:
                    value.openLadder = reader.ReadBoolean();
                    break;
                case 20:
                    value.inviteRoomOption = reader.ReadBoolean();
                    break;
                case 21:
                    value.addFriendOption = reader.ReadBoolean();
                    break;
                case 22:
                    value.showNoticeIOS = reader.ReadBoolean();
                    break;
                case 23:
                    value.showCouponIOS = reader.ReadBoolean();
                    break;
                case 24: {
                    // Repeated sub-messages use the same lookahead loop as field 18. Each element,
                    // however, sits inside its own length-delimited sub-item.
                    System.Collections.Generic.List<sylefen.TNoticeAD> noticeADs = value.otherNoticeADs;
                    if (noticeADs == null) {
                        noticeADs = new System.Collections.Generic.List<sylefen.TNoticeAD>();
                    }
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed so every entry builds a fresh TNoticeAD. Consecutive ads
                        // are never merged into one object.
                        sylefen.TNoticeAD noticeAD = Read((sylefen.TNoticeAD)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Elements are added in wire order, so list order matches the order the
                        // entries were sent.
                        noticeADs.Add(noticeAD);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 25: {
                    System.Collections.Generic.List<sylefen.TItem> items = value.discountItems;
                    if (items == null) {
                        items = new System.Collections.Generic.List<sylefen.TItem>();
                    }
                    // The discount items follow the same pattern: one sub-item per entry, each
                    // read into a new object and added in arrival order.
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        sylefen.TItem item = Read((sylefen.TItem)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 26: {
                    System.Collections.Generic.List<sylefen.TMode> modes = value.modes;
                    if (modes == null) {
                        modes = new System.Collections.Generic.List<sylefen.TMode>();
                    }
                    // Modes are collected like discount items. A field-26 run ends when the next
                    // header has a different number.
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        sylefen.TMode mode = Read((sylefen.TMode)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        modes.Add(mode);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 27: {
                    System.Collections.Generic.List<sylefen.TRotation> rotations = value.rotationItems;
                    if (rotations == null) {
                        rotations = new System.Collections.Generic.List<sylefen.TRotation>();
                    }
                    // Rotation entries are read one sub-item at a time. Separate runs of field 27
                    // anywhere in the message all feed the same list.
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        sylefen.TRotation rotation = Read((sylefen.TRotation)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        rotations.Add(rotation);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 28: {
                    System.Collections.Generic.List<sylefen.TSetItem> setItems = value.setItems;
                    if (setItems == null) {
                        setItems = new System.Collections.Generic.List<sylefen.TSetItem>();
                    }
                    // Set items are likewise gathered while TryReadFieldHeader keeps matching
                    // field 28.
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        sylefen.TSetItem setItem = Read((sylefen.TSetItem)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        setItems.Add(setItem);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 29: {
                    // Case 29 uses the same null-guarded string assignment as the other text
                    // fields.
                    string xigncodeSeed = reader.ReadString();
                    if (xigncodeSeed != null) {
                        value.xigncodeSeed = xigncodeSeed;
                    }
                    break;
                }
                case 30:
                    value.mineralChargeEvent = reader.ReadBoolean();
                    break;
                case 31:
                    value.gasChargeEvent = reader.ReadBoolean();
                    break;
                case 32: {
                    // Joined events repeat the string-list pattern of field 18, reading each entry
                    // as one string until the field number changes.
                    System.Collections.Generic.List<string> joinedEvents = value.joinedEvents;
                    if (joinedEvents == null) {
                        joinedEvents = new System.Collections.Generic.List<string>();
                    }
                    int repeatedField = reader.FieldNumber;
                    do {
                        joinedEvents.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 33:
                    value.enableAnniversaryEvent = reader.ReadBoolean();
                    break;
                case 34: {
                    string loginIp = reader.ReadString();
                    if (loginIp != null) {
                        value.loginIp = loginIp;
                    }
                    break;
                }
                case 35:
                    // loginPort is read as Int32, with no range check applied here.
                    value.loginPort = reader.ReadInt32();
                    break;
                case 36: {
                    string loginAuthenToken = reader.ReadString();
                    if (loginAuthenToken != null) {
                        value.loginAuthenToken = loginAuthenToken;
                    }
                    break;
                }
                case 37: {
                    // Key/value pairs are read as separate sub-messages and appended in order.
                    // Duplicate keys are kept as separate entries.
                    System.Collections.Generic.List<sylefen.TKeyValue> keyValues = value.keyValues;
                    if (keyValues == null) {
                        keyValues = new System.Collections.Generic.List<sylefen.TKeyValue>();
                    }
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        sylefen.TKeyValue keyValue = Read((sylefen.TKeyValue)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        keyValues.Add(keyValue);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 38: {
                    // Notices follow the same repeated sub-message pattern as keyValues.
                    System.Collections.Generic.List<sylefen.TNotice> notices = value.notices;
                    if (notices == null) {
                        notices = new System.Collections.Generic.List<sylefen.TNotice>();
                    }
                    int repeatedField = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        sylefen.TNotice notice = Read((sylefen.TNotice)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        notices.Add(notice);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                }
                case 39:
                    value.chatReportCount = reader.ReadInt32();
                    break;
                case 40:
                    value.changeChannel = reader.ReadBoolean();
                    break;
                case 41:
                    // ReadSingle reads a 32-bit float for each of the two ratio fields.
                    value.hottimeGoldRatio = reader.ReadSingle();
                    break;
                case 42:
                    value.hottimeEXPRatio = reader.ReadSingle();
                    break;
                case 43: {
                    string hottimeComment = reader.ReadString();
                    if (hottimeComment != null) {
                        value.hottimeComment = hottimeComment;
                    }
                    break;
                }
                case 44:
                    // ReadInt64 reads 64-bit integers for both bounds. No ordering between
                    // hottimeFrom and hottimeTo is enforced here.
                    value.hottimeFrom = reader.ReadInt64();
                    break;
                case 45:
                    value.hottimeTo = reader.ReadInt64();
                    break;
                default:
                    // Unknown field numbers are stored on the instance as extension data. A Write
                    // for the type can later replay them through AppendExtensionData, so fields
                    // this code does not know about still survive a read-then-write cycle.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // When the message has no fields at all, the loop body never runs. This fallback still
        // returns a registered default object. For example, a zero-length sub-item yields a
        // LoginResult with every field at its default.
        if (value == null) {
            value = new sylefen.LoginResult();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// MakePublic has no known fields. Writing it means only checking the exact type and then
    /// replaying any stored extension data.
    /// </summary>
    private static void Write(sylefen.MakePublic value, ProtoBuf.ProtoWriter writer) {
        // The check compares exact types, not assignability, so an instance of a derived class is
        // rejected by ThrowUnexpectedSubtype instead of being written with only the base fields.
        if (value.GetType() != typeof(sylefen.MakePublic)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.MakePublic), value.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Every field header in a MakePublic message is unknown, so each field is consumed into
    /// extension data. An empty message still yields a new instance through the fallback below.
    /// </summary>
    private static sylefen.MakePublic Read(sylefen.MakePublic value, ProtoBuf.ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) {
            if (value == null) {
                value = new sylefen.MakePublic();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            value = new sylefen.MakePublic();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Known fields at their default values are left off the wire. For example, status 0 with
    /// message "" writes only extension data, and reading it back produces an object with both
    /// fields at their defaults.
    /// </summary>
    private static void Write(sylefen.MakePublicResult value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(sylefen.MakePublicResult)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.MakePublicResult), value.GetType());
        }
        int status = value.status;
        if (status != 0) {
            // Status is written as field 1 with varint encoding, which matches the ReadInt32 in
            // the paired Read.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(status, writer);
        }
        string message = value.message;
        // An empty string is skipped just like null, so the reader cannot tell the two apart.
        if (message != null && message != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(message, writer);
        }
        // Extension data is appended after the known fields. This puts unknown fields back on the
        // wire behind status and message.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the two fields MakePublicResult's Write emits. Any other field number goes to
    /// extension data. Fields absent from the wire keep whatever the passed-in instance already
    /// held.
    /// </summary>
    private static sylefen.MakePublicResult Read(sylefen.MakePublicResult value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new sylefen.MakePublicResult();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.status = reader.ReadInt32();
                    break;
                case 2: {
                    string message = reader.ReadString();
                    if (message != null) {
                        value.message = message;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new sylefen.MakePublicResult();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Each unit is written as its own field-1 length-delimited entry, and no count prefix is used.
    /// A null list writes nothing, and so does an empty list. The two cases are identical on the
    /// wire.
    /// </summary>
    private static void Write(sylefen.MultiUnitJoined value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(sylefen.MultiUnitJoined)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.MultiUnitJoined), value.GetType());
        }
        System.Collections.Generic.List<sylefen.TUnit> units = value.units;
        if (units != null) {
            foreach (sylefen.TUnit unit in units) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the unit's bytes so the writer can frame
                // them with a length prefix. Each token must be closed before the next unit's
                // header is written.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(unit, writer);
                // This call goes to the TUnit overload of Write, chosen by the static type of the
                // unit.
                Write(unit, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a MultiUnitJoined by collecting every field-1 entry as a TUnit. All other fields go to
    /// extension data.
    /// </summary>
    private static sylefen.MultiUnitJoined Read(sylefen.MultiUnitJoined value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new sylefen.MultiUnitJoined();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            // Only field 1 is known here, so an if/else takes the place of a switch.
            if (field == 1) {
                System.Collections.Generic.List<sylefen.TUnit> units = value.units;
                if (units == null) {
                    units = new System.Collections.Generic.List<sylefen.TUnit>();
                }
                // The lookahead loop takes a consecutive run of field-1 entries in one pass. A
                // later run after another field adds to the same list through the outer loop.
                int repeatedField = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null builds a new TUnit for each entry, so two units on the wire
                    // always become two list items.
                    sylefen.TUnit unit = Read((sylefen.TUnit)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    units.Add(unit);
                } while (reader.TryReadFieldHeader(repeatedField));
            } else {
                reader.AppendExtensionData(value);
            }
        }
        if (value == null) {
            value = new sylefen.MultiUnitJoined();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes NameCheck as up to three fields: name (1, string), type (2, varint) and lang (3,
    /// varint). Each is omitted at its default. For example, name "abc" with type 0 and lang 2
    /// produces only fields 1 and 3.
    /// </summary>
    private static void Write(sylefen.NameCheck value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(sylefen.NameCheck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.NameCheck), value.GetType());
        }
        string name = value.name;
        // A null or empty name is left off, so a reader leaves name at whatever the instance
        // already held.
        if (name != null && name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        int type = value.type;
        if (type != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        }
        int lang = value.lang;
        if (lang != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lang, writer);
        }
        // Extension data goes after the three known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the fields that NameCheck's Write emits. The switch accepts them in any order, and a
    /// repeated field overwrites the earlier value.
    /// </summary>
    private static sylefen.NameCheck Read(sylefen.NameCheck value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new sylefen.NameCheck();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1: {
                    string name = reader.ReadString();
                    // A null read leaves the existing name in place.
                    if (name != null) {
                        value.name = name;
                    }
                    break;
                }
                case 2:
                    value.type = reader.ReadInt32();
                    break;
                case 3:
                    value.lang = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty NameCheck message still returns a registered default instance.
        if (value == null) {
            value = new sylefen.NameCheck();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Unlike MakePublicResult's Write, status here is written even when it is 0. A reader
    /// therefore always sees field 1. For example, status 0 still emits the field-1 varint header
    /// followed by a zero value.
    /// </summary>
    private static void Write(sylefen.NameCheckResult value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(sylefen.NameCheckResult)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.NameCheckResult), value.GetType());
        }
        int status = value.status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(status, writer);
        string message = value.message;
        // The message follows the same rule as in the other writers and is omitted when null or
        // empty.
        if (message != null && message != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(message, writer);
        }
        // Any stored extension data is appended last, after status and message.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
