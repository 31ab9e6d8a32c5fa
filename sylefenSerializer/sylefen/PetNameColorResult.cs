/*
 * Reply to a pet name colour request. It carries a required status, an optional message, an
 * optional TPlayer, a numeric colour ID, a colour code string and a unit ID. Every optional field
 * left at its default (empty string, zero or null) is left off the wire. On read, a missing field
 * keeps its initializer, so "unset" and "zero" look alike to the receiver.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"PetNameColorResult")]
    [global::System.Serializable]
    public partial class PetNameColorResult : global::ProtoBuf.IExtensible
    {
        public PetNameColorResult() {}
        
        private int _status;
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int status
        { 
            get { return _status; }
            set { _status = value; }
        }
        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Null is the default and is skipped on write. When it is present, the TPlayer is embedded
        /// as a length-delimited submessage under tag 0x1A.
        /// </summary>
        private TPlayer _player = null;
        [ProtoMember(3, IsRequired = false, Name = @"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TPlayer player
        { 
            get { return _player; }
            set { _player = value; }
        }
        /// <summary>
        /// Colour ID 0 equals the default and is not sent.
        /// </summary>
        private int _colorID = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"colorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int colorID
        { 
            get { return _colorID; }
            set { _colorID = value; }
        }
        /// <summary>
        /// Free text kept next to colorID. Nothing in this class links the two values or checks one
        /// against the other.
        /// </summary>
        private string _colorCode = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"colorCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string colorCode
        {
            get { return _colorCode; }
            set { _colorCode = value; }
        }
        /// <summary>
        /// Optional here, unlike the required unitID in PetNameColor, so a reply for unit 0 omits
        /// the field entirely.
        /// </summary>
        private int _unitID = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"unitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int unitID
        { 
            get { return _unitID; }
            set { _unitID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
