/*
 * Defines protobuf-net message contracts for clan settings, friend following, player reports, room
 * invitations and options, one-shot skill slots, custom-map editing and voting, and a dialog
 * payload. Each class only holds data: a private backing field per value, a public property whose
 * ProtoMember attribute fixes the wire tag and encoding, and a private extension slot that the
 * serializer uses to keep fields it does not recognise. The serializer reads and writes the
 * properties through these attributes, so the tag numbers define the format, not the property
 * names or the order they are declared in. Every class ending in Result carries status under tag 1
 * and message under tag 2, and FollowFriendResult adds tags 3 and 4.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace sylefen {
    /// <summary>
    /// Reply shape shared by every Result class here: message is declared first but has tag 2, and
    /// status has tag 1, so status comes first on the wire.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SetClanCommentResult")]
    public class SetClanCommentResult : IExtensible
    {
        /// <summary>
        /// Initialised to the same empty string the DefaultValue attribute names, so an omitted
        /// field reads back as "" rather than null.
        /// </summary>
        private string _message = string.Empty;
        /// <summary>
        /// DataFormat.Default on a string means a UTF-8, length-prefixed field, and because the
        /// value equals DefaultValue("") when empty, an empty message is not written at all.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        /// <summary>
        /// TwosComplement is a plain varint: status 5 costs two bytes (0x08 then 0x05), 0 is
        /// skipped through DefaultValue, and any negative int takes ten bytes.
        /// </summary>
        private int _status;
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        /// <summary>
        /// Stays null until the serializer or a caller asks for extension storage with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Hands the backing field to protobuf-net by reference so it can create the storage
        /// lazily; with createIfMissing false and nothing stored, the result may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one player identifier under tag 1; a playerID of 0 matches the default, so the whole
    /// message body is empty.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"FollowFriend")]
    public class FollowFriend : IExtensible
    {
        /// <summary>
        /// long with TwosComplement is a varint of up to ten bytes, so large positive IDs still fit
        /// without a fixed 8-byte cost.
        /// </summary>
        private long _playerID;
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID {
            get {
                return _playerID;
            }
            set {
                _playerID = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Extends the common status/message reply with two more values under tags 3 and 4.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"FollowFriendResult")]
    public class FollowFriendResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        /// <summary>
        /// A roomID of 0 is not written, so a reader cannot tell a zero room from an absent one.
        /// </summary>
        private long _roomID;
        [ProtoMember(3, IsRequired = false, Name=@"roomID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long roomID {
            get {
                return _roomID;
            }
            set {
                _roomID = value;
            }
        }

        /// <summary>
        /// A bool is written as varint 0 or 1 under tag 4; false is the default and is left out.
        /// </summary>
        private bool _hasSecret;
        [ProtoMember(4, IsRequired = false, Name = @"hasSecret", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool hasSecret {
            get {
                return _hasSecret;
            }
            set {
                _hasSecret = value;
            }
        }

        /// <summary>
        /// Keeps unknown tags, such as ones added by a newer peer, so a message decoded and encoded
        /// again does not drop them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a player identifier (tag 1) with an integer reason (tag 2).
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ReportPlayer")]
    public class ReportPlayer : IExtensible
    {
        private long _playerID;
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID {
            get {
                return _playerID;
            }
            set {
                _playerID = value;
            }
        }

        /// <summary>
        /// The code puts no range on reason; any int is accepted and a negative one costs ten bytes
        /// on the wire.
        /// </summary>
        private int _reason;
        [ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reason {
            get {
                return _reason;
            }
            set {
                _reason = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout and no extra fields.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ReportPlayerResult")]
    public class ReportPlayerResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries a single string under tag 1; here the tag is 1 because there is no status field
    /// before it.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"RoomSummaryChanged")]
    public class RoomSummaryChanged : IExtensible
    {
        /// <summary>
        /// Empty string is both the initial value and the default, so clearing the summary sends an
        /// empty body.
        /// </summary>
        private string _summary = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"summary", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string summary {
            get {
                return _summary;
            }
            set {
                _summary = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints under tags 1 to 3; for slot 0, skillID 7 and count 3, slot is skipped and the
    /// body is 0x10 0x07 0x18 0x03, four bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"EquipOneShotSkill")]
    public class EquipOneShotSkill : IExtensible
    {
        private int _slot;
        [ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int slot {
            get {
                return _slot;
            }
            set {
                _slot = value;
            }
        }

        private int _skillID;
        [ProtoMember(2, IsRequired = false, Name=@"skillID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillID {
            get {
                return _skillID;
            }
            set {
                _skillID = value;
            }
        }

        /// <summary>
        /// count has no range check here; zero is not written and reads back as 0.
        /// </summary>
        private int _count;
        [ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int count {
            get {
                return _count;
            }
            set {
                _count = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps one TGameOptions value under tag 1.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"UpdatedGameOptions")]
    public class UpdatedGameOptions : IExtensible
    {
        /// <summary>
        /// No initialiser, so options stays null unless set or read from the wire; a null value is
        /// not written, and a decoded message without tag 1 leaves it null.
        /// </summary>
        private TGameOptions _options;
        [ProtoMember(1, IsRequired = false, Name=@"options", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TGameOptions options {
            get {
                return _options;
            }
            set {
                _options = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Names one player under tag 1, the same layout as FollowFriend but a separate type, so the
    /// two are told apart by type and not by content.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SendInviteRoom")]
    public class SendInviteRoom : IExtensible
    {
        private long _playerID;
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerID {
            get {
                return _playerID;
            }
            set {
                _playerID = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SendInviteRoomResult")]
    public class SendInviteRoomResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One bool under tag 1; enabled = false is the default and is omitted, so an "off" message has
    /// an empty body and decodes to false.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ToggleInviteRoomOption")]
    public class ToggleInviteRoomOption : IExtensible
    {
        private bool _enabled;
        [ProtoMember(1, IsRequired = false, Name = @"enabled", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool enabled {
            get {
                return _enabled;
            }
            set {
                _enabled = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same layout as ToggleInviteRoomOption; only the type distinguishes the two on the receiving
    /// side.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ToggleAddFriendOption")]
    public class ToggleAddFriendOption : IExtensible
    {
        private bool _enabled;
        [ProtoMember(1, IsRequired = false, Name = @"enabled", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool enabled {
            get {
                return _enabled;
            }
            set {
                _enabled = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one int amount; the contract does not restrict its sign or size.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"DepositClanGameMoney")]
    public class DepositClanGameMoney : IExtensible
    {
        /// <summary>
        /// An amount of 0 is not sent; a negative amount would be encoded in ten bytes like any
        /// negative varint int.
        /// </summary>
        private int _amount;
        [ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int amount {
            get {
                return _amount;
            }
            set {
                _amount = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"DepositClanGameMoneyResult")]
    public class DepositClanGameMoneyResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two id/long pairs under tags 1 to 4, each pair using an int for the id and a long for the
    /// second value.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeClanMark")]
    public class ChangeClanMark : IExtensible
    {
        private int _mark0ID;
        [ProtoMember(1, IsRequired = false, Name=@"mark0ID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mark0ID {
            get {
                return _mark0ID;
            }
            set {
                _mark0ID = value;
            }
        }

        /// <summary>
        /// Encoded as a varint, so 16711680 (0xFF0000) takes four bytes after its tag, and 0 is
        /// left out.
        /// </summary>
        private long _mark0Color;
        [ProtoMember(2, IsRequired = false, Name=@"mark0Color", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long mark0Color {
            get {
                return _mark0Color;
            }
            set {
                _mark0Color = value;
            }
        }

        /// <summary>
        /// Second id uses tag 3, so the two pairs interleave as tags 1, 2, 3, 4 in the order the
        /// properties are declared.
        /// </summary>
        private int _mark1ID;
        [ProtoMember(3, IsRequired = false, Name=@"mark1ID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mark1ID {
            get {
                return _mark1ID;
            }
            set {
                _mark1ID = value;
            }
        }

        private long _mark1Color;
        [ProtoMember(4, IsRequired = false, Name=@"mark1Color", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long mark1Color {
            get {
                return _mark1Color;
            }
            set {
                _mark1Color = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeClanMarkResult")]
    public class ChangeClanMarkResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Identifies the target by a string under tag 1 rather than by a numeric id.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeClanMaster")]
    public class ChangeClanMaster : IExtensible
    {
        /// <summary>
        /// An empty userName is the default and is not written, so it is indistinguishable from not
        /// setting it.
        /// </summary>
        private string _userName = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string userName {
            get {
                return _userName;
            }
            set {
                _userName = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeClanMasterResult")]
    public class ChangeClanMasterResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints under tags 1 to 3; for x = 3, y = 0 and tileID = 12 the body is 0x08 0x03 0x18
    /// 0x0C, with y omitted and read back as 0.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"PutItemTile")]
    public class PutItemTile : IExtensible
    {
        /// <summary>
        /// Coordinates are signed ints with no bounds here; a negative x or y costs ten bytes on
        /// the wire.
        /// </summary>
        private int _x;
        [ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int x {
            get {
                return _x;
            }
            set {
                _x = value;
            }
        }

        private int _y;
        [ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int y {
            get {
                return _y;
            }
            set {
                _y = value;
            }
        }

        private int _tileID;
        [ProtoMember(3, IsRequired = false, Name=@"tileID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int tileID {
            get {
                return _tileID;
            }
            set {
                _tileID = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has no data fields, so its body is empty unless extension data is present; the type alone
    /// carries the meaning.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ClearItemTiles")]
    public class ClearItemTiles : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One bool under tag 1; a false vote is the default and is omitted, giving an empty body.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"VoteCustomMap")]
    public class VoteCustomMap : IExtensible
    {
        private bool _value;
        [ProtoMember(1, IsRequired = false, Name = @"value", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool value {
            get {
                return _value;
            }
            // Inside the setter, value binds to the setter's own argument rather than to the
            // property, so the incoming bool is stored.
            set {
                _value = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"VoteCustomMapResult")]
    public class VoteCustomMapResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One bool under tag 1; increase = false sends an empty body and decodes to false.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"IncreaseCustomMapSize")]
    public class IncreaseCustomMapSize : IExtensible
    {
        private bool _increase;
        [ProtoMember(1, IsRequired = false, Name = @"increase", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool increase {
            get {
                return _increase;
            }
            set {
                _increase = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"IncreaseCustomMapSizeResult")]
    public class IncreaseCustomMapSizeResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One string under tag 1, written as UTF-8 with a length prefix; an empty name is not sent.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeCustomMapName")]
    public class ChangeCustomMapName : IExtensible
    {
        private string _name = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"ChangeCustomMapNameResult")]
    public class ChangeCustomMapNameResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One int index under tag 1; idx 0 is the default, so choosing index 0 sends an empty body.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SelectCustomMap")]
    public class SelectCustomMap : IExtensible
    {
        private int _idx;
        [ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int idx {
            get {
                return _idx;
            }
            set {
                _idx = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply with the shared status/message layout.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"SelectCustomMapResult")]
    public class SelectCustomMapResult : IExtensible
    {
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }

        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The only class here with a required field and a repeated field; the other four values are
    /// optional strings and an int.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"Dialog")]
    public class Dialog : IExtensible
    {
        private int _type;
        /// <summary>
        /// IsRequired = true and no DefaultValue, so type is always written, even as 0, which costs
        /// two bytes (0x08 0x00).
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }

        /// <summary>
        /// Tag 2; an empty name is not written.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        /// <summary>
        /// Tag 3, same string rules as name.
        /// </summary>
        private string _content = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string content {
            get {
                return _content;
            }
            set {
                _content = value;
            }
        }

        /// <summary>
        /// A readonly list with no setter: on decode protobuf-net adds items to this existing
        /// instance, so decoding into a reused Dialog appends to what it already holds.
        /// </summary>
        private readonly List<string> _selections = new List<string>();
        /// <summary>
        /// Each string is its own tag-4 entry in order; ["Yes", "No"] becomes 0x22 0x03 Yes then
        /// 0x22 0x02 No, nine bytes, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(4, Name=@"selections", DataFormat = DataFormat.Default)]
        public List<string> selections {
            get { return _selections; }
        }

        /// <summary>
        /// Tag 5 int; 0 is the default and is skipped.
        /// </summary>
        private int _targetID;
        [ProtoMember(5, IsRequired = false, Name=@"targetID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetID {
            get {
                return _targetID;
            }
            set {
                _targetID = value;
            }
        }

        /// <summary>
        /// Tag 6 string, UTF-8 with a length prefix; empty is skipped.
        /// </summary>
        private string _image = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"image", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string image {
            get {
                return _image;
            }
            set {
                _image = value;
            }
        }

        /// <summary>
        /// Null until extension storage is requested; it holds any unknown tags read along with the
        /// six known ones.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
