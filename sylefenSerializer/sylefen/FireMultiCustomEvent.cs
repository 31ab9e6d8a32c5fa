/*
 * Batches any number of TCustomEvent entries into one message under repeated tag 1. Each entry is
 * written as its own length-delimited record, and an empty list contributes no bytes.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"FireMultiCustomEvent")]
    [global::System.Serializable]
    public partial class FireMultiCustomEvent : global::ProtoBuf.IExtensible
    {
        public FireMultiCustomEvent() {}
        
        /// <summary>
        /// This list has no setter, so protobuf-net fills the instance created here. Reading into a
        /// reused object appends entries rather than replacing them.
        /// </summary>
        private readonly List<TCustomEvent> _customEvent = new List<TCustomEvent>();
        [ProtoMember(1, Name = @"customEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public List<TCustomEvent> customEvent
            => _customEvent;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
