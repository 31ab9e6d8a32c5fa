/*
 * Snapshot of an occupation match: an in-battle flag, the current team, and red and blue gauge
 * values. Every field is optional with a zero default, so only values that differ from zero or
 * false are written. An all-default state serializes to no bytes at all.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen
{
    [ProtoContract(Name = @"OccupationState")]
    [global::System.Serializable]
    public partial class OccupationState : global::ProtoBuf.IExtensible
    {
        public OccupationState() {}

        /// <summary>
        /// A false value is not written, and true goes out as 0x08 0x01.
        /// </summary>
        private bool _inBattle = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(1, IsRequired = false, Name = @"inBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public bool inBattle
        { 
            get { return _inBattle; }
            set { _inBattle = value; }
        }
        /// <summary>
        /// Team 0 is the default and is skipped, so a receiver cannot tell team 0 from a missing
        /// team.
        /// </summary>
        private int _currentTeam = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"currentTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]

        public int currentTeam
        { 
            get { return _currentTeam; }
            set { _currentTeam = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four raw bytes after tag 0x1D, so any nonzero gauge costs
        /// five bytes.
        /// </summary>
        private float _redGauge = default(float);
        /// <summary>
        /// 0.0 equals the default and is omitted, so a gauge at exactly zero and a missing gauge
        /// read back the same.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(3, IsRequired = false, Name = @"redGauge", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        public float redGauge
        { 
            get { return _redGauge; }
            set { _redGauge = value; }
        }
        private float _blueGauge = default(float);
        /// <summary>
        /// Uses the same fixed four-byte layout as redGauge, under tag 0x25.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(4, IsRequired = false, Name = @"blueGauge", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]

        public float blueGauge
        { 
            get { return _blueGauge; }
            set { _blueGauge = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  
    }
}
