/*
 * Carries a single required action item ID, written as a varint under tag 1 even when it is 0.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"SpecialActionRequest")]
    [global::System.Serializable]
    public partial class SpecialActionRequest : global::ProtoBuf.IExtensible
    {
        public SpecialActionRequest() {}

        private int _actionItemID;
        [ProtoMember(1, IsRequired = true, Name = @"actionItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int actionItemID
        { 
            get { return _actionItemID; }
            set { _actionItemID = value; }
        }
        /// <summary>
        /// Keeps unknown tags for re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
