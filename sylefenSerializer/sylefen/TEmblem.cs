/*
 * Stores one emblem entry as a protobuf-net contract of four optional numeric fields, each left
 * off the wire while it is zero. Unknown fields are kept in the extension store so they are
 * written back on re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [Serializable, ProtoContract(Name = @"TEmblem")]
    public class TEmblem : IExtensible
    {
        private int _dataID;
		[ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}

        /// <summary>
        /// A long, so values beyond the int range round-trip. A value of 0 is omitted on write and
        /// reads back as 0, so an unset value and an explicit zero look the same.
        /// </summary>
        private long _createdAt;
		[ProtoMember(2, IsRequired = false, Name=@"createdAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long createdAt
		{
			get { return _createdAt; }
			set { _createdAt = value; }
		}

        private int _currValue;
		[ProtoMember(3, IsRequired = false, Name=@"currValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int currValue
		{
			get { return _currValue; }
			set { _currValue = value; }
		}

        private int _condValue;
		[ProtoMember(4, IsRequired = false, Name=@"condValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int condValue
		{
			get { return _condValue; }
			set { _condValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
