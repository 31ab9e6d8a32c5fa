/*
 * Report message naming the reporting user and the reported user as 64-bit IDs. It also carries a
 * required type code, optional text and a repeated list of TChatReport entries. The type travels
 * as a plain int, and the nested Type enum lists the codes 1 to 6 that a caller can cast to and
 * from. The chats list has no setter, so protobuf-net adds each decoded entry to the list created
 * here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"ChatReport")]
    [global::System.Serializable]
    public partial class ChatReport : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this parameterless constructor to create an empty instance before it
        /// reads any fields into it.
        /// </summary>
        public ChatReport() {}
        
        private long _myUserID;
        [ProtoMember(1, IsRequired = true, Name = @"myUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long myUserID
        { 
            get { return _myUserID; }
            set { _myUserID = value; }
        }

        private long _reportUserID;
        [ProtoMember(2, IsRequired = true, Name = @"reportUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public long reportUserID
        { 
            get { return _reportUserID; }
            set { _reportUserID = value; }
        }

        private int _type;
        /// <summary>
        /// The field is declared int rather than Type, so a code outside the enum, such as 7 or 0,
        /// deserializes without error. Because the field is required, 0 is still written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int type
        { 
            get { return _type; }
            set { _type = value; }
        }
        private string _message = string.Empty;
        [ProtoMember(4, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Readonly keeps the reference fixed. Reading into an instance that already holds entries
        /// appends to them, and an empty list writes nothing for tag 5.
        /// </summary>
        private readonly List<TChatReport> _chats = new List<TChatReport>();
        [ProtoMember(5, Name = @"chats", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public List<TChatReport> chats
            => _chats;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            /// <summary>
            /// The values start at 1, so default(Type), which is 0, matches no member.
            /// </summary>
            [ProtoContract(Name = @"Type")]
            public enum Type
            {
                [ProtoEnum(Name = @"ChatViolence", Value = 1)]
                ChatViolence = 1,
                            
                [ProtoEnum(Name = @"InvalidNickname", Value = 2)]
                InvalidNickname = 2,
                            
                [ProtoEnum(Name = @"InvalidAdvertisement", Value = 3)]
                InvalidAdvertisement = 3,
                            
                [ProtoEnum(Name = @"GM", Value = 4)]
                GM = 4,
                            
                [ProtoEnum(Name = @"PublicID", Value = 5)]
                PublicID = 5,
                            
                [ProtoEnum(Name = @"ETC", Value = 6)]
                ETC = 6,
            }
  
    }
}
