/*
 * Carries a player's full account state as a protobuf-net contract read and written by tag numbers
 * 1 to 38. Single-value properties are unchecked get/set pairs. Collection properties expose only
 * a getter over a list created with the object, so the serializer fills them in place and callers
 * add to them rather than replace them. Fields equal to their declared default are left out of the
 * encoded message. Tags this class does not know are kept through the extension hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen{
	[Serializable, ProtoContract(Name="TPlayerPrivate")]
	public class TPlayerPrivate : IExtensible
	{
		private int _gameMoney;
		private int _cashMoney;
		private int _exp;
		private int _oniKill;
		private int _humanKill;
		private int _rank;
		private int _baseEXP;
		private int _maxEXP;
		private int _survival;
		private int _oniAvatarID;
		private int _humanAvatarID;
		private long _oniAvatarEndAt;
		private long _humanAvatarEndAt;
		private int _ladderScore;
		private int _ladderRank;
		private int _expBonusLevel;
		private int _mineralBonusLevel;
		private int _criticalBonusLevel;
		private int _arrowAvatarID;
		private int _oldLadderScore;
		private int _oldLadderRank;
		private int _cumuLadderScore;
		private int _oldLadderMarkID;
		private TEmblem _currentEmblem;
		private int _chatMacroSlotLevel;
		private int _weekLadderScore;
		private int _weekLadderRank;
		private int _bestFriendPresent;
		private int _bestFriendPlayTime;
		private int _customRoomSlotCount;
		private int _customRoomSize;
		/// <summary>
		/// Created on first request by the extension hook; holds undeclared fields so that
		/// re-serializing keeps them.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Readonly and created with the object, so the list properties never return null. Reading
		/// a message adds to these lists rather than replacing them, so merging into an instance
		/// already in use appends to its existing entries.
		/// </summary>
		private readonly List<TItem> _items = new List<TItem>();
		private readonly List<int> _avatarIDs = new List<int>();
		private readonly List<long> _avatarEndAts = new List<long>();
		private readonly List<TEmblem> _emblems = new List<TEmblem>();
		/// <summary>
		/// Starts as the empty string to match the declared default, so a fresh instance and one
		/// read from a message without tag 32 hold the same value.
		/// </summary>
		private string _bestFriendName = string.Empty;
		private readonly List<TPet> _pets = new List<TPet>();
		private readonly List<TEventItem> _eventItems = new List<TEventItem>();

		/// <summary>
		/// With IsRequired false and a default of 0, a zero amount produces no bytes at all, and a
		/// message without tag 1 reads back as 0.
		/// </summary>
		[DefaultValue(default(int)), ProtoMember(1, IsRequired = false, Name="gameMoney", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int gameMoney
		{
			get { return _gameMoney; }
			set { _gameMoney = value; }
		}

		[ProtoMember(2, IsRequired = false, Name="cashMoney", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cashMoney
		{
			get { return _cashMoney; }
			set { _cashMoney = value; }
		}

		[DefaultValue(default(int)), ProtoMember(3, IsRequired = false, Name="exp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		[DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name="oniKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int oniKill
		{
			get { return _oniKill; }
			set { _oniKill = value; }
		}

		[DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name="humanKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int humanKill
		{
			get { return _humanKill; }
			set { _humanKill = value; }
		}

		[ProtoMember(6, IsRequired = false, Name="rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		[DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name="baseEXP", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int baseEXP
		{
			get { return _baseEXP; }
			set { _baseEXP = value; }
		}

		[ProtoMember(8, IsRequired = false, Name="maxEXP", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxEXP
		{
			get { return _maxEXP; }
			set { _maxEXP = value; }
		}

		[ProtoMember(9, IsRequired = false, Name="survival", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int survival
		{
			get { return _survival; }
			set { _survival = value; }
		}

		[DefaultValue(default(int)), ProtoMember(10, IsRequired = false, Name="oniAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int oniAvatarID
		{
			get { return _oniAvatarID; }
			set { _oniAvatarID = value; }
		}

		[DefaultValue(default(int)), ProtoMember(11, IsRequired = false, Name="humanAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int humanAvatarID
		{
			get { return _humanAvatarID; }
			set { _humanAvatarID = value; }
		}

		/// <summary>
		/// A long varint grows with magnitude: 1,000,000 takes three bytes, 2^40 takes six and any
		/// negative value ten. Zero is left out.
		/// </summary>
		[DefaultValue(default(long)), ProtoMember(12, IsRequired = false, Name="oniAvatarEndAt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long oniAvatarEndAt
		{
			get { return _oniAvatarEndAt; }
			set { _oniAvatarEndAt = value; }
		}

		[DefaultValue(default(long)), ProtoMember(13, IsRequired = false, Name="humanAvatarEndAt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long humanAvatarEndAt
		{
			get { return _humanAvatarEndAt; }
			set { _humanAvatarEndAt = value; }
		}

		[ProtoMember(14, IsRequired = false, Name="ladderScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ladderScore
		{
			get { return _ladderScore; }
			set { _ladderScore = value; }
		}

		[ProtoMember(15, IsRequired = false, Name="ladderRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ladderRank
		{
			get { return _ladderRank; }
			set { _ladderRank = value; }
		}

		/// <summary>
		/// Getter only: protobuf-net obtains this list and adds each decoded element to it. Each
		/// element is written separately under tag 16, whose key needs two bytes because every tag
		/// above 15 does. An empty list writes nothing.
		/// </summary>
		[ProtoMember(16, Name="items", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TItem> items
		{
			get { return _items; }
		}

		[ProtoMember(17, IsRequired = false, Name="expBonusLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int expBonusLevel
		{
			get { return _expBonusLevel; }
			set { _expBonusLevel = value; }
		}

		[ProtoMember(18, IsRequired = false, Name="mineralBonusLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mineralBonusLevel
		{
			get { return _mineralBonusLevel; }
			set { _mineralBonusLevel = value; }
		}

		[ProtoMember(19, IsRequired = false, Name="criticalBonusLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int criticalBonusLevel
		{
			get { return _criticalBonusLevel; }
			set { _criticalBonusLevel = value; }
		}

		[ProtoMember(20, IsRequired = false, Name="arrowAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int arrowAvatarID
		{
			get { return _arrowAvatarID; }
			set { _arrowAvatarID = value; }
		}

		[DefaultValue(default(int)), ProtoMember(21, IsRequired = false, Name="oldLadderScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int oldLadderScore
		{
			get { return _oldLadderScore; }
			set { _oldLadderScore = value; }
		}

		[ProtoMember(22, IsRequired = false, Name="oldLadderRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int oldLadderRank
		{
			get { return _oldLadderRank; }
			set { _oldLadderRank = value; }
		}

		[DefaultValue(default(int)), ProtoMember(23, IsRequired = false, Name="cumuLadderScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int cumuLadderScore
		{
			get { return _cumuLadderScore; }
			set { _cumuLadderScore = value; }
		}

		[ProtoMember(24, IsRequired = false, Name="oldLadderMarkID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int oldLadderMarkID
		{
			get { return _oldLadderMarkID; }
			set { _oldLadderMarkID = value; }
		}

		/// <summary>
		/// Not packed, so every element repeats its own key. Tag 25's key takes two bytes, so the
		/// list [100, 200] encodes as 2+1 plus 2+2, seven bytes in all. Element order is kept.
		/// </summary>
		[ProtoMember(25, Name="avatarIDs", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<int> avatarIDs
		{
			get { return _avatarIDs; }
		}

		/// <summary>
		/// Same per-element layout as avatarIDs but with 64-bit varints, so a negative entry takes
		/// ten bytes of value.
		/// </summary>
		[ProtoMember(26, Name="avatarEndAts", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<long> avatarEndAts
		{
			get { return _avatarEndAts; }
		}

		[ProtoMember(27, Name="emblems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TEmblem> emblems
		{
			get { return _emblems; }
		}

		/// <summary>
		/// A reference with a null default: a null value writes nothing, and a message without tag
		/// 28 leaves it null, so readers must check before use.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(28, IsRequired = false, Name="currentEmblem", DataFormat = ProtoBuf.DataFormat.Default)]
		public TEmblem currentEmblem
		{
			get { return _currentEmblem; }
			set { _currentEmblem = value; }
		}

		[ProtoMember(29, IsRequired = false, Name="chatMacroSlotLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int chatMacroSlotLevel
		{
			get { return _chatMacroSlotLevel; }
			set { _chatMacroSlotLevel = value; }
		}

		[ProtoMember(30, IsRequired = false, Name="weekLadderScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int weekLadderScore
		{
			get { return _weekLadderScore; }
			set { _weekLadderScore = value; }
		}

		[DefaultValue(default(int)), ProtoMember(31, IsRequired = false, Name="weekLadderRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int weekLadderRank
		{
			get { return _weekLadderRank; }
			set { _weekLadderRank = value; }
		}

		/// <summary>
		/// The default is the empty string, so an empty name is left out of the output. The setter
		/// stores any value without checks.
		/// </summary>
		[ProtoMember(32, IsRequired = false, Name="bestFriendName", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string bestFriendName
		{
			get { return _bestFriendName; }
			set { _bestFriendName = value; }
		}

		[ProtoMember(33, IsRequired = false, Name="bestFriendPresent", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestFriendPresent
		{
			get { return _bestFriendPresent; }
			set { _bestFriendPresent = value; }
		}

		[ProtoMember(34, IsRequired = false, Name="bestFriendPlayTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestFriendPlayTime
		{
			get { return _bestFriendPlayTime; }
			set { _bestFriendPlayTime = value; }
		}

		/// <summary>
		/// Getter-only like items: decoded entries are appended, and callers change the contents,
		/// not the list reference.
		/// </summary>
		[ProtoMember(35, Name="pets", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TPet> pets
		{
			get { return _pets; }
		}

		[ProtoMember(36, Name="eventItems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TEventItem> eventItems
		{
			get { return _eventItems; }
		}

		/// <summary>
		/// Tags 37 and 38 are the highest in use. A new member needs an unused number, because
		/// changing an existing tag makes old encoded data land in the wrong property or in the
		/// extension store.
		/// </summary>
		[DefaultValue(default(int)), ProtoMember(37, IsRequired = false, Name="customRoomSlotCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int customRoomSlotCount
		{
			get { return _customRoomSlotCount; }
			set { _customRoomSlotCount = value; }
		}

		[DefaultValue(default(int)), ProtoMember(38, IsRequired = false, Name="customRoomSize", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int customRoomSize
		{
			get { return _customRoomSize; }
			set { _customRoomSize = value; }
		}

		/// <summary>
		/// Returns the stored extension, creating and storing one through the field reference when
		/// createIfMissing is true and none exists yet.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
