/*
 * Requests a special action: a 64-bit unit ID and the integer ID of the action item. Both fields
 * are required.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"SpecialAction")]
    [global::System.Serializable]
    public partial class SpecialAction : global::ProtoBuf.IExtensible
    {
        public SpecialAction() {}
        
        /// <summary>
        /// Declared long, while unitID in TPet and PetRename is an int. An int unit ID converts to
        /// it implicitly.
        /// </summary>
        private long _unitID;
        [ProtoMember(1, IsRequired = true, Name = @"unitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long unitID
        { 
            get { return _unitID; }
            set { _unitID = value; }
        }

        private int _actionItemID;
        [ProtoMember(2, IsRequired = true, Name = @"actionItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int actionItemID
        { 
            get { return _actionItemID; }
            set { _actionItemID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
