/*
 * Describes a unit as a tree of protobuf-net messages. TUnit holds scalar state and two float
 * lists. It also references TUnitBase, TUnitAssets, TUnitPrivate, TUnitSettings and TPet, each
 * written as a nested length-prefixed message. Those nested members start null and are written
 * only when set, so a reader must expect any of them to be absent. Field numbers, not declaration
 * order, identify each member on the wire. Every class implements IExtensible so that fields this
 * contract does not know survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
	/// <summary>
	/// Uses numbers 1 to 8, 11 to 13 and 17 to 30. Numbers 9, 10 and 14 to 16 map to no property
	/// here, so such fields on input go into the extension object.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TUnit")]
	public class TUnit : IExtensible
	{
		public TUnit() {}
		
		private long _id = default(long);
		/// <summary>
		/// ProtoMember and ProtoMemberAttribute name the same attribute; this class mixes both
		/// spellings with no difference in effect.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// An optional int, omitted when 0 like the other scalars, so a reader cannot tell an
		/// explicit 0 from a missing field.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _state = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Each float is written as four fixed bytes under its own tag, since IsPacked is not set.
		/// The list is never null and has no setter, so a reader appends decoded values to it.
		/// Nothing here fixes its length, so code reading position[0] must check Count first.
		/// </summary>
		private readonly List<float> _position = new List<float>();
		[global::ProtoBuf.ProtoMember(4, Name="position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public List<float> position
		{
			get { return _position; }
		}
		/// <summary>
		/// Same encoding and rules as position. The two lists are independent, so their lengths can
		/// differ after a read.
		/// </summary>
		private readonly List<float> _direction = new List<float>();
		[global::ProtoBuf.ProtoMember(5, Name="direction", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public List<float> direction
		{
			get { return _direction; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Nothing ties hp to maxHP here. Either can hold any int, including a negative one, which
		/// the varint encoding writes in ten bytes.
		/// </summary>
		private int _hp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		
		private int _maxHP = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="maxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxHP
		{
			get { return _maxHP; }
			set { _maxHP = value; }
		}

		
		/// <summary>
		/// Numbering jumps from 8 to 11 at this member, so changing it to 9 or 10 would alter the
		/// wire format even though no property uses those numbers.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _exp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _maxEXP = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name="maxEXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxEXP
		{
			get { return _maxEXP; }
			set { _maxEXP = value; }
		}

		/// <summary>
		/// Stored apart from visibleEnemyTag (field 25) and tag (field 24). The three are separate
		/// ints with no relation enforced by this class.
		/// </summary>
		private int _enemyTag = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name="enemyTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enemyTag
		{
			get { return _enemyTag; }
			set { _enemyTag = value; }
		}
		
		/// <summary>
		/// Declared before base but numbered 22. Moving the declaration leaves the wire format
		/// unchanged, while changing the number breaks existing data.
		/// </summary>
		private int _moveSpeed = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name="moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int moveSpeed
		{
			get { return _moveSpeed; }
			set { _moveSpeed = value; }
		}

		private TUnitBase _base = default(TUnitBase);
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name="base", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TUnitBase))]
		public TUnitBase @base
		{
			get { return _base; }
			set { _base = value; }
		}

		/// <summary>
		/// Nested like base, under field 19; when set it is written as a length-prefixed
		/// TUnitAssets body.
		/// </summary>
		private TUnitAssets _assets = default(TUnitAssets);
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name="assets", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TUnitAssets))]
		public TUnitAssets assets
		{
			get { return _assets; }
			set { _assets = value; }
		}

		private TUnitPrivate _private = default(TUnitPrivate);
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name="private", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TUnitPrivate))]
		public TUnitPrivate @private
		{
			get { return _private; }
			set { _private = value; }
		}

		/// <summary>
		/// A nested message under field 21. A non-null settings is still written when its list is
		/// empty, as a field with a zero-length body.
		/// </summary>
		private TUnitSettings _settings = default(TUnitSettings);
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name="settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TUnitSettings))]
		public TUnitSettings settings
		{
			get { return _settings; }
			set { _settings = value; }
		}

		/// <summary>
		/// A long like id, so it holds values beyond int range. 0 is the default and is omitted.
		/// </summary>
		private long _playerID = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name="playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerID
		{
			get { return _playerID; }
			set { _playerID = value; }
		}

		private int _tag = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name="tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		private int _visibleEnemyTag = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name="visibleEnemyTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int visibleEnemyTag
		{
			get { return _visibleEnemyTag; }
			set { _visibleEnemyTag = value; }
		}

		/// <summary>
		/// A single int named flag, distinct from the other int members. Any bit meaning is left to
		/// the code that reads it.
		/// </summary>
		private int _flag = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name="flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		private int _fieldID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name="fieldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fieldID
		{
			get { return _fieldID; }
			set { _fieldID = value; }
		}

		/// <summary>
		/// TPet is another contract type. As a nested message it follows the same rule as base:
		/// null means not written, and absent input leaves it null.
		/// </summary>
		private TPet _pet = default(TPet);
		[global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name="pet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TPet))]
		public TPet pet
		{
			get { return _pet; }
			set { _pet = value; }
		}

		private int _maxSpeed = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name="maxSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxSpeed
		{
			get { return _maxSpeed; }
			set { _maxSpeed = value; }
		}

		private int _specialActionID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name="specialActionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialActionID
		{
			get { return _specialActionID; }
			set { _specialActionID = value; }
		}

		/// <summary>
		/// Extension store for TUnit, which catches the unmapped numbers listed on the class.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// Holds eleven int members numbered 1 to 11 in declaration order, each optional and omitted
	/// when 0. A base whose members are all 0 and that has no extension data writes an empty body.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TUnitBase")]
	public class TUnitBase : IExtensible
	{
		public TUnitBase() {}

		/// <summary>
		/// Field 1 of the nested message; its numbers are scoped to TUnitBase and do not clash with
		/// TUnit's own field 1.
		/// </summary>
		private int _dataID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}
		private int _head = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head
		{
			get { return _head; }
			set { _head = value; }
		}
		private int _left = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int left
		{
			get { return _left; }
			set { _left = value; }
		}
		private int _right = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="right", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int right
		{
			get { return _right; }
			set { _right = value; }
		}

		private int _shoes = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="shoes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shoes
		{
			get { return _shoes; }
			set { _shoes = value; }
		}

		private int _dress = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="dress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dress
		{
			get { return _dress; }
			set { _dress = value; }
		}

		private int _wing = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="wing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wing
		{
			get { return _wing; }
			set { _wing = value; }
		}

		private int _chatBalloon = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="chatBalloon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chatBalloon
		{
			get { return _chatBalloon; }
			set { _chatBalloon = value; }
		}

		private int _aura = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="aura", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int aura
		{
			get { return _aura; }
			set { _aura = value; }
		}

		private int _nameTag = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name="nameTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nameTag
		{
			get { return _nameTag; }
			set { _nameTag = value; }
		}

		private int _ring = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ring
		{
			get { return _ring; }
			set { _ring = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Two int balances numbered 1 and 2, each up to 2,147,483,647. The setters accept any int,
	/// negatives included.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TUnitAssets")]
	public class TUnitAssets : IExtensible
	{
		public TUnitAssets() {}

		private int _gameMoney = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="gameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gameMoney
		{
			get { return _gameMoney; }
			set { _gameMoney = value; }
		}

		private int _cashMoney = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="cashMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cashMoney
		{
			get { return _cashMoney; }
			set { _cashMoney = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Five optional int counters numbered 1 to 5. Zero values are omitted, so a unit with no
	/// points and no stats writes an empty body.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TUnitPrivate")]
	public class TUnitPrivate : IExtensible
	{
		public TUnitPrivate() {}

		private int _skillPoint = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="skillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillPoint
		{
			get { return _skillPoint; }
			set { _skillPoint = value; }
		}
		private int _statAtt = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="statAtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int statAtt
		{
			get { return _statAtt; }
			set { _statAtt = value; }
		}
		private int _statDex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="statDex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int statDex
		{
			get { return _statDex; }
			set { _statDex = value; }
		}
		private int _statInt = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="statInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int statInt
		{
			get { return _statInt; }
			set { _statInt = value; }
		}
		private int _statVit = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="statVit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int statVit
		{
			get { return _statVit; }
			set { _statVit = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has only one repeated member. The body is empty when the list is empty, but the parent TUnit
	/// still writes field 21 whenever settings is non-null.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TUnitSettings")]
	public class TUnitSettings : IExtensible
	{
		public TUnitSettings() {}

		/// <summary>
		/// Keeps ids in the order added, duplicates included; no maximum count is enforced here.
		/// The getter-only list is never null, so callers add to it rather than assign it.
		/// </summary>
		private readonly List<int> _quickSkillIDs = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="quickSkillIDs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> quickSkillIDs
		{
			get { return _quickSkillIDs; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
