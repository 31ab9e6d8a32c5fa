/*
 * Wraps a single TMove. The move is marked required, but it starts as null until a caller assigns
 * it.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"UnitMoveShort")]
    [global::System.Serializable]
    public partial class UnitMoveShort : global::ProtoBuf.IExtensible
    {
        public UnitMoveShort() {}
        
        private TMove _move = null;
        /// <summary>
        /// When set, the move is embedded as a length-delimited submessage under tag 0x0A.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"move", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public TMove move
        { 
            get { return _move; }
            set { _move = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
