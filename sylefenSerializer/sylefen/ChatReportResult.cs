/*
 * Reply message with a required status code and an optional message. The message is omitted from
 * the wire while it is empty.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"ChatReportResult")]
    [global::System.Serializable]
    public partial class ChatReportResult : global::ProtoBuf.IExtensible
    {
        public ChatReportResult() {}
        
        private int _status;
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int status
        { 
            get { return _status; }
            set { _status = value; }
        }
        private string _message = string.Empty;
        /// <summary>
        /// A non-empty message is written length-prefixed under tag 0x12. For example, "ok" becomes
        /// 0x12 0x02 followed by its two bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
