/*
 * Carries a player's profile values (display strings, ids, colour numbers and one flag) as a
 * protobuf-net contract over tags 1 to 27. Every property is a plain get/set over its own backing
 * field, with no checks and no links between fields. Strings start as the empty string and numbers
 * at zero, and these equal their declared defaults. As a result a fresh instance encodes to an
 * empty message, apart from any stored extension data.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen{
	[Serializable, ProtoContract(Name="TPlayerPublic")]
	public class TPlayerPublic : IExtensible
	{
		/// <summary>
		/// The only unsigned field here. Its varint needs at most five bytes (4,294,967,295 takes
		/// five), while a negative value in one of the signed int fields takes ten.
		/// </summary>
		private uint _oldNameColor;
		private int _level;
		private long _clanID;
		private int _ladderScore;
		private int _ladderMarkID;
		private long _lastConnectedAt;
		private int _nameMarkID;
		private int _clanMark0ID;
		private long _clanMark0Color;
		private int _clanMark1ID;
		private long _clanMark1Color;
		private int _nameColor;
		private long _clanNameColor;
		private int _emblemID;
		private int _weekLadderMarkID;
		private int _coupleDay;
		private int _coupleAvatarID;
		private int _oniAvatarID;
		private int _humanAvatarID;
		private int _arrowAvatarID;
		private int _chatBalloonAvatarID;
		private int _nameTagAvatarID;
		private bool _nowAccess;
		/// <summary>
		/// Kept by the extension hook; carries fields with undeclared tags through a read and write
		/// round trip.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Initialised to match the DefaultValue("") attributes, so an unset string is left out
		/// rather than written as an empty entry.
		/// </summary>
		private string _name = string.Empty;
		private string _clanName = string.Empty;
		private string _coupleName = string.Empty;
		private string _userID = string.Empty;

		/// <summary>
		/// Tag 1 has a one-byte key. A name such as "abc" encodes as key, length 3 and three UTF-8
		/// bytes, five bytes in all.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="name", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		[DefaultValue(default(uint)), ProtoMember(2, IsRequired = false, Name="oldNameColor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint oldNameColor
		{
			get { return _oldNameColor; }
			set { _oldNameColor = value; }
		}

		[DefaultValue(default(int)), ProtoMember(3, IsRequired = false, Name="level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// A signed 64-bit varint: 2^40 takes six bytes, any negative value takes ten, and 0 is
		/// left out.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="clanID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long clanID
		{
			get { return _clanID; }
			set { _clanID = value; }
		}

		[ProtoMember(5, IsRequired = false, Name="clanName", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string clanName
		{
			get { return _clanName; }
			set { _clanName = value; }
		}

		[DefaultValue(default(int)), ProtoMember(6, IsRequired = false, Name="ladderScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ladderScore
		{
			get { return _ladderScore; }
			set { _ladderScore = value; }
		}

		[DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name="ladderMarkID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ladderMarkID
		{
			get { return _ladderMarkID; }
			set { _ladderMarkID = value; }
		}

		/// <summary>
		/// No unit or conversion is applied here; the value is written exactly as set, and 0 is
		/// left out.
		/// </summary>
		[DefaultValue(default(long)), ProtoMember(8, IsRequired = false, Name="lastConnectedAt", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long lastConnectedAt
		{
			get { return _lastConnectedAt; }
			set { _lastConnectedAt = value; }
		}

		[DefaultValue(default(int)), ProtoMember(9, IsRequired = false, Name="nameMarkID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nameMarkID
		{
			get { return _nameMarkID; }
			set { _nameMarkID = value; }
		}

		[ProtoMember(10, IsRequired = false, Name="clanMark0ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int clanMark0ID
		{
			get { return _clanMark0ID; }
			set { _clanMark0ID = value; }
		}

		/// <summary>
		/// clanMark0Color and clanMark1Color are long while nameColor is int, so a value above
		/// 2,147,483,647 fits only in the long ones.
		/// </summary>
		[DefaultValue(default(long)), ProtoMember(11, IsRequired = false, Name="clanMark0Color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long clanMark0Color
		{
			get { return _clanMark0Color; }
			set { _clanMark0Color = value; }
		}

		[ProtoMember(12, IsRequired = false, Name="clanMark1ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int clanMark1ID
		{
			get { return _clanMark1ID; }
			set { _clanMark1ID = value; }
		}

		[DefaultValue(default(long)), ProtoMember(13, IsRequired = false, Name="clanMark1Color", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long clanMark1Color
		{
			get { return _clanMark1Color; }
			set { _clanMark1Color = value; }
		}

		/// <summary>
		/// Independent of oldNameColor on tag 2; setting one leaves the other unchanged, and each
		/// is encoded on its own tag.
		/// </summary>
		[DefaultValue(default(int)), ProtoMember(14, IsRequired = false, Name="nameColor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nameColor
		{
			get { return _nameColor; }
			set { _nameColor = value; }
		}

		[ProtoMember(15, IsRequired = false, Name="clanNameColor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long clanNameColor
		{
			get { return _clanNameColor; }
			set { _clanNameColor = value; }
		}

		[ProtoMember(16, IsRequired = false, Name="emblemID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int emblemID
		{
			get { return _emblemID; }
			set { _emblemID = value; }
		}

		[DefaultValue(default(int)), ProtoMember(17, IsRequired = false, Name="weekLadderMarkID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int weekLadderMarkID
		{
			get { return _weekLadderMarkID; }
			set { _weekLadderMarkID = value; }
		}

		/// <summary>
		/// Empty by default; an empty name is left out, and nothing here keeps it consistent with
		/// coupleDay or coupleAvatarID.
		/// </summary>
		[ProtoMember(18, IsRequired = false, Name="coupleName", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string coupleName
		{
			get { return _coupleName; }
			set { _coupleName = value; }
		}

		[DefaultValue(default(int)), ProtoMember(19, IsRequired = false, Name="coupleDay", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int coupleDay
		{
			get { return _coupleDay; }
			set { _coupleDay = value; }
		}

		[DefaultValue(default(int)), ProtoMember(20, IsRequired = false, Name="coupleAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int coupleAvatarID
		{
			get { return _coupleAvatarID; }
			set { _coupleAvatarID = value; }
		}

		[DefaultValue(default(int)), ProtoMember(21, IsRequired = false, Name="oniAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int oniAvatarID
		{
			get { return _oniAvatarID; }
			set { _oniAvatarID = value; }
		}

		[ProtoMember(22, IsRequired = false, Name="humanAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int humanAvatarID
		{
			get { return _humanAvatarID; }
			set { _humanAvatarID = value; }
		}

		[DefaultValue(default(int)), ProtoMember(23, IsRequired = false, Name="arrowAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int arrowAvatarID
		{
			get { return _arrowAvatarID; }
			set { _arrowAvatarID = value; }
		}

		[ProtoMember(24, IsRequired = false, Name="chatBalloonAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int chatBalloonAvatarID
		{
			get { return _chatBalloonAvatarID; }
			set { _chatBalloonAvatarID = value; }
		}

		[ProtoMember(25, IsRequired = false, Name="nameTagAvatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nameTagAvatarID
		{
			get { return _nameTagAvatarID; }
			set { _nameTagAvatarID = value; }
		}

		/// <summary>
		/// Tag 26 needs a two-byte key because every tag above 15 does; an empty id is left out.
		/// </summary>
		[ProtoMember(26, IsRequired = false, Name="userID", DataFormat = ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string userID
		{
			get { return _userID; }
			set { _userID = value; }
		}

		/// <summary>
		/// The key for tag 27 takes two bytes and true takes one more, three bytes in all. False is
		/// left out, so a missing tag reads as false.
		/// </summary>
		[DefaultValue(false), ProtoMember(27, IsRequired = false, Name="nowAccess", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool nowAccess
		{
			get { return _nowAccess; }
			set { _nowAccess = value; }
		}

		/// <summary>
		/// Delegates to the shared helper, which creates the extension on demand when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
