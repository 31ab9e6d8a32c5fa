/*
 * Encodes and decodes several sylefen message classes in the protobuf wire format, as static
 * Write/Read pairs on this partial TypeModel. Each Write emits every non-default property as a
 * field header plus value, in ascending field-number order. Nested messages are written as
 * length-prefixed sub-items, and each Write ends by appending any retained unknown fields. Each
 * Read loops over field headers until the reader reports the end of the message, creates the
 * target object on first need, registers it with the reader, and routes unrecognised field numbers
 * into extension data so a later Write can emit them again. Field numbers and wire types must stay
 * identical between each pair for round trips to work.
 */
using System;
using System.Collections.Generic;
using sylefen;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SyleFenSerializer : TypeModel
{
	/// <summary>
	/// Serializes a clan as fields 1 to 24. Zero numbers, null or empty strings and null lists are
	/// omitted, so a reader sees them as absent rather than as explicit defaults.
	/// </summary>
	private static void Write(TClan a, ProtoWriter b)
	{
		// Exact type check: an instance of a subclass would lose its extra members, so it is
		// rejected with an exception instead of being written as a plain TClan.
		if (a.GetType() != typeof(TClan))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TClan), a.GetType());
		}
		long val = a.id;
		if (val != 0L)
		{
			// Field 1, varint. Skipping zero means a clan with id 0 produces no bytes for this
			// field at all.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt64(val, b);
		}
		string val2 = a.name;
		// Both null and "" are skipped, so after a round trip an empty name and a missing name
		// look the same to Read.
		if (val2 != null && !(val2 == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(val2, b);
		}
		long val3 = a.ownerID;
		if (val3 != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt64(val3, b);
		}
		List<TPlayer> val4 = a.players;
		if (val4 != null)
		{
			List<TPlayer> val5 = val4;
			// Players are written unpacked: one field-4 header per element, each followed by a
			// length-prefixed nested message.
			foreach (TPlayer item in val5)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				// StartSubItem reserves the length prefix and EndSubItem fills it in, so the
				// nested Write must run between them; reordering these three calls corrupts the
				// length.
				SubItemToken val6 = ProtoWriter.StartSubItem(item, b);
				// Resolves to the TPlayer overload of Write in this partial class, not to this
				// method.
				Write(item, b);
				ProtoWriter.EndSubItem(val6, b);
			}
		}
		long val7 = a.subOwnerID;
		if (val7 != 0L)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt64(val7, b);
		}
		int val8 = a.maxPlayers;
		if (val8 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			// WriteInt32 as a varint: non-negative values take one to five bytes, while a negative
			// value such as -1 is sign-extended and takes ten.
			ProtoWriter.WriteInt32(val8, b);
		}
		int val9 = a.oldLadderScore;
		if (val9 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(val9, b);
		}
		int val10 = a.oldLadderRank;
		if (val10 != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(val10, b);
		}
		string val11 = a.comment;
		if (val11 != null && !(val11 == ""))
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, b);
			ProtoWriter.WriteString(val11, b);
		}
		int val12 = a.rank;
		if (val12 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoWriter.WriteInt32(val12, b);
		}
		int val13 = a.score;
		if (val13 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoWriter.WriteInt32(val13, b);
		}
		int val14 = a.level;
		if (val14 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
			ProtoWriter.WriteInt32(val14, b);
		}
		int val15 = a.gameMoney;
		if (val15 != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
			ProtoWriter.WriteInt32(val15, b);
		}
		int val16 = a.mark0ID;
		if (val16 != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
			ProtoWriter.WriteInt32(val16, b);
		}
		// Color is stored as a 64-bit varint in field 15; mark1Color below uses the same encoding
		// under field 17.
		long val17 = a.mark0Color;
		if (val17 != 0L)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
			ProtoWriter.WriteInt64(val17, b);
		}
		int val18 = a.mark1ID;
		if (val18 != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
			ProtoWriter.WriteInt32(val18, b);
		}
		long val19 = a.mark1Color;
		if (val19 != 0L)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
			ProtoWriter.WriteInt64(val19, b);
		}
		int val20 = a.nextGameMoney;
		if (val20 != 0)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
			ProtoWriter.WriteInt32(val20, b);
		}
		int val21 = a.ladderMarkID;
		if (val21 != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, b);
			ProtoWriter.WriteInt32(val21, b);
		}
		List<long> val22 = a.subOwnerIDs;
		if (val22 != null)
		{
			List<long> val23 = val22;
			// Each id gets its own field-20 header (unpacked); Read also accepts the packed form
			// of this field.
			foreach (long item2 in val23)
			{
				ProtoWriter.WriteFieldHeader(20, WireType.Variant, b);
				ProtoWriter.WriteInt64(item2, b);
			}
		}
		long val24 = a.aceID;
		if (val24 != 0L)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
			ProtoWriter.WriteInt64(val24, b);
		}
		long val25 = a.championID;
		if (val25 != 0L)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
			ProtoWriter.WriteInt64(val25, b);
		}
		long val26 = a.noblessID;
		if (val26 != 0L)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, b);
			ProtoWriter.WriteInt64(val26, b);
		}
		long val27 = a.veteranID;
		if (val27 != 0L)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, b);
			ProtoWriter.WriteInt64(val27, b);
		}
		// Re-emits the unknown fields that Read stored via AppendExtensionData, after all known
		// fields, so data from a newer schema survives a read-then-write cycle.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Merges fields from the stream into a, or into a new TClan when a is null. A later occurrence
	/// of a scalar field overwrites an earlier one, as protobuf merge rules require.
	/// </summary>
	private static TClan Read(TClan a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					// The instance is created only once a field arrives, and it is registered with
					// NoteObject before any fields are filled so reference tracking in the reader
					// can see it. The same block repeats in every case.
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.id = b.ReadInt64();
				break;
			}
			case 2:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				TClan val = a;
				string val4 = b.ReadString();
				// A null string from the reader leaves the existing name untouched.
				if (val4 != null)
				{
					val.name = val4;
				}
				break;
			}
			case 3:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.ownerID = b.ReadInt64();
				break;
			}
			case 4:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				List<TPlayer> val5 = a.players;
				if (val5 == null)
				{
					val5 = new List<TPlayer>();
				}
				// Remember the field number so TryReadFieldHeader can keep consuming consecutive
				// field-4 entries in one pass. It stops, without consuming, at the first header
				// with a different number.
				int fieldNumber3 = b.FieldNumber;
				do
				{
					List<TPlayer> elem2 = val5;
					SubItemToken val6 = ProtoReader.StartSubItem(b);
					// Passing null makes the TPlayer Read create a fresh player for every element.
					TPlayer elem3 = Read((TPlayer)null, b);
					ProtoReader.EndSubItem(val6, b);
					elem2.Add(elem3);
				}
				while (b.TryReadFieldHeader(fieldNumber3));
				break;
			}
			case 5:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.subOwnerID = b.ReadInt64();
				break;
			}
			case 6:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.maxPlayers = b.ReadInt32();
				break;
			}
			case 7:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.oldLadderScore = b.ReadInt32();
				break;
			}
			case 8:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.oldLadderRank = b.ReadInt32();
				break;
			}
			case 9:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				TClan val = a;
				string val7 = b.ReadString();
				if (val7 != null)
				{
					val.comment = val7;
				}
				break;
			}
			case 10:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.rank = b.ReadInt32();
				break;
			}
			case 11:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.score = b.ReadInt32();
				break;
			}
			case 12:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.level = b.ReadInt32();
				break;
			}
			case 13:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.gameMoney = b.ReadInt32();
				break;
			}
			case 14:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.mark0ID = b.ReadInt32();
				break;
			}
			case 15:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.mark0Color = b.ReadInt64();
				break;
			}
			case 16:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.mark1ID = b.ReadInt32();
				break;
			}
			case 17:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.mark1Color = b.ReadInt64();
				break;
			}
			case 18:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.nextGameMoney = b.ReadInt32();
				break;
			}
			case 19:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.ladderMarkID = b.ReadInt32();
				break;
			}
			case 20:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				List<long> val2 = a.subOwnerIDs;
				if (val2 == null)
				{
					val2 = new List<long>();
				}
				// Field 20 may arrive unpacked (varint wire type, one header per value) or packed
				// (length-delimited); the wire type of the header just read decides which branch
				// runs.
				if (b.WireType != WireType.String)
				{
					int fieldNumber = b.FieldNumber;
					do
					{
						val2.Add(b.ReadInt64());
					}
					while (b.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Packed path: the sub-item spans the whole block, and HasSubValue returns false
				// once its length is used up. Example: a block holding the three varints 1, 2 and
				// 300 adds three ids.
				SubItemToken val3 = ProtoReader.StartSubItem(b);
				while (ProtoReader.HasSubValue(WireType.Variant, b))
				{
					val2.Add(b.ReadInt64());
				}
				ProtoReader.EndSubItem(val3, b);
				break;
			}
			case 21:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.aceID = b.ReadInt64();
				break;
			}
			case 22:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.championID = b.ReadInt64();
				break;
			}
			case 23:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.noblessID = b.ReadInt64();
				break;
			}
			case 24:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				a.veteranID = b.ReadInt64();
				break;
			}
			// An unknown field number, such as 25 from a newer schema, is copied into a's
			// extension data instead of being dropped.
			default:
			{
				if (a == null)
				{
					TClan tClan = new TClan();
					ProtoReader.NoteObject(tClan, b);
					a = tClan;
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// An empty message never enters the switch, so the object is created here. Read therefore
		// never returns null.
		if (a == null)
		{
			TClan tClan = new TClan();
			ProtoReader.NoteObject(tClan, b);
			a = tClan;
		}
		return a;
	}

	/// <summary>
	/// Writes a custom event as field 1 (type) followed by repeated field 2 (params).
	/// </summary>
	private static void Write(TCustomEvent a, ProtoWriter b)
	{
		if (a.GetType() != typeof(TCustomEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TCustomEvent), a.GetType());
		}
		int val = a.type;
		if (val != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(val, b);
		}
		// params is a C# keyword, hence the @ prefix.
		List<int> val2 = a.@params;
		if (val2 != null)
		{
			List<int> val3 = val2;
			// Unpacked: every param gets its own header, so an empty list and a null list both
			// write nothing.
			foreach (int item in val3)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(item, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Uses the same lazy-create and merge loop as the clan reader, with field 2 accepting both
	/// packed and unpacked int lists.
	/// </summary>
	private static TCustomEvent Read(TCustomEvent a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					TCustomEvent tCustomEvent = new TCustomEvent();
					ProtoReader.NoteObject(tCustomEvent, b);
					a = tCustomEvent;
				}
				a.type = b.ReadInt32();
				break;
			}
			case 2:
			{
				if (a == null)
				{
					TCustomEvent tCustomEvent = new TCustomEvent();
					ProtoReader.NoteObject(tCustomEvent, b);
					a = tCustomEvent;
				}
				List<int> val = a.@params;
				if (val == null)
				{
					val = new List<int>();
				}
				// Example: params [3, 7] written by the Write above arrive as two varint headers
				// and take this unpacked branch; a packed producer would send one length-delimited
				// header holding both values.
				if (b.WireType != WireType.String)
				{
					int fieldNumber = b.FieldNumber;
					do
					{
						val.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(fieldNumber));
					break;
				}
				SubItemToken val2 = ProtoReader.StartSubItem(b);
				while (ProtoReader.HasSubValue(WireType.Variant, b))
				{
					val.Add(b.ReadInt32());
				}
				ProtoReader.EndSubItem(val2, b);
				break;
			}
			default:
			{
				if (a == null)
				{
					TCustomEvent tCustomEvent = new TCustomEvent();
					ProtoReader.NoteObject(tCustomEvent, b);
					a = tCustomEvent;
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		if (a == null)
		{
			TCustomEvent tCustomEvent = new TCustomEvent();
			ProtoReader.NoteObject(tCustomEvent, b);
			a = tCustomEvent;
		}
		return a;
	}

	/// <summary>
	/// Encodes a defense record. Field 3 is a 32-bit float sent as four fixed bytes rather than as
	/// a varint.
	/// </summary>
	private static void Write(TDefenseRecord a, ProtoWriter b)
	{
		if (a.GetType() != typeof(TDefenseRecord))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TDefenseRecord), a.GetType());
		}
		string val = a.members;
		if (val != null && !(val == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(val, b);
		}
		int val2 = a.round;
		if (val2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(val2, b);
		}
		float val3 = a.time;
		// 0f and -0f compare equal, so both are skipped; a NaN compares unequal to zero and is
		// written.
		if (val3 != 0f)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(val3, b);
		}
		int val4 = a.rank;
		if (val4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(val4, b);
		}
		bool val5 = a.mine;
		// A bool is written only when true; false is the default and produces no bytes.
		if (val5)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteBoolean(val5, b);
		}
		int val6 = a.score;
		if (val6 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(val6, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Read counterpart for the defense record; its field numbers and wire types mirror the Write
	/// above.
	/// </summary>
	private static TDefenseRecord Read(TDefenseRecord a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				TDefenseRecord val = a;
				string val2 = b.ReadString();
				if (val2 != null)
				{
					val.members = val2;
				}
				break;
			}
			case 2:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				a.round = b.ReadInt32();
				break;
			}
			case 3:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				// ReadSingle consumes the four Fixed32 bytes written for field 3.
				a.time = b.ReadSingle();
				break;
			}
			case 4:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				a.rank = b.ReadInt32();
				break;
			}
			case 5:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				// ReadBoolean decodes the varint written by WriteBoolean; an absent field 5 leaves
				// mine as it already was.
				a.mine = b.ReadBoolean();
				break;
			}
			case 6:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				a.score = b.ReadInt32();
				break;
			}
			default:
			{
				if (a == null)
				{
					TDefenseRecord tDefenseRecord = new TDefenseRecord();
					ProtoReader.NoteObject(tDefenseRecord, b);
					a = tDefenseRecord;
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		if (a == null)
		{
			TDefenseRecord tDefenseRecord = new TDefenseRecord();
			ProtoReader.NoteObject(tDefenseRecord, b);
			a = tDefenseRecord;
		}
		return a;
	}

	/// <summary>
	/// Writes an effect id and integer coordinates; a point at x = 0, y = 0 emits neither
	/// coordinate field.
	/// </summary>
	private static void Write(TEffect a, ProtoWriter b)
	{
		if (a.GetType() != typeof(TEffect))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TEffect), a.GetType());
		}
		int val = a.effectID;
		if (val != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(val, b);
		}
		int val2 = a.x;
		if (val2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(val2, b);
		}
		int val3 = a.y;
		if (val3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(val3, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Read side for TEffect. Any coordinate the stream omits is left as the object already had it.
	/// </summary>
	private static TEffect Read(TEffect a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					TEffect tEffect = new TEffect();
					ProtoReader.NoteObject(tEffect, b);
					a = tEffect;
				}
				a.effectID = b.ReadInt32();
				break;
			}
			case 2:
			{
				if (a == null)
				{
					TEffect tEffect = new TEffect();
					ProtoReader.NoteObject(tEffect, b);
					a = tEffect;
				}
				a.x = b.ReadInt32();
				break;
			}
			case 3:
			{
				if (a == null)
				{
					TEffect tEffect = new TEffect();
					ProtoReader.NoteObject(tEffect, b);
					a = tEffect;
				}
				a.y = b.ReadInt32();
				break;
			}
			default:
			{
				if (a == null)
				{
					TEffect tEffect = new TEffect();
					ProtoReader.NoteObject(tEffect, b);
					a = tEffect;
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		if (a == null)
		{
			TEffect tEffect = new TEffect();
			ProtoReader.NoteObject(tEffect, b);
			a = tEffect;
		}
		return a;
	}

	/// <summary>
	/// Writes an emblem; createdAt is the only 64-bit field in this message.
	/// </summary>
	private static void Write(TEmblem a, ProtoWriter b)
	{
		if (a.GetType() != typeof(TEmblem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TEmblem), a.GetType());
		}
		int val = a.dataID;
		if (val != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(val, b);
		}
		long val2 = a.createdAt;
		if (val2 != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt64(val2, b);
		}
		int val3 = a.currValue;
		if (val3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(val3, b);
		}
		int val4 = a.condValue;
		if (val4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(val4, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Decodes an emblem with the same loop, where extension data collects any field number other
	/// than 1 to 4.
	/// </summary>
	private static TEmblem Read(TEmblem a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					TEmblem tEmblem = new TEmblem();
					ProtoReader.NoteObject(tEmblem, b);
					a = tEmblem;
				}
				a.dataID = b.ReadInt32();
				break;
			}
			case 2:
			{
				if (a == null)
				{
					TEmblem tEmblem = new TEmblem();
					ProtoReader.NoteObject(tEmblem, b);
					a = tEmblem;
				}
				a.createdAt = b.ReadInt64();
				break;
			}
			case 3:
			{
				if (a == null)
				{
					TEmblem tEmblem = new TEmblem();
					ProtoReader.NoteObject(tEmblem, b);
					a = tEmblem;
				}
				a.currValue = b.ReadInt32();
				break;
			}
			case 4:
			{
				if (a == null)
				{
					TEmblem tEmblem = new TEmblem();
					ProtoReader.NoteObject(tEmblem, b);
					a = tEmblem;
				}
				a.condValue = b.ReadInt32();
				break;
			}
			default:
			{
				if (a == null)
				{
					TEmblem tEmblem = new TEmblem();
					ProtoReader.NoteObject(tEmblem, b);
					a = tEmblem;
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		if (a == null)
		{
			TEmblem tEmblem = new TEmblem();
			ProtoReader.NoteObject(tEmblem, b);
			a = tEmblem;
		}
		return a;
	}

	/// <summary>
	/// Writes an event item: a 64-bit id in field 1, then three int32 fields, with the same
	/// zero-skipping and trailing extension data as the other writers.
	/// </summary>
	private static void Write(TEventItem a, ProtoWriter b)
	{
		if (a.GetType() != typeof(TEventItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TEventItem), a.GetType());
		}
		long val = a.id;
		if (val != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt64(val, b);
		}
		int val2 = a.dataID;
		if (val2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(val2, b);
		}
		int val3 = a.eventID;
		if (val3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(val3, b);
		}
		int val4 = a.eventCount;
		if (val4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(val4, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
}
