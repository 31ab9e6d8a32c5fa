/*
 * Declares protobuf-net message contracts. Each class is a plain property bag whose ProtoMember
 * tags tell the library which wire field number each property reads from and writes to. No class
 * has behaviour beyond its backing fields and an explicit IExtensible implementation, so
 * serialization is driven entirely by the attributes. Every property is optional, starts at the
 * value named in its DefaultValue attribute, and keeps that value when a payload lacks the field.
 * Several result classes repeat one layout, with an int status at tag 1 and a string message at
 * tag 2. Each instance owns its own extension store, and no state is shared between instances.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace sylefen {
    /// <summary>
    /// BuffAdded declares no members, so an instance serializes to an empty body unless its
    /// extension store holds retained unknown fields. Only the type chosen by the caller tells one
    /// empty message from another.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"BuffAdded")]
    public class BuffAdded : IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember tag. It stays null until the
        /// library asks for it with createIfMissing set, so instances that never meet unknown data
        /// allocate nothing here.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Being an explicit interface implementation keeps this off the public surface. The helper
        /// takes the field by ref so it can store a newly created extension in it. With
        /// createIfMissing false it returns the current value, which may be null. Retained unknown
        /// fields are written back on serialization, so a round trip through this type keeps fields
        /// the class does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// BuffRemoved is another empty message with the same extension plumbing as BuffAdded, and its
    /// body is empty apart from any retained unknown fields.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"BuffRemoved")]
    public class BuffRemoved : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// ChangeAllowObservation carries a single bool at tag 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeAllowObservation")]
    public class ChangeAllowObservation : IExtensible
    {
        /// <summary>
        /// The initial value and the DefaultValue are both false, and protobuf-net skips a member
        /// equal to its DefaultValue. So allow=false is never written, and a receiver cannot tell
        /// an explicit false from a missing field.
        /// </summary>
        private bool _allow = default(bool);
        [ProtoMember(1, IsRequired = false, Name=@"allow", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool allow { get { return _allow; } set { _allow = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// ChangeClanName carries one string at tag 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeClanName")]
    public class ChangeClanName : IExtensible
    {
        /// <summary>
        /// Starts as "" rather than null, so a reader that receives no name field sees an empty
        /// string. An empty name also equals the DefaultValue, so it is skipped on write.
        /// </summary>
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// This result combines the shared status/message pair with a nested clan object at tag 3.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeClanNameResult")]
    public class ChangeClanNameResult : IExtensible
    {
        private int _status = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A status of 0 is omitted as the default
        /// and 1 takes one byte, but -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        /// <summary>
        /// The TClan instance stays null when tag 3 is absent, and nothing is written for it while
        /// it is null. Code reading a deserialized result has to check clan for null before using
        /// it.
        /// </summary>
        private TClan _clan = null;
        [ProtoMember(3, IsRequired = false, Name=@"clan", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TClan clan { get { return _clan; } set { _clan = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// ChangePlayerMode carries a single int at tag 1. A mode of 0 is the default and is not
    /// written, so an explicit 0 and a missing field arrive the same way.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangePlayerMode")]
    public class ChangePlayerMode : IExtensible
    {
        private int _mode = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mode { get { return _mode; } set { _mode = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// CreateClan has the same one-string layout at tag 1 as ChangeClanName, so the two have
    /// identical wire bytes for the same name. Only the type the reader deserializes into separates
    /// them.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"CreateClan")]
    public class CreateClan : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// CreateClanResult holds only the shared status/message pair. A result with status 0 and an
    /// empty message serializes to an empty body.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"CreateClanResult")]
    public class CreateClanResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// CreateRoom has no members, and apart from retained unknown fields it serializes to zero
    /// bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"CreateRoom")]
    public class CreateRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// CreateRoomResult is empty like CreateRoom and carries no status field, so the message itself
    /// is its entire content.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"CreateRoomResult")]
    public class CreateRoomResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Four independent optional fields sit at tags 1 to 4. Each is skipped on write when it equals
    /// its default ("" or 0), so a request with only name set writes only tag 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"CreateSubRoom")]
    public class CreateSubRoom : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private int _mode = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mode { get { return _mode; } set { _mode = value; } }

        /// <summary>
        /// playerLimit is a varint whose default is 0. A value of 0 is not written and reads back
        /// as 0.
        /// </summary>
        private int _playerLimit = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"playerLimit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerLimit { get { return _playerLimit; } set { _playerLimit = value; } }

        /// <summary>
        /// Treated like the other strings: skipped when empty, and left as the initial "" when tag
        /// 4 is missing from the input.
        /// </summary>
        private string _secret = "";
        [ProtoMember(4, IsRequired = false, Name=@"secret", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string secret { get { return _secret; } set { _secret = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// GiftItemResult has the shared status and message at tags 1 and 2, plus itemID at tag 3.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GiftItemResult")]
    public class GiftItemResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        /// <summary>
        /// itemID is a varint. A value of 0 equals the DefaultValue, so it is never written.
        /// </summary>
        private int _itemID = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"itemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemID { get { return _itemID; } set { _itemID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// HitByUnit is an empty message whose body holds nothing but any retained unknown fields.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"HitByUnit")]
    public class HitByUnit : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// IncreaseClanMaxPlayers is an empty request, and the message type is its only content.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"IncreaseClanMaxPlayers")]
    public class IncreaseClanMaxPlayers : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// IncreaseClanMaxPlayersResult is also empty. Unlike other results it has no status or
    /// message, so nothing beyond the type reaches the reader.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"IncreaseClanMaxPlayersResult")]
    public class IncreaseClanMaxPlayersResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// InputCoupon carries one string at tag 1. An empty couponID is omitted from the output and
    /// reads back as "".
    /// </summary>
    [Serializable(), ProtoContract(Name=@"InputCoupon")]
    public class InputCoupon : IExtensible
    {
        private string _couponID = "";
        [ProtoMember(1, IsRequired = false, Name=@"couponID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string couponID { get { return _couponID; } set { _couponID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// InputCouponResult holds only the shared status/message pair at tags 1 and 2.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"InputCouponResult")]
    public class InputCouponResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// InviteClan carries a single string, userName, at tag 1, with the same empty-string handling
    /// as the other string fields.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"InviteClan")]
    public class InviteClan : IExtensible
    {
        private string _userName = "";
        [ProtoMember(1, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userName { get { return _userName; } set { _userName = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// InviteClanResult uses the same status/message layout as InputCouponResult and
    /// CreateClanResult.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"InviteClanResult")]
    public class InviteClanResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// JoinEvent has two strings at tags 1 and 2 that are read and written independently. Either
    /// can be absent, which leaves it at "".
    /// </summary>
    [Serializable(), ProtoContract(Name=@"JoinEvent")]
    public class JoinEvent : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// The deviceID field is written only when non-empty. A missing deviceID is
        /// indistinguishable from an empty one.
        /// </summary>
        private string _deviceID = "";
        [ProtoMember(2, IsRequired = false, Name=@"deviceID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string deviceID { get { return _deviceID; } set { _deviceID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// JoinEventResult is an empty message with only the extension store.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"JoinEventResult")]
    public class JoinEventResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// JoinRoomResult is an empty message, and its wire body is empty apart from retained unknown
    /// fields.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"JoinRoomResult")]
    public class JoinRoomResult : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// JoinSecretSubRoom pairs a 64-bit id at tag 1 with a string at tag 2.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"JoinSecretSubRoom")]
    public class JoinSecretSubRoom : IExtensible
    {
        /// <summary>
        /// The long is written as a varint. Positive ids take one to ten bytes depending on size,
        /// an id of 0 is not written at all, and negative ids always take ten bytes.
        /// </summary>
        private long _id = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private string _secret = "";
        [ProtoMember(2, IsRequired = false, Name=@"secret", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string secret { get { return _secret; } set { _secret = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// KickedByRoom is an empty message with the same IExtensible plumbing as the others.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"KickedByRoom")]
    public class KickedByRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// KickPlayerVoteStart is an empty message whose body is empty apart from retained unknown
    /// fields.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"KickPlayerVoteStart")]
    public class KickPlayerVoteStart : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// LabQueryInfo is an empty request, and the message type is its only content.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"LabQueryInfo")]
    public class LabQueryInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// LabQueryInfoResult wraps one TLab at tag 1 and has no status or message.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"LabQueryInfoResult")]
    public class LabQueryInfoResult : IExtensible
    {
        /// <summary>
        /// Stays null if tag 1 is absent, and nothing is written while it is null.
        /// </summary>
        private TLab _lab = null;
        [ProtoMember(1, IsRequired = false, Name=@"lab", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TLab lab { get { return _lab; } set { _lab = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// LabRequest carries one int at tag 1 and declares a nested enum of named values for it.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"LabRequest")]
    public class LabRequest : IExtensible
    {
        /// <summary>
        /// The field is declared int rather than Type, so the wire carries the raw number. Any int
        /// deserializes without error, including values outside 1 to 6, and converting it to Type
        /// is left to callers. The default 0 is not written and matches no Type member.
        /// </summary>
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each ProtoEnum Value fixes the number used for its member. The numbers, not the names,
        /// are what must stay stable between sender and receiver.
        /// </summary>
        [ProtoContract(Name=@"Type")]
        public enum Type
        {
            /// <summary>
            /// Numbering starts at 1, so 0, the default of the int field, maps to no member.
            /// </summary>
            [ProtoEnum(Name=@"RESEARCH", Value=1)]
            RESEARCH = 1,
            [ProtoEnum(Name=@"RESEARCH_IMMEDIATE", Value=2)]
            RESEARCH_IMMEDIATE = 2,
            [ProtoEnum(Name=@"LEVEL_UP", Value=3)]
            LEVEL_UP = 3,
            [ProtoEnum(Name=@"LEVEL_UP_IMMEDIATE", Value=4)]
            LEVEL_UP_IMMEDIATE = 4,
            [ProtoEnum(Name=@"REDUCE_RESEARCH_TIME", Value=5)]
            REDUCE_RESEARCH_TIME = 5,
            /// <summary>
            /// BUY_INF is the highest value at 6. A member added later needs a number not already
            /// used here.
            /// </summary>
            [ProtoEnum(Name=@"BUY_INF", Value=6)]
            BUY_INF = 6,
        }
    }

    /// <summary>
    /// LabResult has the shared status/message pair plus a TLab at tag 3, the same nested type that
    /// LabQueryInfoResult carries at tag 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"LabResult")]
    public class LabResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        /// <summary>
        /// Same tag-3 nested-message handling as clan in ChangeClanNameResult: it is null when
        /// absent, so readers check it before use.
        /// </summary>
        private TLab _lab = null;
        [ProtoMember(3, IsRequired = false, Name=@"lab", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TLab lab { get { return _lab; } set { _lab = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// LeaveRoom is an empty message, and apart from retained unknown fields it serializes to zero
    /// bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"LeaveRoom")]
    public class LeaveRoom : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
