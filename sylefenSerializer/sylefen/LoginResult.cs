/*
 * Defines the protobuf-net reply to a login: a status and message, nested player, clan, channel
 * and notice messages, many optional flags and strings, lists of nested messages, and ratio and
 * long values. Every scalar member is optional, so a value still equal to its default (0, false,
 * empty string or null) is not put on the wire. A reader that does not find a tag keeps that
 * field's initializer. Each tag from 1 to 45 is used once, though not in source order. LoginCheck
 * is the only logic, and unknown tags are preserved through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginResult")]
    public class LoginResult : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// ZigZag-encoded. LoginCheck returns it only when a player is present.
        /// </summary>
        private int _status = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Starts empty rather than null, so a reply read without tag 2 still yields a usable
        /// string.
        /// </summary>
        private string _message = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Left null when tag 3 is missing, and LoginCheck then returns -1 whatever status holds.
        /// </summary>
        private TPlayer _player = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TPlayer player
        {
            get { return _player; }
            set { _player = value; }
        }
        private bool _turnHackDetector = default(bool);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"turnHackDetector", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool turnHackDetector
        {
            get { return _turnHackDetector; }
            set { _turnHackDetector = value; }
        }
        private string _customButtonName = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"customButtonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string customButtonName
        {
            get { return _customButtonName; }
            set { _customButtonName = value; }
        }
        private string _customButtonURL = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"customButtonURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string customButtonURL
        {
            get { return _customButtonURL; }
            set { _customButtonURL = value; }
        }
        private string _noticeText = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"noticeText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string noticeText
        {
            get { return _noticeText; }
            set { _noticeText = value; }
        }
        private TClan _clan = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TClan clan
        {
            get { return _clan; }
            set { _clan = value; }
        }
        private TChannel _channel = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TChannel channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        private TNoticeEvent _noticeEvent = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"noticeEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TNoticeEvent noticeEvent
        {
            get { return _noticeEvent; }
            set { _noticeEvent = value; }
        }
        private int _dayContinued = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"dayContinued", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int dayContinued
        {
            get { return _dayContinued; }
            set { _dayContinued = value; }
        }
        private string _noticeImage = string.Empty;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"noticeImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string noticeImage
        {
            get { return _noticeImage; }
            set { _noticeImage = value; }
        }
        private string _noticeImageLink = string.Empty;
        /// <summary>
        /// Tag 16 sits between tags 12 and 13 in the declarations. protobuf-net matches members by
        /// tag, so moving this declaration changes nothing on the wire, while renumbering it would
        /// break any peer using tag 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"noticeImageLink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string noticeImageLink
        {
            get { return _noticeImageLink; }
            set { _noticeImageLink = value; }
        }
        private string _ssoToken = string.Empty;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"ssoToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string ssoToken
        {
            get { return _ssoToken; }
            set { _ssoToken = value; }
        }
        private string _oldSeasonName = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"oldSeasonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string oldSeasonName
        {
            get { return _oldSeasonName; }
            set { _oldSeasonName = value; }
        }
        private string _currentSeasonName = string.Empty;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"currentSeasonName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string currentSeasonName
        {
            get { return _currentSeasonName; }
            set { _currentSeasonName = value; }
        }
        private string _exitADLink = string.Empty;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"exitADLink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string exitADLink
        {
            get { return _exitADLink; }
            set { _exitADLink = value; }
        }
        /// <summary>
        /// Repeated string field with no setter. Deserialization adds each tag-18 string to this
        /// list in wire order, and the list stays empty when the tag is absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _crossRewardAppIDs = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(18, Name = @"crossRewardAppIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> crossRewardAppIDs
        {
            get { return _crossRewardAppIDs; }
        }

        private bool _openLadder = default(bool);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"openLadder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool openLadder
        {
            get { return _openLadder; }
            set { _openLadder = value; }
        }
        private bool _inviteRoomOption = default(bool);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"inviteRoomOption", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool inviteRoomOption
        {
            get { return _inviteRoomOption; }
            set { _inviteRoomOption = value; }
        }
        private bool _addFriendOption = default(bool);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"addFriendOption", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool addFriendOption
        {
            get { return _addFriendOption; }
            set { _addFriendOption = value; }
        }
        private bool _showNoticeIOS = default(bool);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"showNoticeIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool showNoticeIOS
        {
            get { return _showNoticeIOS; }
            set { _showNoticeIOS = value; }
        }
        private bool _showCouponIOS = default(bool);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"showCouponIOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool showCouponIOS
        {
            get { return _showCouponIOS; }
            set { _showCouponIOS = value; }
        }
        /// <summary>
        /// Each TNoticeAD is encoded as its own length-delimited tag-24 entry, and reading appends
        /// one new element per entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TNoticeAD> _otherNoticeADs = new global::System.Collections.Generic.List<TNoticeAD>();
        [global::ProtoBuf.ProtoMember(24, Name = @"otherNoticeADs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TNoticeAD> otherNoticeADs
        {
            get { return _otherNoticeADs; }
        }

        private readonly global::System.Collections.Generic.List<TItem> _discountItems = new global::System.Collections.Generic.List<TItem>();
        [global::ProtoBuf.ProtoMember(25, Name = @"discountItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TItem> discountItems
        {
            get { return _discountItems; }
        }

        /// <summary>
        /// The lists for tags 25 to 28 follow the same pattern. None has a setter, so code that
        /// wants to replace one must Clear it and add items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TMode> _modes = new global::System.Collections.Generic.List<TMode>();
        [global::ProtoBuf.ProtoMember(26, Name = @"modes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TMode> modes
        {
            get { return _modes; }
        }
        private readonly global::System.Collections.Generic.List<TRotation> _rotationItems = new global::System.Collections.Generic.List<TRotation>();
        [global::ProtoBuf.ProtoMember(27, Name = @"rotationItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TRotation> rotationItems
        {
            get { return _rotationItems; }
        }
        private readonly global::System.Collections.Generic.List<TSetItem> _setItems = new global::System.Collections.Generic.List<TSetItem>();
        [global::ProtoBuf.ProtoMember(28, Name = @"setItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TSetItem> setItems
        {
            get { return _setItems; }
        }
        private string _xigncodeSeed = string.Empty;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"xigncodeSeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string xigncodeSeed
        {
            get { return _xigncodeSeed; }
            set { _xigncodeSeed = value; }
        }
        private bool _mineralChargeEvent = default(bool);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"mineralChargeEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool mineralChargeEvent
        {
            get { return _mineralChargeEvent; }
            set { _mineralChargeEvent = value; }
        }
        private bool _gasChargeEvent = default(bool);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"gasChargeEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool gasChargeEvent
        {
            get { return _gasChargeEvent; }
            set { _gasChargeEvent = value; }
        }
        private readonly global::System.Collections.Generic.List<string> _joinedEvents = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(32, Name = @"joinedEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> joinedEvents
        {
            get { return _joinedEvents; }
        }
        private bool _enableAnniversaryEvent = default(bool);
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"enableAnniversaryEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool enableAnniversaryEvent
        {
            get { return _enableAnniversaryEvent; }
            set { _enableAnniversaryEvent = value; }
        }
        /// <summary>
        /// Like every string here, an empty value is not sent, so an empty loginIp and a missing
        /// tag 34 look the same to a reader.
        /// </summary>
        private string _loginIp = string.Empty;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"loginIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string loginIp
        {
            get { return _loginIp; }
            set { _loginIp = value; }
        }
        /// <summary>
        /// After ZigZag doubling, a value of 65535 becomes 131070 and takes three varint bytes.
        /// </summary>
        private int _loginPort = default(int);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"loginPort", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int loginPort
        {
            get { return _loginPort; }
            set { _loginPort = value; }
        }
        /// <summary>
        /// Has the same name as Login's tag 16 but is tag 36 here. Tag numbers are scoped to each
        /// message, so the two never collide.
        /// </summary>
        private string _loginAuthenToken = string.Empty;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"loginAuthenToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string loginAuthenToken
        {
            get { return _loginAuthenToken; }
            set { _loginAuthenToken = value; }
        }
        /// <summary>
        /// Generic string pairs kept in the order received. Nothing here indexes them by key, so
        /// duplicate keys all remain in the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TKeyValue> _keyValues = new global::System.Collections.Generic.List<TKeyValue>();
        [global::ProtoBuf.ProtoMember(37, Name = @"keyValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TKeyValue> keyValues
        {
            get { return _keyValues; }
        }
        private readonly global::System.Collections.Generic.List<TNotice> _notices = new global::System.Collections.Generic.List<TNotice>();
        [global::ProtoBuf.ProtoMember(38, Name = @"notices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TNotice> notices
        {
            get { return _notices; }
        }
        private int _chatReportCount = default(int);
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"chatReportCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int chatReportCount
        {
            get { return _chatReportCount; }
            set { _chatReportCount = value; }
        }
        private bool _changeChannel = default(bool);
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"changeChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool changeChannel
        {
            get { return _changeChannel; }
            set { _changeChannel = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four little-endian bytes, which is protobuf's standard
        /// float encoding. A ratio of 0 equals the default and is skipped, so a reader sees 0
        /// whether it was sent or not.
        /// </summary>
        private float _hottimeGoldRatio = default(float);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"hottimeGoldRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float hottimeGoldRatio
        {
            get { return _hottimeGoldRatio; }
            set { _hottimeGoldRatio = value; }
        }
        private float _hottimeEXPRatio = default(float);
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"hottimeEXPRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float hottimeEXPRatio
        {
            get { return _hottimeEXPRatio; }
            set { _hottimeEXPRatio = value; }
        }
        private string _hottimeComment = string.Empty;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"hottimeComment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string hottimeComment
        {
            get { return _hottimeComment; }
            set { _hottimeComment = value; }
        }
        /// <summary>
        /// 64-bit ZigZag value. The default of 0 means a zero here is never written, and -1 goes
        /// out as the one-byte varint 1.
        /// </summary>
        private long _hottimeFrom = default(long);
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"hottimeFrom", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(long))]
        public long hottimeFrom
        {
            get { return _hottimeFrom; }
            set { _hottimeFrom = value; }
        }
        private long _hottimeTo = default(long);
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"hottimeTo", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(long))]
        public long hottimeTo
        {
            get { return _hottimeTo; }
            set { _hottimeTo = value; }
        }
        /// <summary>
        /// Folds two members into one code: it returns status when player is set, and -1 otherwise
        /// regardless of status. For example, status 0 with no player gives -1, and status 5 with a
        /// player gives 5. Being a method rather than an attributed member, it is neither written
        /// nor read by protobuf-net.
        /// </summary>
        public int LoginCheck()
        {
            return player != null ? status : -1;
        }
        /// <summary>
        /// Holds unknown fields read from the wire so they are written back out, as in the other
        /// messages here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
