/*
 * Reports a hit with a skill ID, the ID of the unit that was attacked and the ID of the attacker.
 * All three fields are required and are written even when they are zero.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"SelfAttacked")]
    [global::System.Serializable]
    public partial class SelfAttacked : global::ProtoBuf.IExtensible
    {
        public SelfAttacked() {}
        
        private int _skillID;
        [ProtoMember(1, IsRequired = true, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int skillID
        { 
            get { return _skillID; }
            set { _skillID = value; }
        }

        /// <summary>
        /// This field and AttackerID share the same type and nearly the same name. Swapping them at
        /// a call site compiles and serializes without any error.
        /// </summary>
        private long _AttackedID;
        [ProtoMember(2, IsRequired = true, Name = @"AttackedID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long AttackedID
        { 
            get { return _AttackedID; }
            set { _AttackedID = value; }
        }

        /// <summary>
        /// The attacker ID is sent under tag 3, after the attacked ID under tag 2.
        /// </summary>
        private long _AttackerID;
        [ProtoMember(3, IsRequired = true, Name = @"AttackerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long AttackerID
        { 
            get { return _AttackerID; }
            set { _AttackerID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
