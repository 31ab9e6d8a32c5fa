/*
 * Stores a skill as a protobuf-net contract of two optional int fields, a data id and a level,
 * each omitted while it is zero. Unknown fields are kept in the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [Serializable, ProtoContract(Name = @"TSkill")]
    public class TSkill : IExtensible
    {
        private int _dataID;
		[ProtoMember(1, IsRequired = false, Name=@"dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}

        private int _level;
		/// <summary>
		/// A level of 0 is not written and reads back as 0, so it cannot be told apart from an
		/// absent level.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
