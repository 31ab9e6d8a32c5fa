/*
 * Pet record with an owner ID, a unit ID, a name, a closeness level, a creation time as text and a
 * state code, all required, plus an optional name colour. PetUpdated embeds it as a submessage.
 * Its two required strings start as null rather than empty.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"TPet")]
    [global::System.Serializable]
    public partial class TPet : global::ProtoBuf.IExtensible
    {
        public TPet() {}
        
        /// <summary>
        /// 64-bit owner ID, the same width as playerID in LoginGame.
        /// </summary>
        private long _master;
        [ProtoMember(1, IsRequired = true, Name = @"master", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long master
        { 
            get { return _master; }
            set { _master = value; }
        }

        private int _unitID;
        [ProtoMember(2, IsRequired = true, Name = @"unitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int unitID
        { 
            get { return _unitID; }
            set { _unitID = value; }
        }

        /// <summary>
        /// Null until it is set. Because the field is required and declares no default, an empty
        /// name is still written.
        /// </summary>
        private string _name;
        [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string name
        { 
            get { return _name; }
            set { _name = value; }
        }

        private int _closenessLevel;
        [ProtoMember(4, IsRequired = true, Name = @"closenessLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int closenessLevel
        { 
            get { return _closenessLevel; }
            set { _closenessLevel = value; }
        }

        /// <summary>
        /// Kept as text and never parsed here, so its format is whatever the sender writes.
        /// </summary>
        private string _createdAt;
        [ProtoMember(5, IsRequired = true, Name = @"createdAt", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string createdAt
        { 
            get { return _createdAt; }
            set { _createdAt = value; }
        }

        /// <summary>
        /// The state is a plain int code, and no enum in this set defines its values.
        /// </summary>
        private int _state;
        [ProtoMember(6, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int state
        { 
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// The only optional field in this record, so a colour of 0 is left off the wire and reads
        /// back as 0.
        /// </summary>
        private int _nameColor = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"nameColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int nameColor
        { 
            get { return _nameColor; }
            set { _nameColor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
