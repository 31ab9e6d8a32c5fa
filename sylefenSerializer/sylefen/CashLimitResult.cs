/*
 * Reply message with a required integer status and an optional text message. protobuf-net writes
 * the status every time, but it writes the message only when the message is not empty.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"CashLimitResult")]
    [global::System.Serializable]
    public partial class CashLimitResult : global::ProtoBuf.IExtensible
    {
        public CashLimitResult() {}
        
        private int _status;
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int status
        { 
            get { return _status; }
            set { _status = value; }
        }
        private string _message = string.Empty;
        /// <summary>
        /// Empty text matches the declared default, so it is left off the wire. A reply without tag
        /// 2 reads back as "" from the initializer, not as null.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields from the wire that this class has no member for, so a read followed by a
        /// write keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
