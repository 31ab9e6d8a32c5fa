/*
 * Login request carrying a 64-bit player ID, a 64-bit room ID and a token string, all marked
 * required. The IDs are written as varints, and the token is written as a length-prefixed UTF-8
 * string under tag 0x1A.
 */
using System;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"LoginGame")]
    [global::System.Serializable]
    public partial class LoginGame : global::ProtoBuf.IExtensible
    {
        public LoginGame() {}
        
        private long _playerID;
        [ProtoMember(1, IsRequired = true, Name = @"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long playerID
        { 
            get { return _playerID; }
            set { _playerID = value; }
        }

        private long _roomID;
        [ProtoMember(2, IsRequired = true, Name = @"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long roomID
        { 
            get { return _roomID; }
            set { _roomID = value; }
        }

        /// <summary>
        /// Unlike the optional strings in the sibling result messages, this field has no
        /// initializer and stays null until it is set.
        /// </summary>
        private string _token;
        /// <summary>
        /// Because the field is required and declares no default, an empty token is still written,
        /// as 0x1A 0x00.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string token
        { 
            get { return _token; }
            set { _token = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
