/*
 * Describes one post as a protobuf-net contract holding a required id, a message, amounts, an
 * item, a sender and two free-form parameters. It also carries a numeric type whose names are in
 * the nested Type enum. Only postID is required and written every time. Every other member is
 * optional and left off the wire while it equals its default. Unknown fields go to the extension
 * store and are written back when the post is serialized again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [Serializable, ProtoContract(Name = @"TPost")]
    public class TPost : IExtensible
    {
        private int _postID;
		/// <summary>
		/// IsRequired with no DefaultValue means postID is written on every serialize, including a
		/// value of 0, unlike the optional members below.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"postID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int postID
		{
			get { return _postID; }
			set { _postID = value; }
		}

        private string _message = "";
		[ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string message
		{
			get { return _message; }
			set { _message = value; }
		}

        private long _untilAt;
		[ProtoMember(3, IsRequired = false, Name=@"untilAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long untilAt
		{
			get { return _untilAt; }
			set { _untilAt = value; }
		}

        /// <summary>
        /// gold and cash are separate optional ints. Either one left at 0 is absent on the wire, so
        /// a post carrying only an item writes neither.
        /// </summary>
        private int _gold;
		[ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

        private int _cash;
		[ProtoMember(5, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cash
		{
			get { return _cash; }
			set { _cash = value; }
		}

        /// <summary>
        /// itemID and itemCount travel as two independent fields. Nothing here ties a count to an
        /// id, so a count without an id, or the reverse, round-trips as it is.
        /// </summary>
        private int _itemID;
		[ProtoMember(6, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemID
		{
			get { return _itemID; }
			set { _itemID = value; }
		}

        private int _itemCount;
		[ProtoMember(7, IsRequired = false, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemCount
		{
			get { return _itemCount; }
			set { _itemCount = value; }
		}

        private int _type;
		/// <summary>
		/// type is stored as an int, not as Type, so values outside 0 to 17 pass through unchecked.
		/// Since NORMAL is 0, an absent field 8 reads as NORMAL. For example, a post sent with type
		/// 13 casts to MAIL_FROM_USER.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

        private long _fromPlayerID;
		[ProtoMember(9, IsRequired = false, Name=@"fromPlayerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long fromPlayerID
		{
			get { return _fromPlayerID; }
			set { _fromPlayerID = value; }
		}

        private string _fromPlayerName = "";
        [ProtoMember(10, IsRequired = false, Name = @"fromPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string fromPlayerName
        {
            get { return _fromPlayerName; }
            set { _fromPlayerName = value; }
        }

        private string _param = "";
        /// <summary>
        /// A free-form string whose meaning is not fixed here. Like param2, it starts as "", so an
        /// absent field reads back as empty rather than null.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string param
        {
            get { return _param; }
            set { _param = value; }
        }

        private string _param2 = "";
        [ProtoMember(12, IsRequired = false, Name = @"param2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string param2
        {
            get { return _param2; }
            set { _param2 = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each ProtoEnum Value equals its C# constant, so casting the int type field gives the
        /// matching name directly. The Name strings, spelling included, are the names the schema
        /// uses.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=0)]
            NORMAL = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO", Value=1)]
            VIDEO = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"MINI_AWESOMEPACK", Value=2)]
            MINI_AWESOMEPACK = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"CONFESSION", Value=3)]
            CONFESSION = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"COUPLE_CONGRATULRATION", Value=4)]
            COUPLE_CONGRATULRATION = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"URL_OPEN", Value=5)]
            URL_OPEN = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"URL_OPEN_REMAIN", Value=6)]
            URL_OPEN_REMAIN = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"BEST_FRIEND_REQUEST", Value=7)]
            BEST_FRIEND_REQUEST = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"WING_BOX", Value=8)]
            WING_BOX = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"CHAT_BALLOON_BOX", Value=9)]
            CHAT_BALLOON_BOX = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"GOD_AWESOMEPACK", Value=10)]
            GOD_AWESOMEPACK = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"NAMETAG_CAPSULE", Value=11)]
            NAMETAG_CAPSULE = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"EMBLEM", Value=12)]
            EMBLEM = 12,
            [global::ProtoBuf.ProtoEnum(Name=@"MAIL_FROM_USER", Value=13)]
            MAIL_FROM_USER = 13,
            [global::ProtoBuf.ProtoEnum(Name=@"MAIL_FROM_CLAN", Value=14)]
            MAIL_FROM_CLAN = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"MAIL_FROM_GM", Value=15)]
            MAIL_FROM_GM = 15,
            [global::ProtoBuf.ProtoEnum(Name=@"MAIL_READ", Value=16)]
            MAIL_READ = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"AWESOMEPACK", Value=17)]
            AWESOMEPACK = 17
        }
  
    }
}
