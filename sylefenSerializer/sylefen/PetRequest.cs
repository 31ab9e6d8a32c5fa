/*
 * Pet command with a required integer type code and one optional integer parameter. The nested
 * Type enum lists the codes a caller can cast the int to. What param1 means for each type is not
 * defined in this class.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"PetRequest")]
    [global::System.Serializable]
    public partial class PetRequest : global::ProtoBuf.IExtensible
    {
        public PetRequest() {}
        
        /// <summary>
        /// The field is declared int, so codes outside the enum pass through serialization
        /// unchecked.
        /// </summary>
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int type
        { 
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A param1 of 0 equals the default and is not written.
        /// </summary>
        private int _param1 = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int param1
        { 
            get { return _param1; }
            set { _param1 = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            /// <summary>
            /// The values start at 1, so the int default 0 matches no member.
            /// </summary>
            [ProtoContract(Name = @"Type")]
            public enum Type
            {
                [ProtoEnum(Name = @"SUMMON", Value = 1)]
                SUMMON = 1,
                            
                [ProtoEnum(Name = @"FEED", Value = 2)]
                FEED = 2,
                            
                [ProtoEnum(Name = @"UNSUMMON", Value = 3)]
                UNSUMMON = 3,
                            
                [ProtoEnum(Name = @"ACTION", Value = 4)]
                ACTION = 4,
                /// <summary>
                /// EMOTION is a second name for value 4. (Type)4 compares equal to both names, a
                /// switch cannot have cases for both, and ToString on 4 may return either name.
                /// </summary>
                EMOTION = ACTION,
            }
  
    }
}
