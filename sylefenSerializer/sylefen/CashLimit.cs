/*
 * Holds a data ID and a gift flag as a protobuf-net message. Both fields are required, so each one
 * is written even when it holds 0 or false. Fields with tags this class does not declare are kept
 * in the extension object, so they are written back out when the instance is serialized again.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"CashLimit")]
    [global::System.Serializable]
    public partial class CashLimit : global::ProtoBuf.IExtensible
    {
        public CashLimit() {}
        
        private int _dataID;
        /// <summary>
        /// Tag 1 is encoded as a plain varint. For example, dataID 300 goes out as 0x08 0xAC 0x02,
        /// and any negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int dataID
        { 
            get { return _dataID; }
            set { _dataID = value; }
        }

        private bool _isGift;
        [ProtoMember(2, IsRequired = true, Name = @"isGift", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public bool isGift
        { 
            get { return _isGift; }
            set { _isGift = value; }
        }
        /// <summary>
        /// Extensible.GetExtensionObject creates this object only when it is asked with
        /// createIfMissing set to true. Callers reach it through an IExtensible cast, because the
        /// interface is implemented explicitly.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
