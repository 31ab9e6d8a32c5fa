/*
 * Defines a clan record as a protobuf-net contract in which each property wraps one private field
 * under a fixed wire number. The serializer reads and writes the properties directly, and there is
 * no logic beyond storage. Scalar members are optional and are left off the wire while they hold
 * their default. The two collections are exposed only through getters and are filled in place when
 * read. Field numbers the contract does not declare are kept in the extension store, so they
 * survive a read and a rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
    /// <summary>
    /// The serializer matches fields on the wire by ProtoMember number alone. Renaming a property
    /// leaves stored or exchanged data readable, but renumbering one does not.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TClan")]
    public class TClan : IExtensible
    {
        private long _id;
		/// <summary>
		/// TwosComplement writes a plain varint, so 5 takes one byte but any negative value takes
		/// ten, because the sign extends to 64 bits. With DefaultValue 0, an id of 0 is not written
		/// and reads back as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}

        /// <summary>
        /// The initializer "" matches DefaultValue(""), so a message without field 2 yields an
        /// empty name rather than null, and an empty name is skipped on write.
        /// </summary>
        private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

        private long _ownerID;
		[ProtoMember(3, IsRequired = false, Name=@"ownerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long ownerID
		{
			get { return _ownerID; }
			set { _ownerID = value; }
		}

        /// <summary>
        /// The list is created once and has no setter, so the serializer adds decoded players into
        /// this same instance. Deserializing into an object that already holds players appends to
        /// them rather than replacing them, and callers edit the list in place.
        /// </summary>
        private readonly List<TPlayer> _players = new List<TPlayer>();
		[ProtoMember(4, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TPlayer> players
        {
            get { return _players; }
        }

        private long _subOwnerID;
		[ProtoMember(5, IsRequired = false, Name=@"subOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long subOwnerID
		{
			get { return _subOwnerID; }
			set { _subOwnerID = value; }
		}

        private int _maxPlayers;
		[ProtoMember(6, IsRequired = false, Name=@"maxPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxPlayers
		{
			get { return _maxPlayers; }
			set { _maxPlayers = value; }
		}

        private int _oldLadderScore;
		[ProtoMember(7, IsRequired = false, Name=@"oldLadderScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int oldLadderScore
		{
			get { return _oldLadderScore; }
			set { _oldLadderScore = value; }
		}

        private int _oldLadderRank;
		[ProtoMember(8, IsRequired = false, Name=@"oldLadderRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int oldLadderRank
		{
			get { return _oldLadderRank; }
			set { _oldLadderRank = value; }
		}

        private string _comment = "";
		[ProtoMember(9, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string comment
		{
			get { return _comment; }
			set { _comment = value; }
		}

        private int _rank;
		[ProtoMember(10, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

        private int _score;
		[ProtoMember(11, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

        private int _level;
		[ProtoMember(12, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

        private int _gameMoney;
		[ProtoMember(13, IsRequired = false, Name=@"gameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gameMoney
		{
			get { return _gameMoney; }
			set { _gameMoney = value; }
		}

        private int _nextGameMoney;
		/// <summary>
		/// Field 18 is declared between 13 and 14. Only the number matters, so moving the
		/// declaration changes nothing on the wire, while changing the number does.
		/// </summary>
		[ProtoMember(18, IsRequired = false, Name=@"nextGameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nextGameMoney
		{
			get { return _nextGameMoney; }
			set { _nextGameMoney = value; }
		}

        private int _mark0ID;
		[ProtoMember(14, IsRequired = false, Name=@"mark0ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mark0ID
		{
			get { return _mark0ID; }
			set { _mark0ID = value; }
		}

        private long _mark0Color;
		[ProtoMember(15, IsRequired = false, Name=@"mark0Color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long mark0Color
		{
			get { return _mark0Color; }
			set { _mark0Color = value; }
		}

        private int _mark1ID;
		[ProtoMember(16, IsRequired = false, Name=@"mark1ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mark1ID
		{
			get { return _mark1ID; }
			set { _mark1ID = value; }
		}

        private long _mark1Color;
		[ProtoMember(17, IsRequired = false, Name=@"mark1Color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long mark1Color
		{
			get { return _mark1Color; }
			set { _mark1Color = value; }
		}

        private int _ladderMarkID;
		[ProtoMember(19, IsRequired = false, Name=@"ladderMarkID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ladderMarkID
		{
			get { return _ladderMarkID; }
			set { _ladderMarkID = value; }
		}

        /// <summary>
        /// Repeated field 20 is not marked packed, so each id is written as its own tag plus
        /// varint, and an empty list writes nothing. It sits beside the single subOwnerID in field
        /// 5, and nothing here keeps the two consistent.
        /// </summary>
        private readonly List<long> _subOwnerIDs = new List<long>();
		[ProtoMember(20, Name=@"subOwnerIDs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> subOwnerIDs
        {
            get { return _subOwnerIDs; }
        }

        private long _aceID;
		[ProtoMember(21, IsRequired = false, Name=@"aceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long aceID
		{
			get { return _aceID; }
			set { _aceID = value; }
		}

        private long _championID;
		[ProtoMember(22, IsRequired = false, Name=@"championID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long championID
		{
			get { return _championID; }
			set { _championID = value; }
		}

        private long _noblessID;
		[ProtoMember(23, IsRequired = false, Name=@"noblessID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long noblessID
		{
			get { return _noblessID; }
			set { _noblessID = value; }
		}

        private long _veteranID;
		[ProtoMember(24, IsRequired = false, Name=@"veteranID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long veteranID
		{
			get { return _veteranID; }
			set { _veteranID = value; }
		}

        /// <summary>
        /// Holds data for field numbers the contract does not declare. It stays null until the
        /// serializer meets such a field or GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store through the ref when createIfMissing is
        /// true, and otherwise returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
}
