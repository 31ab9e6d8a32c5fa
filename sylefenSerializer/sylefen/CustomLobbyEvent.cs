/*
 * Lobby event with an optional integer type and a repeated list of integer params. A type of 0
 * equals its default and is not written, so 0 and a missing type read back the same.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"CustomLobbyEvent")]
    [global::System.Serializable]
    public partial class CustomLobbyEvent : global::ProtoBuf.IExtensible
    {
        public CustomLobbyEvent() {}
        
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        { 
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The list is created here and never replaced, and deserializing appends decoded values to
        /// it.
        /// </summary>
        private readonly List<int> _params = new List<int>();

        /// <summary>
        /// The list is not marked packed, so each value carries its own tag byte 0x10. For example,
        /// params [5, 6] becomes 0x10 0x05 0x10 0x06.
        /// </summary>
        [ProtoMember(2, Name = @"params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> @params
            => _params;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
