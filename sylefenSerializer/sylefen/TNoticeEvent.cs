/*
 * Defines the nested notice message that LoginResult carries at tag 10: five optional strings,
 * each starting empty and left off the wire while empty. Unknown tags are kept in the extension
 * object, so they survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TNoticeEvent")]
    public class TNoticeEvent : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Each string here keeps its empty initializer in step with DefaultValue(""). Setting a
        /// member to null leaves it out of the encoding, and a reader then sees the empty initial
        /// value rather than null.
        /// </summary>
        private string _id = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _linkURL = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"linkURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string linkURL
        {
            get { return _linkURL; }
            set { _linkURL = value; }
        }
        private string _imageURL = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"imageURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string imageURL
        {
            get { return _imageURL; }
            set { _imageURL = value; }
        }
        private string _buttonLabel = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"buttonLabel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string buttonLabel
        {
            get { return _buttonLabel; }
            set { _buttonLabel = value; }
        }
        private string _packageID = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"packageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string packageID
        {
            get { return _packageID; }
            set { _packageID = value; }
        }
        /// <summary>
        /// Created only when protobuf-net meets an unknown tag while reading, or when a caller asks
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
