/*
 * Update message carrying an optional TPet, an integer action code and a dialog string. All three
 * fields are optional, so only the values that differ from null, 0 or "" are sent.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"PetUpdated")]
    [global::System.Serializable]
    public partial class PetUpdated : global::ProtoBuf.IExtensible
    {
        public PetUpdated() {}
        
        /// <summary>
        /// A missing pet reads back as null, so a receiver has to check for null before using it.
        /// </summary>
        private TPet _pet = null;
        [ProtoMember(1, IsRequired = false, Name = @"pet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TPet pet
        { 
            get { return _pet; }
            set { _pet = value; }
        }
        /// <summary>
        /// The action travels as a raw int, and an action of 0 is not written.
        /// </summary>
        private int _action = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int action
        { 
            get { return _action; }
            set { _action = value; }
        }
        /// <summary>
        /// Empty dialog is omitted and restored as "" on read.
        /// </summary>
        private string _dialog = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"dialog", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string dialog
        {
            get { return _dialog; }
            set { _dialog = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
