/*
 * Carries four per-player int results as a protobuf-net contract on tags 1 to 4, each a plain
 * get/set with no checks. A zero value is left out of the encoded message, so a reader cannot tell
 * a missing field from a zero.
 */
using System;
using System.ComponentModel;

using ProtoBuf;

namespace sylefen{
	[Serializable, ProtoContract(Name="TPlayerGameResult")]
	public class TPlayerGameResult : IExtensible
	{
		private int _exp;
		private int _gold;
		private int _rank;
		private int _ladderScore;
		/// <summary>
		/// Unknown fields met while reading are kept here and written back out on the next
		/// serialize.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="exp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		[DefaultValue(default(int)), ProtoMember(2, IsRequired = false, Name="gold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		[DefaultValue(default(int)), ProtoMember(3, IsRequired = false, Name="rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		[DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name="ladderScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ladderScore
		{
			get { return _ladderScore; }
			set { _ladderScore = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
