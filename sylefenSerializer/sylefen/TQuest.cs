/*
 * Models a quest and its missions as two protobuf-net contracts. TQuest holds a data id, an int
 * completed value and a list of TQuestMission entries, each with a summary and two flags. Missions
 * are nested messages in field 3, decoded into the quest's own list, and both types keep unknown
 * fields in their extension stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    [Serializable, ProtoContract(Name = @"TQuestMission")]
    public class TQuestMission : IExtensible
    {
        private string _summary = "";
		[ProtoMember(1, IsRequired = false, Name=@"summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string summary
		{
			get { return _summary; }
			set { _summary = value; }
		}

        private bool _parallel;
		/// <summary>
		/// Bool fields are written as a one-byte varint, 0 or 1. False matches DefaultValue and is
		/// not written, so an unset flag and a false flag read back the same.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"parallel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(false)]
		public bool parallel
		{
			get { return _parallel; }
			set { _parallel = value; }
		}

        private bool _completed;
        [ProtoMember(3, IsRequired = false, Name = @"completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool completed
        {
            get { return _completed; }
            set { _completed = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"TQuest")]
    public class TQuest : IExtensible
    {
        private int _dataID;
        [ProtoMember(1, IsRequired = false, Name = @"dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dataID
        {
            get { return _dataID; }
            set { _dataID = value; }
        }

        private readonly List<TQuestMission> _missions = new List<TQuestMission>();
        /// <summary>
        /// Declared before completed but numbered 3. Matching is by number, so declaration order
        /// has no effect on the wire. The list has no setter and is filled in place on read.
        /// </summary>
        [ProtoMember(3, Name = @"missions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TQuestMission> missions
        {
            get { return _missions; }
        }

        private int _completed;
        /// <summary>
        /// Unlike TQuestMission.completed, which is a bool, this member is an int, so the two
        /// same-named members carry different types.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"completed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int completed
        {
            get { return _completed; }
            set { _completed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
