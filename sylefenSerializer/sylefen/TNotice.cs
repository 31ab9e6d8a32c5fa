/*
 * Carries a notice as a protobuf-net contract holding a numeric kind, a text, two URL strings and
 * an image sequence number. All of them are optional and are omitted while at their defaults. The
 * nested Type enum names the kinds, but the kind itself is stored as a plain int.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [Serializable, ProtoContract(Name = @"TNotice")]
    public class TNotice : IExtensible
    {
        /// <summary>
        /// noticeType is an int, so any number round-trips unchecked and comparing it with Type
        /// needs a cast. Its default 0 is not a Type member, so an absent field matches neither
        /// TEXT nor IMAGE.
        /// </summary>
        private int _noticeType;
		[ProtoMember(1, IsRequired = false, Name=@"noticeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int noticeType
		{
			get { return _noticeType; }
			set { _noticeType = value; }
		}

        private string _text = "";
		[ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}

        private string _imageUrl = "";
		[ProtoMember(3, IsRequired = false, Name=@"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string imageUrl
		{
			get { return _imageUrl; }
			set { _imageUrl = value; }
		}

        private string _linkUrl = "";
		[ProtoMember(4, IsRequired = false, Name=@"linkUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string linkUrl
		{
			get { return _linkUrl; }
			set { _linkUrl = value; }
		}

        private int _imageSeq;
		[ProtoMember(5, IsRequired = false, Name=@"imageSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int imageSeq
		{
			get { return _imageSeq; }
			set { _imageSeq = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each ProtoEnum Value equals its C# constant, so casting the int field to Type maps 1 to
        /// TEXT and 2 to IMAGE.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"TEXT", Value=1)]
            TEXT = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"IMAGE", Value=2)]
            IMAGE = 2
        }
  
    }
}
