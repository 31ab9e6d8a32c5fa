/*
 * Request naming one unit by its integer ID in required tag 1, so even unitID 0 is sent, as 0x08
 * 0x00.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"PetNameColor")]
    [global::System.Serializable]
    public partial class PetNameColor : global::ProtoBuf.IExtensible
    {
        public PetNameColor() {}
        
        private int _unitID;
        [ProtoMember(1, IsRequired = true, Name = @"unitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int unitID
        { 
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// Keeps any undeclared fields from the input so they are written back out on the next
        /// serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
