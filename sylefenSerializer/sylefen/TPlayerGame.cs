/*
 * Carries one player's per-match figures as a protobuf-net contract that converts to and from a
 * protocol buffers message. Each property is a bare get/set over its own field with no checks, so
 * any value passes through unchanged. The encoded form depends only on the tag numbers 1 to 9, not
 * on property names or declaration order.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen{
	[Serializable, ProtoContract(Name="TPlayerGame")]
	public class TPlayerGame : IExtensible
	{
		private int _team;
		private bool _dead;
		private int _oniKill;
		private int _humanKill;
		private int _survival;
		private int _ping;
		private int _role;
		private int _deathCount;
		private int _score;
		/// <summary>
		/// Holds fields whose tag numbers this class does not declare, met while reading, so that
		/// writing the object again keeps them.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// TwosComplement writes a plain varint, so 5 takes one byte and -1 takes ten. A value
		/// equal to the default 0 is left out of the output.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="team", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int team
		{
			get { return _team; }
			set { _team = value; }
		}

		[DefaultValue(false), ProtoMember(2, IsRequired = false, Name="dead", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool dead
		{
			get { return _dead; }
			set { _dead = value; }
		}

		[DefaultValue(default(int)), ProtoMember(3, IsRequired = false, Name="oniKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int oniKill
		{
			get { return _oniKill; }
			set { _oniKill = value; }
		}

		[DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name="humanKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int humanKill
		{
			get { return _humanKill; }
			set { _humanKill = value; }
		}

		[DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name="survival", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int survival
		{
			get { return _survival; }
			set { _survival = value; }
		}

		[ProtoMember(6, IsRequired = false, Name="ping", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ping
		{
			get { return _ping; }
			set { _ping = value; }
		}

		[DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name="role", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int role
		{
			get { return _role; }
			set { _role = value; }
		}

		[ProtoMember(8, IsRequired = false, Name="deathCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int deathCount
		{
			get { return _deathCount; }
			set { _deathCount = value; }
		}

		[DefaultValue(default(int)), ProtoMember(9, IsRequired = false, Name="score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// Passes the field by reference so the shared helper can create and store the extension
		/// when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
