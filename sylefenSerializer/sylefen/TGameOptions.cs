/*
 * Defines the small nested options message that Login carries at tag 12: two optional ZigZag ints
 * that are omitted while zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TGameOptions")]
    public class TGameOptions : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A value of 0 is never written and reads back as 0, while -1 goes out as varint 1.
        /// </summary>
        private int _startPackageUntilAt = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"startPackageUntilAt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int startPackageUntilAt
        {
            get { return _startPackageUntilAt; }
            set { _startPackageUntilAt = value; }
        }
        private int _lang = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lang", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int lang
        {
            get { return _lang; }
            set { _lang = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
