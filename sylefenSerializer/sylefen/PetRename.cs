/*
 * Rename request pairing a unit ID with a new name, both marked required.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"PetRename")]
    [global::System.Serializable]
    public partial class PetRename : global::ProtoBuf.IExtensible
    {
        public PetRename() {}
        
        private int _unitID;
        [ProtoMember(1, IsRequired = true, Name = @"unitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int unitID
        { 
            get { return _unitID; }
            set { _unitID = value; }
        }
        /// <summary>
        /// Stays null until it is assigned, unlike the optional strings that start empty. No length
        /// or character checks are made here.
        /// </summary>
        private string _name;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string name
        { 
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
