public sealed partial class SyleFenSerializer : global::ProtoBuf.Meta.TypeModel {
    private static void Write(global::sylefen.LoginResult obj, global::ProtoBuf.ProtoWriter writer) {
        // obj must not be null, because GetType on a null reference throws NullReferenceException.
        // The exact-type comparison rejects any subclass instance through ThrowUnexpectedSubtype,
        // since the steps below write only the members declared on LoginResult.
        if(obj.GetType() != typeof(global::sylefen.LoginResult)) ThrowUnexpectedSubtype(typeof(global::sylefen.LoginResult), obj.GetType());
        {
            // Each scalar block reads the member once into a local, then tests it against its
            // type's default. For status, 0 produces no bytes, so a reader that finds field 1
            // absent gets 0 back. A negative int32 written as a protobuf varint takes ten bytes.
            int val = obj.status;
            if (val != 0)
            {
                // The field header is a single varint that packs the field number and the wire
                // type as (number << 3) | type. For field 1 with Variant (0) that is (1 << 3) | 0
                // = 8, which is one byte.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.message;
            // Null and "" are both skipped, so a reader cannot tell an empty message from a
            // missing one. Both come back as the reader's default. When written, the header is (2
            // << 3) | 2 = 18, followed by a length prefix and the string's bytes.
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        // A null player writes nothing at all. A non-null player is always written, even when
        // every one of its own fields holds a default. In that case the record is header 26 with
        // length 0, so the reader still sees an instance rather than null.
        if(obj.player != null)
        {
            global::sylefen.TPlayer val = obj.player;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            // The String wire type here means length-delimited. The nested message's length is
            // known only after its bytes are written, so StartSubItem returns a token marking that
            // spot. EndSubItem must receive that same token afterwards to close the record. Each
            // StartSubItem needs exactly one matching EndSubItem, in nesting order, before the
            // next header is written.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            // This call resolves at compile time to the Write overload for TPlayer, chosen by the
            // static type of val. It is not a recursive call into this method.
            Write(val, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        {
            // Booleans follow the default rule too. False is omitted, and true is written as the
            // varint 1 after header (4 << 3) | 0 = 32, so the field costs two bytes when set.
            bool val = obj.turnHackDetector;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            string val = obj.customButtonName;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.customButtonURL;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.noticeText;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        // The clan, channel and noticeEvent blocks follow the same null-test and sub-item pattern
        // as player, under fields 8, 9 and 10. Field 8's header is (8 << 3) | 2 = 66.
        if(obj.clan != null)
        {
            global::sylefen.TClan val = obj.clan;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        if(obj.channel != null)
        {
            global::sylefen.TChannel val = obj.channel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        if(obj.noticeEvent != null)
        {
            global::sylefen.TNoticeEvent val = obj.noticeEvent;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        {
            // dayContinued uses the same zero-omission rule as status. Any nonzero value,
            // including a negative one, is written under field 11.
            int val = obj.dayContinued;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.noticeImage;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // ssoToken is written only when it is non-empty, like the other strings. Its position
            // between fields 12 and 14 keeps the ascending field-number order used throughout the
            // method.
            string val = obj.ssoToken;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.oldSeasonName;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.currentSeasonName;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.noticeImageLink;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.exitADLink;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // Repeated strings are written unpacked, one header per element, all with field 18.
            // For ["a", "b"] the output is two field-18 records in list order. A null list and an
            // empty list both produce nothing, so the reader cannot tell them apart.
            global::System.Collections.Generic.List<string> vals = obj.crossRewardAppIDs;
            if (vals != null) foreach(string val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            bool val = obj.openLadder;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            bool val = obj.inviteRoomOption;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            bool val = obj.addFriendOption;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            bool val = obj.showNoticeIOS;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            bool val = obj.showCouponIOS;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            global::System.Collections.Generic.List<global::sylefen.TNoticeAD> vals = obj.otherNoticeADs;
            // Each TNoticeAD becomes its own length-delimited record under field 24, opened and
            // closed with its own token. The list order is kept on the wire, and the reader
            // rebuilds the list by appending records as they arrive.
            if (vals != null) foreach(global::sylefen.TNoticeAD val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // discountItems, modes, rotationItems and setItems repeat this per-element sub-item
            // pattern under fields 25 to 28. Each element is delegated to the Write overload
            // matching its element type.
            global::System.Collections.Generic.List<global::sylefen.TItem> vals = obj.discountItems;
            if (vals != null) foreach(global::sylefen.TItem val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Collections.Generic.List<global::sylefen.TMode> vals = obj.modes;
            if (vals != null) foreach(global::sylefen.TMode val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Collections.Generic.List<global::sylefen.TRotation> vals = obj.rotationItems;
            if (vals != null) foreach(global::sylefen.TRotation val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Collections.Generic.List<global::sylefen.TSetItem> vals = obj.setItems;
            if (vals != null) foreach(global::sylefen.TSetItem val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // xigncodeSeed follows the same null-or-empty omission as the other strings, under
            // field 29.
            string val = obj.xigncodeSeed;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // The two charge-event flags, fields 30 and 31, are written only when true. From field
            // 16 upward the header needs a second varint byte, so field 30 takes three bytes when
            // set: 240, 1 and the value.
            bool val = obj.mineralChargeEvent;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            bool val = obj.gasChargeEvent;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            // joinedEvents uses the same unpacked repeated-string layout as crossRewardAppIDs,
            // under field 32. Each element gets its own header.
            global::System.Collections.Generic.List<string> vals = obj.joinedEvents;
            if (vals != null) foreach(string val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            bool val = obj.enableAnniversaryEvent;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            // loginIp, loginPort and loginAuthenToken are three separate fields (34 to 36), each
            // subject to its own default test. An empty IP with a nonzero port writes only the
            // port.
            string val = obj.loginIp;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // A port of 0 is treated as unset and omitted. 443, for example, is written as two
            // varint bytes after a two-byte header.
            int val = obj.loginPort;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.loginAuthenToken;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // keyValues and notices, fields 37 and 38, each emit one nested record per element,
            // with the same null-list behavior as the other lists.
            global::System.Collections.Generic.List<global::sylefen.TKeyValue> vals = obj.keyValues;
            if (vals != null) foreach(global::sylefen.TKeyValue val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Collections.Generic.List<global::sylefen.TNotice> vals = obj.notices;
            if (vals != null) foreach(global::sylefen.TNotice val in vals)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // chatReportCount is omitted when 0, like the other int32 members.
            int val = obj.chatReportCount;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            bool val = obj.changeChannel;
            if(val == true)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
                }
        }
        {
            // The test uses float equality, so -0f compares equal to 0f and is also omitted. NaN
            // is never equal to 0f, so a NaN ratio is written.
            float val = obj.hottimeGoldRatio;
            if (val != 0f)
            {
                // Fixed32 stores the float as exactly four little-endian bytes whatever its value.
                // The header (41 << 3) | 5 = 333 is itself two varint bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
            }
        }
        {
            float val = obj.hottimeEXPRatio;
            if (val != 0f)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
            }
        }
        {
            string val = obj.hottimeComment;
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        {
            // hottimeFrom and hottimeTo are 64-bit and are written as varints when nonzero. Small
            // positive values stay short on the wire, while negative values take ten bytes. Field
            // 44's header is (44 << 3) | 0 = 352.
            long val = obj.hottimeFrom;
            if (val != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        {
            long val = obj.hottimeTo;
            if (val != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
        }
        // This runs after every known field, so any extension data the object carries is appended
        // after field 45. Unrecognized fields kept from an earlier read can therefore round-trip.
        // Moving this call earlier would still produce valid protobuf, but it would change the
        // byte order of the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
