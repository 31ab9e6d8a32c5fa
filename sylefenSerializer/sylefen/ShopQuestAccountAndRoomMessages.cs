/*
 * Declares protobuf-net contract classes for messages about unequipping, buying and selling items,
 * skills, quests, quick slots, accounts and rooms, each a flat set of properties backed by private
 * fields. A caller fills the properties and hands the object to a protobuf-net serializer, which
 * writes each member under its ProtoMember tag. On reading, the serializer creates the object,
 * lets the field initializers run, then overwrites only the tags found in the input. Several
 * result types nest other messages, such as TPlayer, TGacha and TNickColor, and some carry
 * repeated members as get-only lists. Every class keeps an extension object so tags it does not
 * declare survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace sylefen
{
    /// <summary>
    /// Result message with a numeric status, a text message and an optional player snapshot; tag 3
    /// is absent from the output while player is null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UnequipItemResult")]
    public class UnequipItemResult : IExtensible
    {
        /// <summary>
        /// Each backing field's initializer equals the DefaultValue on its property, so a value
        /// omitted on write is restored to that same value on read.
        /// </summary>
        private int _status = default(int);
        private TPlayer _player = null;
        private string _message = string.Empty;
        /// <summary>
        /// With IsRequired false, protobuf-net skips a member whose value equals its DefaultValue,
        /// so a status of 0 produces no bytes and a reader sees 0 because nothing overwrites the
        /// field.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Tag numbers, not declaration order, fix the wire layout: message is tag 2 and player is
        /// tag 3 although the player field is declared first. Reordering fields or properties is
        /// harmless, but renumbering a tag breaks compatibility with peers using the old numbers.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// A null player is the default and is left out; when set, the nested TPlayer is written as
        /// a length-delimited submessage.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TPlayer player
        {
            get { return _player; }
            set { _player = value; }
        }
        /// <summary>
        /// Holds tags the serializer met but this class does not declare, so unknown data is
        /// carried along when the object is written back out; it stays null until the serializer
        /// asks for it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation delegating to protobuf-net's helper, which creates
        /// the extension store on first call only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Purchase message with nine tagged members; most default to zero, false or empty and are then
    /// omitted, while option defaults to -1 and setItemID is a repeated list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyItem")]
    public class BuyItem : IExtensible
    {
        private int _dataID = default(int);
        private int _param1 = default(int);
        private string _signedData = string.Empty;
        private string _signature = string.Empty;
        /// <summary>
        /// option starts at -1, matching its DefaultValue, so a sender that never sets it writes
        /// nothing for tag 5 and the receiver reads back -1 rather than 0. Setting option to 0 is
        /// therefore sent explicitly, since 0 differs from the default.
        /// </summary>
        private int _option = (int)-1;
        /// <summary>
        /// Readonly and exposed without a setter: protobuf-net fills repeated members by adding to
        /// the existing list, so callers add items rather than replace the list. Merging a second
        /// input into the same object appends to the items already present.
        /// </summary>
        private readonly List<int> _setItemID = new List<int>();
        private bool _onestore = default(bool);
        private string _param2 = string.Empty;
        private int _eventBuy = default(int);
        /// <summary>
        /// TwosComplement writes the int as an ordinary varint, so small non-negative IDs take one
        /// or two bytes and negative values take ten.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dataID
        {
            get { return _dataID; }
            set { _dataID = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int param1
        {
            get { return _param1; }
            set { _param1 = value; }
        }
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"signedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string signedData
        {
            get { return _signedData; }
            set { _signedData = value; }
        }
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// Because -1 is the DefaultValue, -1 itself is never transmitted; for example option = 3
        /// writes tag 5 with varint 3, while option = -1 writes nothing.
        /// </summary>
        [DefaultValue((int)-1)]
        [ProtoMember(5, IsRequired = false, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option
        {
            get { return _option; }
            set { _option = value; }
        }
        /// <summary>
        /// No IsPacked is set, so each element gets its own tag-6 header; the list [10, 20] becomes
        /// two separate varint entries. An empty list writes nothing and reads back as empty, never
        /// null.
        /// </summary>
        [ProtoMember(6, Name=@"setItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> setItemID
        {
            get { return _setItemID; }
        }
        /// <summary>
        /// bool members use the Default format, a varint of 0 or 1; false is the default and is
        /// omitted.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(7, IsRequired = false, Name=@"onestore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool onestore
        {
            get { return _onestore; }
            set { _onestore = value; }
        }
        [DefaultValue("")]
        [ProtoMember(8, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string param2
        {
            get { return _param2; }
            set { _param2 = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name=@"eventBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventBuy
        {
            get { return _eventBuy; }
            set { _eventBuy = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four integers nested inside BuyItemResult, both as its single gacha member and as elements
    /// of its gachas list; each defaults to 0 and is omitted at 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TGacha")]
    public class TGacha : IExtensible
    {
        private int _skinItemID = default(int);
        private int _arrowItemID = default(int);
        private int _gameMoney = default(int);
        private int _dayCount = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"skinItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skinItemID
        {
            get { return _skinItemID; }
            set { _skinItemID = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"arrowItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int arrowItemID
        {
            get { return _arrowItemID; }
            set { _arrowItemID = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"gameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameMoney
        {
            get { return _gameMoney; }
            set { _gameMoney = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"dayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dayCount
        {
            get { return _dayCount; }
            set { _dayCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an integer colorID with a string colorCode; BuyItemResult carries one of these under
    /// tag 5. colorCode passes through unchanged, with no format check in this class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TNickColor")]
    public class TNickColor : IExtensible
    {
        private int _colorID = default(int);
        private string _colorCode = string.Empty;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"colorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int colorID
        {
            get { return _colorID; }
            set { _colorID = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"colorCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string colorCode
        {
            get { return _colorCode; }
            set { _colorCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Alongside status and message it may carry a player snapshot, a single TGacha, a TNickColor,
    /// a list of TGacha entries, an eventBuy value and an itemID. Each nested message is absent on
    /// the wire while null and stays null after reading, so a reader checks player, gacha and
    /// nickColor before use.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyItemResult")]
    public class BuyItemResult : IExtensible
    {
        private int _status = default(int);
        private TPlayer _player = null;
        private TGacha _gacha = null;
        private TNickColor _nickColor = null;
        /// <summary>
        /// Created with the object and never replaced, so an empty gachas list and an absent tag 6
        /// look the same to a reader.
        /// </summary>
        private readonly List<TGacha> _gachas = new List<TGacha>();
        private string _message = string.Empty;
        private int _eventBuy = default(int);
        private int _itemID = default(int);
        /// <summary>
        /// Tags 1 to 8 here do not follow field declaration order; serialization follows the tag
        /// numbers.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TPlayer player
        {
            get { return _player; }
            set { _player = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name=@"gacha", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TGacha gacha
        {
            get { return _gacha; }
            set { _gacha = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name=@"nickColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TNickColor nickColor
        {
            get { return _nickColor; }
            set { _nickColor = value; }
        }
        /// <summary>
        /// Each TGacha element is written as its own length-delimited tag-6 entry, in list order.
        /// </summary>
        [ProtoMember(6, Name=@"gachas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TGacha> gachas
        {
            get { return _gachas; }
        }

        /// <summary>
        /// eventBuy is tag 7 here but tag 9 in BuyItem; tag numbers are scoped to each message, so
        /// the two need not match.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"eventBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventBuy
        {
            get { return _eventBuy; }
            set { _eventBuy = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two integers, idx and count, both zero by default; a count of 0 is therefore not written and
    /// cannot be told apart from an absent count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SellItem")]
    public class SellItem : IExtensible
    {
        private int _idx = default(int);
        private int _count = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Shape shared by several results in this file: status under tag 1 and message under tag 2,
    /// both omitted when 0 or empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SellItemResult")]
    public class SellItemResult : IExtensible
    {
        private int _status = default(int);
        private string _message = string.Empty;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single TSkill under tag 1; with skill null, GotSkill serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GotSkill")]
    public class GotSkill : IExtensible
    {
        private TSkill _skill = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TSkill skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same layout as QuestUpdated, one TQuest under tag 1, so the bytes for the same quest are
    /// identical and do not say which of the two was sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GotQuest")]
    public class GotQuest : IExtensible
    {
        private TQuest _quest = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TQuest quest
        {
            get { return _quest; }
            set { _quest = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only a repeated integer list of slots under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateQuickSlot")]
    public class UpdateQuickSlot : IExtensible
    {
        /// <summary>
        /// Element order is kept on the wire, so positions in slots survive a round trip; duplicate
        /// values are kept as written.
        /// </summary>
        private readonly List<int> _slots = new List<int>();
        [ProtoMember(1, Name=@"slots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> slots
        {
            get { return _slots; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Its single quest member stays null when tag 1 is absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"QuestUpdated")]
    public class QuestUpdated : IExtensible
    {
        private TQuest _quest = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TQuest quest
        {
            get { return _quest; }
            set { _quest = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies a quest by integer only; dataID 0 is the default and yields an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"QuestCompleted")]
    public class QuestCompleted : IExtensible
    {
        private int _dataID = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dataID
        {
            get { return _dataID; }
            set { _dataID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// An empty text is not sent and reads back as empty rather than null, because the field
    /// initializer supplies string.Empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ShowCenterLabel")]
    public class ShowCenterLabel : IExtensible
    {
        private string _text = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Nests one TField under tag 1, left null when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FieldUpdated")]
    public class FieldUpdated : IExtensible
    {
        private TField _field = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TField field
        {
            get { return _field; }
            set { _field = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Five strings and two integers, all defaulting to empty or 0 and skipped on write at those
    /// values, so a reader cannot tell an empty string from one never set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CreateAccount")]
    public class CreateAccount : IExtensible
    {
        private string _userID = string.Empty;
        private string _password = string.Empty;
        private string _name = string.Empty;
        private string _email = string.Empty;
        private int _accountType = default(int);
        private int _lang = default(int);
        private string _deviceID = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        /// <summary>
        /// accountType and lang are plain varints with no range check here, so any int passes
        /// through.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"accountType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int accountType
        {
            get { return _accountType; }
            set { _accountType = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"lang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lang
        {
            get { return _lang; }
            set { _lang = value; }
        }
        [DefaultValue("")]
        [ProtoMember(7, IsRequired = false, Name=@"deviceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string deviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result holding status, message and a guestID string under tags 1 to 3, each omitted when 0
    /// or empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CreateAccountResult")]
    public class CreateAccountResult : IExtensible
    {
        private int _status = default(int);
        private string _message = string.Empty;
        private string _guestID = string.Empty;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"guestID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guestID
        {
            get { return _guestID; }
            set { _guestID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One string under tag 1; an empty pushToken produces a zero-length message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdatePushToken")]
    public class UpdatePushToken : IExtensible
    {
        private string _pushToken = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"pushToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pushToken
        {
            get { return _pushToken; }
            set { _pushToken = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// WelcomeRoom and RoomStateChanged have the same single TRoom member under tag 1, so their
    /// encodings are identical for the same room.
    /// </summary>
    [Serializable, ProtoContract(Name = @"WelcomeRoom")]
    public class WelcomeRoom : IExtensible
    {
        private TRoom _room = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"room", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TRoom room
        {
            get { return _room; }
            set { _room = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sends a full TPlayer, while PlayerLeftRoom sends only a long playerID.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PlayerJoinedRoom")]
    public class PlayerJoinedRoom : IExtensible
    {
        private TPlayer _player = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TPlayer player
        {
            get { return _player; }
            set { _player = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"PlayerLeftRoom")]
    public class PlayerLeftRoom : IExtensible
    {
        /// <summary>
        /// A long with TwosComplement is a plain 64-bit varint; 0 is the default and omitted, so a
        /// playerID of 0 is indistinguishable from none.
        /// </summary>
        private long _playerID = default(long);
        [DefaultValue(default(long))]
        [ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RoomStateChanged")]
    public class RoomStateChanged : IExtensible
    {
        private TRoom _room = null;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name=@"room", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TRoom room
        {
            get { return _room; }
            set { _room = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no members, so it serializes to an empty byte sequence unless extension data was
    /// read into it; its type alone carries the meaning.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetRooms")]
    public class GetRooms : IExtensible
    {

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns a list of TRoomStub entries plus userCount under tag 2 and boardText under tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetRoomsResult")]
    public class GetRoomsResult : IExtensible
    {
        /// <summary>
        /// Get-only like the other lists; a reader gets an empty list, not null, when no rooms are
        /// sent.
        /// </summary>
        private readonly List<TRoomStub> _rooms = new List<TRoomStub>();
        private int _userCount = default(int);
        private string _boardText = string.Empty;
        [ProtoMember(1, Name=@"rooms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TRoomStub> rooms
        {
            get { return _rooms; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"userCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userCount
        {
            get { return _userCount; }
            set { _userCount = value; }
        }
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"boardText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string boardText
        {
            get { return _boardText; }
            set { _boardText = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a long roomID, a secret string and a joinByInvite flag, each omitted when 0, empty
    /// or false.
    /// </summary>
    [Serializable, ProtoContract(Name = @"JoinRoom")]
    public class JoinRoom : IExtensible
    {
        private long _roomID = default(long);
        private string _secret = string.Empty;
        private bool _joinByInvite = default(bool);
        [DefaultValue(default(long))]
        [ProtoMember(1, IsRequired = false, Name=@"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long roomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"secret", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string secret
        {
            get { return _secret; }
            set { _secret = value; }
        }
        /// <summary>
        /// false is the default, so only a true value reaches the wire under tag 3.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(3, IsRequired = false, Name=@"joinByInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool joinByInvite
        {
            get { return _joinByInvite; }
            set { _joinByInvite = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
