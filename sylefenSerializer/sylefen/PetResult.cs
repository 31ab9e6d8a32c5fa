/*
 * Reply to a pet command. It carries a required status, an optional message, type and param1
 * fields that mirror the ones in PetRequest, and an optional TPlayer. All fields except status are
 * skipped when they hold their defaults.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"PetResult")]
    [global::System.Serializable]
    public partial class PetResult : global::ProtoBuf.IExtensible
    {
        public PetResult() {}
        
        private int _status;
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int status
        { 
            get { return _status; }
            set { _status = value; }
        }
        private string _message = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Optional here, while the type in PetRequest is required. A reply with type 0 therefore
        /// carries no tag 3 and reads back as 0.
        /// </summary>
        private int _type = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        { 
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Zero is omitted on write, so an unset param1 and a param1 of 0 look the same to the
        /// receiver.
        /// </summary>
        private int _param1 = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        [DefaultValue(default(int))]
        public int param1
        { 
            get { return _param1; }
            set { _param1 = value; }
        }
        /// <summary>
        /// Null by default and skipped when null. Otherwise it is written as an embedded message
        /// under tag 0x2A.
        /// </summary>
        private TPlayer _player = null;
        [ProtoMember(5, IsRequired = false, Name = @"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TPlayer player
        { 
            get { return _player; }
            set { _player = value; }
        }

        /// <summary>
        /// Holds unrecognized fields so they survive a read and write cycle unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
