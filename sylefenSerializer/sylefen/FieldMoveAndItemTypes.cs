/*
 * Declares protobuf-net message contracts for field, movement, rotation, item-set, item and
 * event-item records, each a plain data holder whose members are identified on the wire by the
 * number in their ProtoMember attribute. None of these types calls another. A protobuf-net
 * serializer reads and writes them, using each member's number, DataFormat and DefaultValue to
 * pick the encoding and to decide what to skip. Every class implements IExtensible and keeps
 * fields it does not declare, so a message can be read and written back without losing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sylefen
{
	/// <summary>
	/// A field record using numbers 1 to 7. Renumbering any member makes data already written
	/// decode into the wrong property.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TField")]
	public class TField : IExtensible
	{
		public TField() {}

		/// <summary>
		/// TwosComplement writes the int as a plain varint. Small non-negative ids take one or two
		/// bytes, while any negative id is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		private int _id = default(int);
		/// <summary>
		/// With IsRequired false and a DefaultValue of 0, an id of 0 is not written at all. A
		/// reader then finds the field absent and keeps the initializer's 0, so both paths give the
		/// same value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Starts as the empty string rather than null, matching its DefaultValue. An empty name is
		/// therefore not written, and an absent one reads back as empty.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _dataID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}
		private string _fileName = "";
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="fileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		private int _flags = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flags
		{
			get { return _flags; }
			set { _flags = value; }
		}
		/// <summary>
		/// Created once and exposed without a setter, so it is never null. protobuf-net adds
		/// decoded elements to this existing list, so reading into an object that already holds
		/// tiles appends to them. IsPacked is not set, so each element is written with its own tag.
		/// </summary>
		private readonly List<int> _itemTiles = new List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(6, Name="itemTiles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> itemTiles
		{
			get { return _itemTiles; }
		}

		/// <summary>
		/// Defaults to null, and a null array is not written. After reading input without field 7
		/// the property is still null, so callers must check it before indexing. DataFormat.Default
		/// writes the bytes as one length-prefixed block.
		/// </summary>
		private byte[] _itemTileBytes = default(byte[]);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="itemTileBytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] itemTileBytes
		{
			get { return _itemTileBytes; }
			set { _itemTileBytes = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this contract does not declare, and stays null until
		/// protobuf-net requests it with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Delegates to Extensible.GetExtensionObject, which allocates the store only when
		/// createIfMissing is true. The explicit interface implementation keeps it off the class's
		/// public surface.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries an identity, a 2D position and direction, a field id, a state and a speed. id is a
	/// long, so ids beyond int range survive a round trip.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TMove")]
	public class TMove : IExtensible
	{
		public TMove() {}
		
		private long _id = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// FixedSize writes the float as four bytes whatever its value. A coordinate of exactly 0.0
		/// equals the DefaultValue, so it is omitted and reads back as 0.
		/// </summary>
		private float _positionX = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="positionX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float positionX
		{
			get { return _positionX; }
			set { _positionX = value; }
		}
		private float _positionY = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="positionY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float positionY
		{
			get { return _positionY; }
			set { _positionY = value; }
		}
		private float _directionX = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="directionX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float directionX
		{
			get { return _directionX; }
			set { _directionX = value; }
		}
		private float _directionY = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="directionY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float directionY
		{
			get { return _directionY; }
			set { _directionY = value; }
		}
		private int _fieldID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="fieldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fieldID
		{
			get { return _fieldID; }
			set { _fieldID = value; }
		}
		private int _state = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _moveSpeed = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int moveSpeed
		{
			get { return _moveSpeed; }
			set { _moveSpeed = value; }
		}

		/// <summary>
		/// Same extension store as in TField: unknown fields from the input are kept and written
		/// out again.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Unlike the other types here, every member is marked IsRequired and has no DefaultValue. All
	/// three values are written on every serialize, even when they are 0.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TRotation")]
	public class TRotation : IExtensible
	{
		public TRotation() {}

		/// <summary>
		/// ProtoEnum fixes each member's wire number, so NORMAL travels as 0 and NEW as 1 whatever
		/// the C# names are.
		/// </summary>
		[ProtoContract(Name="Type")]
		public enum Type
		{
			[ProtoEnum(Name="NORMAL", Value=0)]
			NORMAL = 0,
			[ProtoEnum(Name="NEW", Value=1)]
			NEW = 1
		}

		private int _dataID;
		[ProtoMember(1, IsRequired = true, Name="dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}
		/// <summary>
		/// Declared as a plain int, not as the nested Type. Any integer is accepted and round-trips
		/// unchanged.
		/// </summary>
		private int _rotationType;
		[ProtoMember(2, IsRequired = true, Name="rotationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rotationType
		{
			get { return _rotationType; }
			set { _rotationType = value; }
		}
		private int _sort;
		[ProtoMember(3, IsRequired = true, Name="sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sort
		{
			get { return _sort; }
			set { _sort = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Names a set and lists the item ids in it. setID is required and always written; setName is
	/// optional and omitted when empty.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TSetItem")]
	public class TSetItem : IExtensible
	{
		public TSetItem() {}
		
		private int _setID;
		[ProtoMember(1, IsRequired = true, Name="setID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int setID
		{
			get { return _setID; }
			set { _setID = value; }
		}
		private string _setName = "";
		[ProtoMember(2, IsRequired = false, Name="setName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string setName
		{
			get { return _setName; }
			set { _setName = value; }
		}
		/// <summary>
		/// Repeated field 3. An empty list writes nothing, and duplicates and order are kept
		/// exactly as added, because it is a plain List.
		/// </summary>
		private readonly List<int> _itemIDs = new List<int>();
		[ProtoMember(3, Name="itemIDs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> itemIDs
		{
			get { return _itemIDs; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Numbers run 1, then 3 to 8, and 2 is not declared. A field 2 found on the wire is kept in
	/// the extension object instead of landing in any property.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TItem")]
	public class TItem : IExtensible
	{
		public TItem() {}
		
		private long _id = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private int _dataID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}
		private int _count = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// A long varint, 0 by default and then omitted. Negative values cost ten bytes, like the
		/// other TwosComplement members.
		/// </summary>
		private long _untilAt = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="untilAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long untilAt
		{
			get { return _untilAt; }
			set { _untilAt = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		
		private int _price = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		private int _cashPrice = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="cashPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cashPrice
		{
			get { return _cashPrice; }
			set { _cashPrice = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Ties an item, through id and dataID, to an event id and a count. All four members are
	/// optional and are left out when 0.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TEventItem")]
	public class TEventItem : IExtensible
	{
		public TEventItem() {}
		
		private long _id = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private int _dataID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="dataID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dataID
		{
			get { return _dataID; }
			set { _dataID = value; }
		}
		private int _eventID = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="eventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventID
		{
			get { return _eventID; }
			set { _eventID = value; }
		}
		private int _eventCount = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="eventCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventCount
		{
			get { return _eventCount; }
			set { _eventCount = value; }
		}

		/// <summary>
		/// Same extension store as the other types, written here with a block body.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  {
			  return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		  }
	}

}
