/*
 * Defines the messages that protobuf-net reads and writes. Each is a plain class whose ProtoMember
 * numbers and DataFormat settings fix its Protocol Buffers wire layout. A sender fills an
 * instance's properties and hands it to protobuf-net. The receiver gets a freshly constructed
 * instance, so any field not on the wire keeps its initializer value: 0, false, "", null or an
 * empty list. Many classes share one shape, an int status at field 1 and a string message at field
 * 2, though WeaponUpgradeResult puts status at field 2. The classes hold no logic and share no
 * state; their contract is the field numbers and formats.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace sylefen {
    /// <summary>
    /// Carries a single 64-bit id. The ProtoContract Name only feeds schema text that protobuf-net
    /// can generate and does not reach the binary, so renaming it changes no encoded bytes.
    /// Changing a ProtoMember number does change them.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AcceptClanInvite")]
    public class AcceptClanInvite : IExtensible
    {
        /// <summary>
        /// Encoded as a plain varint because of TwosComplement. A clanID of 150 is written as tag
        /// 0x08 followed by 0x96 0x01, three bytes in all. A negative id such as -1 is
        /// sign-extended to ten varint bytes, eleven with the tag. With IsRequired false and a
        /// DefaultValue of 0, an id of 0 is not written at all.
        /// </summary>
        private long _clanID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"clanID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long clanID { get { return _clanID; } set { _clanID = value; } }

        /// <summary>
        /// Storage for fields that arrive with numbers this class does not declare.
        /// GetExtensionObject passes the field by ref so that Extensible.GetExtensionObject can
        /// create the store lazily when createIfMissing is true and return the existing one
        /// otherwise. Keeping it means unknown fields read from a newer peer are written back out
        /// unchanged on re-serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Result shape used by many classes here: an int status at field 1 and a string message at
    /// field 2. Both are omitted when they equal their defaults, so status 0 with an empty message
    /// serializes to zero bytes. Status 3 with message "ok" becomes 08 03 12 02 6F 6B, six bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AcceptClanInviteResult")]
    public class AcceptClanInviteResult : IExtensible
    {
        /// <summary>
        /// The reader cannot tell a status of 0 that was sent from one that was left out, because
        /// protobuf-net skips a value equal to its DefaultValue and the initializer supplies 0 on
        /// read. Code that gives 0 a meaning relies on this equivalence.
        /// </summary>
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// Initialized to "" rather than null, so a received instance whose message was not sent
        /// still returns a usable empty string. A non-empty string is written as tag 0x12, a varint
        /// byte length, then its UTF-8 bytes.
        /// </summary>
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
    /// Identifies the target by a string userID, a long playerID and a name, at fields 1 to 3.
    /// Nothing here requires any of them to be set. A receiver sees "" or 0 for each omitted one
    /// and has to decide which identifier to use.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AddFriend")]
    public class AddFriend : IExtensible
    {
        private string _userID = "";
        [ProtoMember(1, IsRequired = false, Name=@"userID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userID { get { return _userID; } set { _userID = value; } }

        /// <summary>
        /// A playerID of 1000 encodes as tag 0x10 followed by E8 07. Ids up to 127 need one byte,
        /// and each further 7 bits of magnitude adds another byte.
        /// </summary>
        private long _playerID = default(long);
        [ProtoMember(2, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status and message for the AddFriend exchange. Encodes the same way as
    /// AcceptClanInviteResult, so the bytes alone do not say which of the two was sent; the type
    /// has to be known from outside the payload.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AddFriendResult")]
    public class AddFriendResult : IExtensible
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
    /// Carries a userID, a password and a list of command strings. All three travel as
    /// length-prefixed UTF-8 strings in the order of their field numbers.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AdminCommand")]
    public class AdminCommand : IExtensible
    {
        private string _userID = "";
        [ProtoMember(1, IsRequired = false, Name=@"userID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userID { get { return _userID; } set { _userID = value; } }

        private string _password = "";
        [ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string password { get { return _password; } set { _password = value; } }

        /// <summary>
        /// Readonly with no setter, so protobuf-net fills it by adding to the list that already
        /// exists. A fresh instance starts empty. Merging into an instance that already holds
        /// entries appends after them rather than replacing them. The list is unpacked: each string
        /// gets its own tag 0x1A, so ["ab", "c"] costs 1+1+2 plus 1+1+1, seven bytes. Element order
        /// is preserved on the wire.
        /// </summary>
        private readonly List<string> _command = new List<string>();
        [ProtoMember(3, Name=@"command", DataFormat = DataFormat.Default)]
        public List<string> command { get { return _command; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Adds a free-form string data field at number 3 to the usual status and message. An empty
    /// data string is omitted like the others, so a reader cannot distinguish an empty result from
    /// one that was not sent.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AdminCommandResult")]
    public class AdminCommandResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private string _data = "";
        [ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string data { get { return _data; } set { _data = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries an int type, a text string and two long parameters. Only fields that differ from 0
    /// or "" are written. An alert with type 2 and param2 5 and nothing else becomes 08 02 20 05,
    /// four bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"Alert")]
    public class Alert : IExtensible
    {
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        private string _text = "";
        [ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string text { get { return _text; } set { _text = value; } }

        /// <summary>
        /// These parameters are 64-bit here, while GiftItem.param1 is an int. Values above 2^31-1
        /// fit in this field but not in that one.
        /// </summary>
        private long _param1 = default(long);
        [ProtoMember(3, IsRequired = false, Name=@"param1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long param1 { get { return _param1; } set { _param1 = value; } }

        private long _param2 = default(long);
        [ProtoMember(4, IsRequired = false, Name=@"param2", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long param2 { get { return _param2; } set { _param2 = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a player id with a yes/no choice. A false accept is the default and is not written, so
    /// a decline to player 7 encodes only 08 07.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AnswerBestFriend")]
    public class AnswerBestFriend : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        /// <summary>
        /// A bool with DataFormat.Default is a varint. true is written as tag 0x10 then 0x01. false
        /// is skipped because it equals the DefaultValue.
        /// </summary>
        private bool _accept = default(bool);
        [ProtoMember(2, IsRequired = false, Name=@"accept", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool accept { get { return _accept; } set { _accept = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status and message only. With no payload beyond the pair, any detail about the answer has to
    /// travel in message or be inferred from status.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AnswerBestFriendResult")]
    public class AnswerBestFriendResult : IExtensible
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
    /// Same field numbers and types as AnswerBestFriend, so the two produce identical bytes for
    /// identical values. Whatever dispatches incoming data must carry the message type separately.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AnswerConfession")]
    public class AnswerConfession : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private bool _accept = default(bool);
        [ProtoMember(2, IsRequired = false, Name=@"accept", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool accept { get { return _accept; } set { _accept = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same two-field result shape. A negative status such as -2 costs eleven bytes because
    /// TwosComplement sign-extends negative ints to ten varint bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"AnswerConfessionResult")]
    public class AnswerConfessionResult : IExtensible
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
    /// Names the target only by its long playerID. Sending 0 is indistinguishable from sending
    /// nothing.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"BanClanMember")]
    public class BanClanMember : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status and message for a ban. Both default to values that are omitted, so an all-default
    /// reply is an empty byte sequence.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"BanClanMemberResult")]
    public class BanClanMemberResult : IExtensible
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
    /// Declares no fields, so the instance itself is the whole signal. It serializes to zero bytes
    /// unless the extension store holds unknown fields. Deserializing an empty buffer yields a
    /// fresh instance.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"DestroyClan")]
    public class DestroyClan : IExtensible
    {
        /// <summary>
        /// The only state this class has. Data read from a peer that sent numbered fields this
        /// class lacks is kept here and re-emitted on write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result. A status of 200 is written as 08 C8 01.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"DestroyClanResult")]
    public class DestroyClanResult : IExtensible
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
    /// Two ints, answer at field 1 and selection at field 2. Both default to 0, so a selection of 0
    /// is never written. The receiver reads 0 whether the index was 0 or missing.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"DialogAnswer")]
    public class DialogAnswer : IExtensible
    {
        private int _answer = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"answer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int answer { get { return _answer; } set { _answer = value; } }

        private int _selection = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"selection", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int selection { get { return _selection; } set { _selection = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less marker. Its encoded form is empty, the same as every other field-less class here,
    /// so only external framing identifies it.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"DialogEnd")]
    public class DialogEnd : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An emblem id plus an unequip flag. With unequip left false only the id is written: emblem 12
    /// becomes 08 0C.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"EquipEmblem")]
    public class EquipEmblem : IExtensible
    {
        private int _emblemID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"emblemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int emblemID { get { return _emblemID; } set { _emblemID = value; } }

        private bool _unequip = default(bool);
        [ProtoMember(2, IsRequired = false, Name=@"unequip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool unequip { get { return _unequip; } set { _unequip = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same status and message pair as the other results. A status of 1 with no message is 08 01.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"EquipEmblemResult")]
    public class EquipEmblemResult : IExtensible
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
    /// A name string, a list of floats and an int fieldID. Nothing here fixes how many floats
    /// position must hold.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"EventTouched")]
    public class EventTouched : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// FixedSize makes each float a raw 4-byte little-endian IEEE 754 value. The list is
        /// unpacked, so [1.0, 0.5] is written as 15 00 00 80 3F 15 00 00 00 3F, ten bytes. Because
        /// the list has no setter, reading into an instance that already holds values appends to
        /// them.
        /// </summary>
        private readonly List<float> _position = new List<float>();
        [ProtoMember(2, Name=@"position", DataFormat = DataFormat.FixedSize)]
        public List<float> position { get { return _position; } }

        /// <summary>
        /// A plain varint int. Field 0 is the default and is therefore not sent.
        /// </summary>
        private int _fieldID = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"fieldID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fieldID { get { return _fieldID; } set { _fieldID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int type plus a list of int parameters whose count is not fixed here.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"FireCustomEvent")]
    public class FireCustomEvent : IExtensible
    {
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// Named with @ because params is a C# keyword. The wire name stays "params". Each element
        /// is its own tag-and-varint pair at field 2: [5, 300] becomes 10 05 10 AC 02, five bytes.
        /// </summary>
        private readonly List<int> _params = new List<int>();
        [ProtoMember(2, Name=@"params", DataFormat = DataFormat.TwosComplement)]
        public List<int> @params { get { return _params; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less request. An empty payload carries no arguments.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GetClan")]
    public class GetClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status, message and an optional nested clan at field 3.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GetClanResult")]
    public class GetClanResult : IExtensible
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
        /// Starts as null and is left null when field 3 is absent, so readers must check it before
        /// use. When present it is written length-prefixed with tag 0x1A, and null is not written.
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
    /// Identifies a unit by a 32-bit int. ShotSkill, ShowDamage and StopSkill use a 64-bit long for
    /// unitID instead, and Say and this class use int; values outside int range cannot pass through
    /// here.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GetDropItem")]
    public class GetDropItem : IExtensible
    {
        private int _unitID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"unitID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int unitID { get { return _unitID; } set { _unitID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries only a list of int ids. An empty list writes nothing, so an instance with no ids has
    /// an empty payload.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GetEmblemAlert")]
    public class GetEmblemAlert : IExtensible
    {
        /// <summary>
        /// Unpacked, so [1, 2, 3] is written as 08 01 08 02 08 03, six bytes.
        /// </summary>
        private readonly List<int> _emblemIDs = new List<int>();
        [ProtoMember(1, Name=@"emblemIDs", DataFormat = DataFormat.TwosComplement)]
        public List<int> emblemIDs { get { return _emblemIDs; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less request whose data comes back in a separate message with status, message and
    /// player lists.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GetFriends")]
    public class GetFriends : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The largest result here: status, message, two player lists, one optional player, a comment
    /// string and a flag. Fields 3 and 7 are both lists of the same nested type but stay separate
    /// because they have different numbers.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GetFriendsResult")]
    public class GetFriendsResult : IExtensible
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
        /// Each element is written as its own length-prefixed entry with tag 0x1A, and order is
        /// kept. Reading into an instance that already holds players appends to the list.
        /// </summary>
        private readonly List<TPlayer> _players = new List<TPlayer>();
        [ProtoMember(3, Name=@"players", DataFormat = DataFormat.Default)]
        public List<TPlayer> players { get { return _players; } }

        /// <summary>
        /// Null unless field 4 is present. A reader must check for null before use, whatever
        /// showRecommendFriend says, since nothing here ties the flag to this field.
        /// </summary>
        private TPlayer _recommended = null;
        [ProtoMember(4, IsRequired = false, Name=@"recommended", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer recommended { get { return _recommended; } set { _recommended = value; } }

        private string _myComment = "";
        [ProtoMember(5, IsRequired = false, Name=@"myComment", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string myComment { get { return _myComment; } set { _myComment = value; } }

        /// <summary>
        /// A false flag is not written, so its absence reads as false.
        /// </summary>
        private bool _showRecommendFriend = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"showRecommendFriend", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool showRecommendFriend { get { return _showRecommendFriend; } set { _showRecommendFriend = value; } }

        /// <summary>
        /// Field 7, written with tag 0x3A per element. Empty by default.
        /// </summary>
        private readonly List<TPlayer> _incomingPlayers = new List<TPlayer>();
        [ProtoMember(7, Name=@"incomingPlayers", DataFormat = DataFormat.Default)]
        public List<TPlayer> incomingPlayers { get { return _incomingPlayers; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Eight fields at numbers 1 to 8 mixing ints, two strings, a list of ints, a long and a bool.
    /// Every scalar is omitted at its default.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"GiftItem")]
    public class GiftItem : IExtensible
    {
        private int _dataID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dataID { get { return _dataID; } set { _dataID = value; } }

        private int _param1 = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"param1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int param1 { get { return _param1; } set { _param1 = value; } }

        /// <summary>
        /// Both strings are carried as length-prefixed UTF-8 and nothing in this class inspects or
        /// links them. Whatever checking applies happens in the code that reads them.
        /// </summary>
        private string _signedData = "";
        [ProtoMember(3, IsRequired = false, Name=@"signedData", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string signedData { get { return _signedData; } set { _signedData = value; } }

        private string _signature = "";
        [ProtoMember(4, IsRequired = false, Name=@"signature", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string signature { get { return _signature; } set { _signature = value; } }

        /// <summary>
        /// A plain int field at number 5. Its default 0 is not written.
        /// </summary>
        private int _option = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"option", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int option { get { return _option; } set { _option = value; } }

        /// <summary>
        /// Unpacked repeated int at field 6, tag 0x30 per element. It has no setter, so a second
        /// read into the same instance appends to it.
        /// </summary>
        private readonly List<int> _setItemID = new List<int>();
        [ProtoMember(6, Name=@"setItemID", DataFormat = DataFormat.TwosComplement)]
        public List<int> setItemID { get { return _setItemID; } }

        /// <summary>
        /// Field 7 is a long, so ids beyond the 32-bit range fit. An id of 16384 takes three varint
        /// bytes, 80 80 01.
        /// </summary>
        private long _targetID = default(long);
        [ProtoMember(7, IsRequired = false, Name=@"targetID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long targetID { get { return _targetID; } set { _targetID = value; } }

        /// <summary>
        /// A bool at field 8. Only true is written, as 40 01.
        /// </summary>
        private bool _onestore = default(bool);
        [ProtoMember(8, IsRequired = false, Name=@"onestore", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool onestore { get { return _onestore; } set { _onestore = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less request. Like the other empty types, it encodes to nothing.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"MakePublic")]
    public class MakePublic : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result: status at 1, message at 2.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"MakePublicResult")]
    public class MakePublicResult : IExtensible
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
    /// A list of nested unit records and nothing else. A zero-length list writes no bytes, so a
    /// message with no units is empty on the wire.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"MultiUnitJoined")]
    public class MultiUnitJoined : IExtensible
    {
        /// <summary>
        /// Each unit is length-prefixed under tag 0x0A, in list order.
        /// </summary>
        private readonly List<TUnit> _units = new List<TUnit>();
        [ProtoMember(1, Name=@"units", DataFormat = DataFormat.Default)]
        public List<TUnit> units { get { return _units; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A name with two int qualifiers, type and lang. An empty name is omitted, as are zeros.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NameCheck")]
    public class NameCheck : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private int _type = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// A plain int. Nothing here constrains its range.
        /// </summary>
        private int _lang = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"lang", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lang { get { return _lang; } set { _lang = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result for the name check. Only status and message come back; the checked name is
    /// not echoed.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NameCheckResult")]
    public class NameCheckResult : IExtensible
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
    /// Field-less marker. Its meaning comes entirely from its type.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NpcEnded")]
    public class NpcEnded : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Another field-less marker. Its encoded form is empty and equals NpcEnded's, so only external
    /// framing tells them apart.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NpcNext")]
    public class NpcNext : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two strings at fields 1 and 2. A missing name reads back as "".
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NpcSay")]
    public class NpcSay : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private string _text = "";
        [ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string text { get { return _text; } set { _text = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A list of option strings and a selected index. Nothing here requires selected to be less
    /// than options.Count or non-negative. Index 0 is never written because it is the default.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NpcSelect")]
    public class NpcSelect : IExtensible
    {
        /// <summary>
        /// Each option is its own tag 0x0A entry, and order is preserved, which matters if selected
        /// indexes into this list.
        /// </summary>
        private readonly List<string> _options = new List<string>();
        [ProtoMember(1, Name=@"options", DataFormat = DataFormat.Default)]
        public List<string> options { get { return _options; } }

        private int _selected = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"selected", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int selected { get { return _selected; } set { _selected = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Only a list of nested item records.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"NpcShop")]
    public class NpcShop : IExtensible
    {
        private readonly List<TItem> _items = new List<TItem>();
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<TItem> items { get { return _items; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One float at field 1 in FixedSize form: 1.0 becomes 0D 00 00 80 3F, five bytes. A time of
    /// exactly 0.0 is not sent.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"Ping")]
    public class Ping : IExtensible
    {
        private float _time = default(float);
        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float time { get { return _time; } set { _time = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two unpacked lists and a float. Nothing in this class keeps playerID and ping the same
    /// length; a reader pairing them by index must handle a mismatch.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"PlayerPingUpdated")]
    public class PlayerPingUpdated : IExtensible
    {
        /// <summary>
        /// Each id is written as tag 0x08 plus a varint, one entry per element.
        /// </summary>
        private readonly List<long> _playerID = new List<long>();
        [ProtoMember(1, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        public List<long> playerID { get { return _playerID; } }

        private readonly List<int> _ping = new List<int>();
        [ProtoMember(2, Name=@"ping", DataFormat = DataFormat.TwosComplement)]
        public List<int> ping { get { return _ping; } }

        /// <summary>
        /// A float here, whereas SyncPing.time is a long varint. The two time fields do not share a
        /// unit or a representation.
        /// </summary>
        private float _time = default(float);
        [ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float time { get { return _time; } set { _time = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps one optional nested player record. When field 1 is absent the property stays null.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"PlayerUpdated")]
    public class PlayerUpdated : IExtensible
    {
        private TPlayer _player = null;
        [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer player { get { return _player; } set { _player = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries a single item id.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"QueryBuyItem")]
    public class QueryBuyItem : IExtensible
    {
        private int _itemID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemID { get { return _itemID; } set { _itemID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status and message plus itemID, price and nextLevel at fields 3 to 5. Any of the three ints
    /// that equals 0 is left out, so a price of 0 and a missing price read the same.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"QueryBuyItemResult")]
    public class QueryBuyItemResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private int _itemID = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"itemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemID { get { return _itemID; } set { _itemID = value; } }

        /// <summary>
        /// A price of 1000 costs three bytes: 20 E8 07.
        /// </summary>
        private int _price = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"price", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int price { get { return _price; } set { _price = value; } }

        private int _nextLevel = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"nextLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int nextLevel { get { return _nextLevel; } set { _nextLevel = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A query keyed by an int type, a string value, an int accountType and an int lang.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"QueryPlayer")]
    public class QueryPlayer : IExtensible
    {
        /// <summary>
        /// Typed as int rather than the nested Type enum, so protobuf-net writes whatever integer
        /// is set. Mapping it to the enum is left to the caller by a cast.
        /// </summary>
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// Inside this setter, value is the setter's implicit parameter, not the property of the
        /// same name, so the assignment stores the incoming string.
        /// </summary>
        private string _value = "";
        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string value { get { return _value; } set { _value = value; } }

        private int _accountType = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"accountType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int accountType { get { return _accountType; } set { _accountType = value; } }

        private int _lang = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"lang", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lang { get { return _lang; } set { _lang = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Declares named values for the query kind with ProtoEnum values matching their C# values.
        /// No property in this class is declared with this enum type, so it only serves code that
        /// casts the int type field.
        /// </summary>
        [ProtoContract(Name=@"Type")]
        public enum Type
        {
            [ProtoEnum(Name=@"PlayerTypeEmail", Value=1)]
            PlayerTypeEmail = 1,
            [ProtoEnum(Name=@"PlayerTypeMobile", Value=2)]
            PlayerTypeMobile = 2,
            [ProtoEnum(Name=@"PlayerTypeTid", Value=3)]
            PlayerTypeTid = 3,
            [ProtoEnum(Name=@"NICKNAME", Value=1)]
            NICKNAME = 1,
        }
    }

    /// <summary>
    /// Status, message and an optional nested player that stays null when field 3 is absent.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"QueryPlayerResult")]
    public class QueryPlayerResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private TPlayer _player = null;
        [ProtoMember(3, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer player { get { return _player; } set { _player = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Names the friend by long playerID only.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RemoveFriend")]
    public class RemoveFriend : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result with nothing else to carry back.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RemoveFriendResult")]
    public class RemoveFriendResult : IExtensible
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
    /// Carries the requested name as one string.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"Rename")]
    public class Rename : IExtensible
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
    /// Status, message and the player record after the rename, at field 3. It is null when that
    /// field is absent.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RenameResult")]
    public class RenameResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private TPlayer _player = null;
        [ProtoMember(3, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer player { get { return _player; } set { _player = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single int post id. Id 0 is not sent and reads back as 0.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestGetPost")]
    public class RequestGetPost : IExtensible
    {
        private int _postID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"postID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int postID { get { return _postID; } set { _postID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Echoes postID at field 3 and adds two ints at fields 4 and 5. Each is skipped at 0.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestGetPostResult")]
    public class RequestGetPostResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private int _postID = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"postID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int postID { get { return _postID; } set { _postID = value; } }

        private int _gachaSkinID = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"gachaSkinID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gachaSkinID { get { return _gachaSkinID; } set { _gachaSkinID = value; } }

        /// <summary>
        /// A count of 7 is written as 28 07.
        /// </summary>
        private int _gachaSkinDayCount = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"gachaSkinDayCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gachaSkinDayCount { get { return _gachaSkinDayCount; } set { _gachaSkinDayCount = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Target player by long id.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestKickPlayer")]
    public class RequestKickPlayer : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less request.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestPostbox")]
    public class RequestPostbox : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status, message and an unpacked list of nested post records at field 3, tag 0x1A per
    /// element.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestPostboxResult")]
    public class RequestPostboxResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private readonly List<TPost> _posts = new List<TPost>();
        [ProtoMember(3, Name=@"posts", DataFormat = DataFormat.Default)]
        public List<TPost> posts { get { return _posts; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single string cookie. An empty cookie is not written and reads back as "".
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestValidateApk")]
    public class RequestValidateApk : IExtensible
    {
        private string _cookie = "";
        [ProtoMember(1, IsRequired = false, Name=@"cookie", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string cookie { get { return _cookie; } set { _cookie = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result: status at 1, message at 2.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RequestValidateApkResult")]
    public class RequestValidateApkResult : IExtensible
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
    /// Same layout as PlayerUpdated, so equal contents give equal bytes and only the declared type
    /// distinguishes them.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RoomPlayerUpdated")]
    public class RoomPlayerUpdated : IExtensible
    {
        private TPlayer _player = null;
        [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer player { get { return _player; } set { _player = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Eight fields. type, unitID and playerID are varints, color is an unsigned varint, and the
    /// other four are strings. Any of them left at 0 or "" is omitted, so a message carrying only
    /// text "hi" is 1A 02 68 69.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"Say")]
    public class Say : IExtensible
    {
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// An unsigned 32-bit value written as a varint. 0xFFFFFFFF takes five bytes (FF FF FF FF
        /// 0F), one more than a fixed 32-bit encoding would.
        /// </summary>
        private uint _color = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"color", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint color { get { return _color; } set { _color = value; } }

        private string _text = "";
        [ProtoMember(3, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string text { get { return _text; } set { _text = value; } }

        /// <summary>
        /// unitID is an int here while playerID at field 7 is a long, so the two ids have different
        /// ranges.
        /// </summary>
        private int _unitID = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"unitID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int unitID { get { return _unitID; } set { _unitID = value; } }

        private string _unitName = "";
        [ProtoMember(5, IsRequired = false, Name=@"unitName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string unitName { get { return _unitName; } set { _unitName = value; } }

        private string _emoticonName = "";
        [ProtoMember(6, IsRequired = false, Name=@"emoticonName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string emoticonName { get { return _emoticonName; } set { _emoticonName = value; } }

        private long _playerID = default(long);
        [ProtoMember(7, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private string _targetName = "";
        [ProtoMember(8, IsRequired = false, Name=@"targetName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string targetName { get { return _targetName; } set { _targetName = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Names the recipient by long id only.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SendConfession")]
    public class SendConfession : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SendConfessionResult")]
    public class SendConfessionResult : IExtensible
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
    /// Names the chosen player by long id. Its bytes match SendConfession for the same id.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SendSelectBestFriend")]
    public class SendSelectBestFriend : IExtensible
    {
        private long _playerID = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID { get { return _playerID; } set { _playerID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result with the same layout as SendConfessionResult.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SendSelectBestFriendResult")]
    public class SendSelectBestFriendResult : IExtensible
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
    /// A single comment string at field 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetClanComment")]
    public class SetClanComment : IExtensible
    {
        private string _comment = "";
        [ProtoMember(1, IsRequired = false, Name=@"comment", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string comment { get { return _comment; } set { _comment = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A userID string, an int permission and a userName string. Permission 0 is the default and is
    /// not written.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetClanMemberAs")]
    public class SetClanMemberAs : IExtensible
    {
        private string _userID = "";
        [ProtoMember(1, IsRequired = false, Name=@"userID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userID { get { return _userID; } set { _userID = value; } }

        private int _permission = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"permission", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int permission { get { return _permission; } set { _permission = value; } }

        private string _userName = "";
        [ProtoMember(3, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userName { get { return _userName; } set { _userName = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetClanMemberAsResult")]
    public class SetClanMemberAsResult : IExtensible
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
    /// A description plus five game parameters. Each int or bool is left out at 0 or false, so a
    /// receiver cannot distinguish an explicit 0 from an unsent one.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetCustomSetting")]
    public class SetCustomSetting : IExtensible
    {
        private string _desc = "";
        [ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desc { get { return _desc; } set { _desc = value; } }

        /// <summary>
        /// A plain int. No bound is enforced here.
        /// </summary>
        private int _maxPlayers = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"maxPlayers", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxPlayers { get { return _maxPlayers; } set { _maxPlayers = value; } }

        private int _humanSight = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"humanSight", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int humanSight { get { return _humanSight; } set { _humanSight = value; } }

        /// <summary>
        /// Only true is written, as 20 01.
        /// </summary>
        private bool _allowArrow = default(bool);
        [ProtoMember(4, IsRequired = false, Name=@"allowArrow", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool allowArrow { get { return _allowArrow; } set { _allowArrow = value; } }

        private int _gameMode = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"gameMode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gameMode { get { return _gameMode; } set { _gameMode = value; } }

        private int _gameTime = default(int);
        [ProtoMember(6, IsRequired = false, Name=@"gameTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gameTime { get { return _gameTime; } set { _gameTime = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One string at field 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetFriendComment")]
    public class SetFriendComment : IExtensible
    {
        private string _text = "";
        [ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string text { get { return _text; } set { _text = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetFriendCommentResult")]
    public class SetFriendCommentResult : IExtensible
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
    /// Two ints, map and round. Both are omitted at 0.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetGameSetting")]
    public class SetGameSetting : IExtensible
    {
        private int _map = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"map", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int map { get { return _map; } set { _map = value; } }

        private int _round = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"round", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int round { get { return _round; } set { _round = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetGameSettingResult")]
    public class SetGameSettingResult : IExtensible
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
    /// Identifies the friend by userID string rather than by numeric id.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetRecommendFriend")]
    public class SetRecommendFriend : IExtensible
    {
        private string _userID = "";
        [ProtoMember(1, IsRequired = false, Name=@"userID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userID { get { return _userID; } set { _userID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetRecommendFriendResult")]
    public class SetRecommendFriendResult : IExtensible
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
    /// A skill id, a long unit id, two float lists and two trailing scalars. position and direction
    /// use FixedSize, so each component is four bytes plus a tag.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ShotSkill")]
    public class ShotSkill : IExtensible
    {
        private int _skillID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"skillID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillID { get { return _skillID; } set { _skillID = value; } }

        private long _unitID = default(long);
        [ProtoMember(2, IsRequired = false, Name=@"unitID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long unitID { get { return _unitID; } set { _unitID = value; } }

        /// <summary>
        /// Three components take 15 bytes, each being 1D plus four little-endian float bytes. The
        /// length is not checked here.
        /// </summary>
        private readonly List<float> _position = new List<float>();
        [ProtoMember(3, Name=@"position", DataFormat = DataFormat.FixedSize)]
        public List<float> position { get { return _position; } }

        /// <summary>
        /// Same encoding as position, under field 4 with tag 0x25.
        /// </summary>
        private readonly List<float> _direction = new List<float>();
        [ProtoMember(4, Name=@"direction", DataFormat = DataFormat.FixedSize)]
        public List<float> direction { get { return _direction; } }

        private int _arrowSkinID = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"arrowSkinID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int arrowSkinID { get { return _arrowSkinID; } set { _arrowSkinID = value; } }

        /// <summary>
        /// Only true is written, as 30 01.
        /// </summary>
        private bool _special = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"special", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool special { get { return _special; } set { _special = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int value, a critical flag and a long unit id. A damage value of 0 is not written.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ShowDamage")]
    public class ShowDamage : IExtensible
    {
        /// <summary>
        /// Inside this setter, value is the implicit parameter, so the incoming int is stored.
        /// </summary>
        private int _value = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int value { get { return _value; } set { _value = value; } }

        private bool _critical = default(bool);
        [ProtoMember(2, IsRequired = false, Name=@"critical", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool critical { get { return _critical; } set { _critical = value; } }

        private long _unitID = default(long);
        [ProtoMember(3, IsRequired = false, Name=@"unitID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long unitID { get { return _unitID; } set { _unitID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A list of nested effect records and an optional sound string.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ShowEffect")]
    public class ShowEffect : IExtensible
    {
        /// <summary>
        /// Each effect is length-prefixed under tag 0x0A.
        /// </summary>
        private readonly List<TEffect> _effects = new List<TEffect>();
        [ProtoMember(1, Name=@"effects", DataFormat = DataFormat.Default)]
        public List<TEffect> effects { get { return _effects; } }

        private string _sound = "";
        [ProtoMember(2, IsRequired = false, Name=@"sound", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sound { get { return _sound; } set { _sound = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A skill id and two unpacked lists, long unitIDs and int directions. Nothing here keeps their
    /// lengths equal, so a reader pairing them by index must allow for a mismatch.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SkillAttacked")]
    public class SkillAttacked : IExtensible
    {
        private int _skillID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"skillID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillID { get { return _skillID; } set { _skillID = value; } }

        private readonly List<long> _unitIDs = new List<long>();
        [ProtoMember(2, Name=@"unitIDs", DataFormat = DataFormat.TwosComplement)]
        public List<long> unitIDs { get { return _unitIDs; } }

        /// <summary>
        /// A negative direction such as -1 costs eleven bytes, tag 0x18 plus ten varint bytes.
        /// </summary>
        private readonly List<int> _directions = new List<int>();
        [ProtoMember(3, Name=@"directions", DataFormat = DataFormat.TwosComplement)]
        public List<int> directions { get { return _directions; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single string naming the field.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"StartGame")]
    public class StartGame : IExtensible
    {
        private string _fieldName = "";
        [ProtoMember(1, IsRequired = false, Name=@"fieldName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string fieldName { get { return _fieldName; } set { _fieldName = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same first four fields, numbers and formats as ShotSkill, without arrowSkinID and special.
    /// Data written as ShotSkill and read as StopSkill would keep fields 5 and 6 in the extension
    /// store.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"StopSkill")]
    public class StopSkill : IExtensible
    {
        private int _skillID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"skillID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillID { get { return _skillID; } set { _skillID = value; } }

        private long _unitID = default(long);
        [ProtoMember(2, IsRequired = false, Name=@"unitID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long unitID { get { return _unitID; } set { _unitID = value; } }

        private readonly List<float> _position = new List<float>();
        [ProtoMember(3, Name=@"position", DataFormat = DataFormat.FixedSize)]
        public List<float> position { get { return _position; } }

        private readonly List<float> _direction = new List<float>();
        [ProtoMember(4, Name=@"direction", DataFormat = DataFormat.FixedSize)]
        public List<float> direction { get { return _direction; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A long time written as a varint. A value near 10^12 takes six bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SyncPing")]
    public class SyncPing : IExtensible
    {
        private long _time = default(long);
        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long time { get { return _time; } set { _time = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less reply. Its payload is empty.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SyncPong")]
    public class SyncPong : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An int effect id and two int coordinates. A coordinate of 0 is not written, so an effect at
    /// the origin sends only its id.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"TEffect")]
    public class TEffect : IExtensible
    {
        private int _effectID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"effectID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int effectID { get { return _effectID; } set { _effectID = value; } }

        private int _x = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int x { get { return _x; } set { _x = value; } }

        private int _y = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int y { get { return _y; } set { _y = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Nine fields at numbers 1 to 9: six ints, a float discount, a bool and a string.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"TLab")]
    public class TLab : IExtensible
    {
        private int _level = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        /// <summary>
        /// A plain int. Its default 0 is none of the nested Status values, which start at 1, so an
        /// absent status reads as 0, not DEFAULT.
        /// </summary>
        private int _status = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private int _completeTime = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"completeTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int completeTime { get { return _completeTime; } set { _completeTime = value; } }

        private int _itemID = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"itemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemID { get { return _itemID; } set { _itemID = value; } }

        /// <summary>
        /// FixedSize float at field 5. A discount of 0.5 is written as 2D 00 00 00 3F. A discount
        /// of 0.0 is not written.
        /// </summary>
        private float _discount = default(float);
        [ProtoMember(5, IsRequired = false, Name=@"discount", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float discount { get { return _discount; } set { _discount = value; } }

        private bool _condition = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"condition", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool condition { get { return _condition; } set { _condition = value; } }

        private string _conditionDesc = "";
        [ProtoMember(7, IsRequired = false, Name=@"conditionDesc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string conditionDesc { get { return _conditionDesc; } set { _conditionDesc = value; } }

        private int _reresearchCount = default(int);
        [ProtoMember(8, IsRequired = false, Name=@"reresearchCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reresearchCount { get { return _reresearchCount; } set { _reresearchCount = value; } }

        private int _reresearchPrice = default(int);
        [ProtoMember(9, IsRequired = false, Name=@"reresearchPrice", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reresearchPrice { get { return _reresearchPrice; } set { _reresearchPrice = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Names the values 1 to 4 for use against the int status field by cast. protobuf-net does
        /// not apply this enum to that field on its own.
        /// </summary>
        [ProtoContract(Name=@"Status")]
        public enum Status
        {
            [ProtoEnum(Name=@"DEFAULT", Value=1)]
            DEFAULT = 1,
            [ProtoEnum(Name=@"RESEARCHING", Value=2)]
            RESEARCHING = 2,
            [ProtoEnum(Name=@"WAITING", Value=3)]
            WAITING = 3,
            [ProtoEnum(Name=@"UPGRADING", Value=4)]
            UPGRADING = 4,
        }
    }

    /// <summary>
    /// An int id, an int sort key, four bools and an inspection string. All of them are omitted at
    /// their defaults, so a mode with only modeId 3 set encodes as 08 03.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"TMode")]
    public class TMode : IExtensible
    {
        private int _modeId = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"modeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int modeId { get { return _modeId; } set { _modeId = value; } }

        private int _sort = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"sort", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sort { get { return _sort; } set { _sort = value; } }

        private bool _block = default(bool);
        [ProtoMember(3, IsRequired = false, Name=@"block", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool block { get { return _block; } set { _block = value; } }

        private string _inspection = "";
        [ProtoMember(4, IsRequired = false, Name=@"inspection", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string inspection { get { return _inspection; } set { _inspection = value; } }

        private bool _useDash = default(bool);
        [ProtoMember(5, IsRequired = false, Name=@"useDash", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool useDash { get { return _useDash; } set { _useDash = value; } }

        private bool _useBox = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"useBox", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool useBox { get { return _useBox; } set { _useBox = value; } }

        private bool _campMode = default(bool);
        [ProtoMember(7, IsRequired = false, Name=@"campMode", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool campMode { get { return _campMode; } set { _campMode = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One page string. An empty string is not written.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"TrackPage")]
    public class TrackPage : IExtensible
    {
        private string _page = "";
        [ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string page { get { return _page; } set { _page = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Identifies the item by one int dataID.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnequipItem")]
    public class UnequipItem : IExtensible
    {
        private int _dataID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dataID { get { return _dataID; } set { _dataID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Eight fields mixing int ids, bools and two FixedSize float lists. The two lists are at
    /// fields 3 and 7, so their entries interleave with the scalars in field-number order when
    /// written.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnitAttacked")]
    public class UnitAttacked : IExtensible
    {
        private int _attackerID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"attackerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attackerID { get { return _attackerID; } set { _attackerID = value; } }

        private bool _knockback = default(bool);
        [ProtoMember(2, IsRequired = false, Name=@"knockback", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool knockback { get { return _knockback; } set { _knockback = value; } }

        /// <summary>
        /// Unpacked fixed32 entries with tag 0x1D each. No component count is enforced.
        /// </summary>
        private readonly List<float> _position = new List<float>();
        [ProtoMember(3, Name=@"position", DataFormat = DataFormat.FixedSize)]
        public List<float> position { get { return _position; } }

        private int _attackedID = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"attackedID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attackedID { get { return _attackedID; } set { _attackedID = value; } }

        private int _skillID = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"skillID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillID { get { return _skillID; } set { _skillID = value; } }

        private bool _backAttacked = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"backAttacked", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool backAttacked { get { return _backAttacked; } set { _backAttacked = value; } }

        /// <summary>
        /// Same layout as position, under tag 0x3D.
        /// </summary>
        private readonly List<float> _direction = new List<float>();
        [ProtoMember(7, Name=@"direction", DataFormat = DataFormat.FixedSize)]
        public List<float> direction { get { return _direction; } }

        private bool _isCritical = default(bool);
        [ProtoMember(8, IsRequired = false, Name=@"isCritical", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isCritical { get { return _isCritical; } set { _isCritical = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps one optional nested unit, null when absent.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnitJoined")]
    public class UnitJoined : IExtensible
    {
        private TUnit _unit = null;
        [ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TUnit unit { get { return _unit; } set { _unit = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same layout as UnitJoined, so equal contents give equal bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnitLeft")]
    public class UnitLeft : IExtensible
    {
        private TUnit _unit = null;
        [ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TUnit unit { get { return _unit; } set { _unit = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same single-unit layout again. Only the type tells a receiver how to treat it.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnitMove")]
    public class UnitMove : IExtensible
    {
        private TUnit _unit = null;
        [ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TUnit unit { get { return _unit; } set { _unit = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One optional nested unit at field 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnitSpawned")]
    public class UnitSpawned : IExtensible
    {
        private TUnit _unit = null;
        [ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TUnit unit { get { return _unit; } set { _unit = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A nested unit plus a fixPosition flag. The flag is written only when true, as 10 01.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnitUpdated")]
    public class UnitUpdated : IExtensible
    {
        private TUnit _unit = null;
        [ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TUnit unit { get { return _unit; } set { _unit = value; } }

        private bool _fixPosition = default(bool);
        [ProtoMember(2, IsRequired = false, Name=@"fixPosition", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool fixPosition { get { return _fixPosition; } set { _fixPosition = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less request.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnregisterClan")]
    public class UnregisterClan : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two-field result.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UnregisterClanResult")]
    public class UnregisterClanResult : IExtensible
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
    /// Field-less request.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UpdateInfo")]
    public class UpdateInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Identifies the item by int dataID.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UseItem")]
    public class UseItem : IExtensible
    {
        private int _dataID = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dataID { get { return _dataID; } set { _dataID = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Status, message, an optional player, the dataID used and a list of ints at field 5.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UseItemResult")]
    public class UseItemResult : IExtensible
    {
        private int _status = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private string _message = "";
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private TPlayer _player = null;
        [ProtoMember(3, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer player { get { return _player; } set { _player = value; } }

        private int _dataID = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"dataID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dataID { get { return _dataID; } set { _dataID = value; } }

        /// <summary>
        /// Unpacked, tag 0x28 per element. Unlike Alert's single long param1, this param1 is a list
        /// of ints.
        /// </summary>
        private readonly List<int> _param1 = new List<int>();
        [ProtoMember(5, Name=@"param1", DataFormat = DataFormat.TwosComplement)]
        public List<int> param1 { get { return _param1; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Field-less request.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"WeaponUpgrade")]
    public class WeaponUpgrade : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Differs from the common result shape: field 1 is result and field 2 is status. Code that
    /// reads field 1 as a status would get result instead.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"WeaponUpgradeResult")]
    public class WeaponUpgradeResult : IExtensible
    {
        private int _result = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result { get { return _result; } set { _result = value; } }

        private int _status = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status { get { return _status; } set { _status = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A nested field record, a list of units, one separate unit and an observation flag.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"WelcomeField")]
    public class WelcomeField : IExtensible
    {
        private TField _field = null;
        [ProtoMember(1, IsRequired = false, Name=@"field", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TField field { get { return _field; } set { _field = value; } }

        private readonly List<TUnit> _units = new List<TUnit>();
        [ProtoMember(2, Name=@"units", DataFormat = DataFormat.Default)]
        public List<TUnit> units { get { return _units; } }

        /// <summary>
        /// Null when field 3 is absent. A reader must check before use, even when units is
        /// non-empty.
        /// </summary>
        private TUnit _me = null;
        [ProtoMember(3, IsRequired = false, Name=@"me", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TUnit me { get { return _me; } set { _me = value; } }

        /// <summary>
        /// Only true is written, as 20 01.
        /// </summary>
        private bool _observation = default(bool);
        [ProtoMember(4, IsRequired = false, Name=@"observation", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool observation { get { return _observation; } set { _observation = value; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
