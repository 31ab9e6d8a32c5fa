/*
 * Converts a player-state record to and from the protobuf wire format, as one part of a partial
 * TypeModel class. Write emits the record's fields in ascending field-number order from 1 to 38.
 * It skips zero numbers, null or empty strings and null lists or messages, and ends with any
 * retained unknown fields. Read loops over field headers and dispatches on the field number,
 * creating the record only when the first field arrives. Nested items, emblems, pets and event
 * items are handed to the matching Write and Read overloads inside length-prefixed sub-items.
 * Unknown fields that Read keeps as extension data are written back out by Write, so they survive
 * a read-then-write round trip.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class SyleFenSerializer : TypeModel
{
	/// <summary>
	/// Serializes one record into the writer's current message and returns nothing. Fields are
	/// written in a fixed numeric order, and the caller owns the writer and any enclosing sub-item.
	/// </summary>
	private static void Write(global::sylefen.TPlayerPrivate obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. A derived instance would lose whatever it adds, so
		// ThrowUnexpectedSubtype raises an error and nothing is written.
		if (obj.GetType() != typeof(global::sylefen.TPlayerPrivate))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TPlayerPrivate), obj.GetType());
		}
		// Every scalar follows the same rule: a zero value writes nothing at all. On Read a
		// missing field leaves the member as it was, so a zero does not overwrite data already
		// held by an object that Read merges into.
		int num = obj.gameMoney;
		if (num != 0)
		{
			// The key packs the field number and the wire type as (number << 3) | type. For field
			// 1 with Variant that gives 8, so gameMoney = 300 becomes the bytes 0x08 0xAC 0x02.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			// A negative int32 written as a plain varint is sign-extended by the protobuf
			// standard, so any value below zero costs ten bytes on the wire.
			global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = obj.cashMoney;
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		}
		int num3 = obj.exp;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = obj.oniKill;
		if (num4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		}
		int num5 = obj.humanKill;
		if (num5 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		}
		int num6 = obj.rank;
		if (num6 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
		}
		int num7 = obj.baseEXP;
		if (num7 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
		}
		int num8 = obj.maxEXP;
		if (num8 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
		}
		int num9 = obj.survival;
		if (num9 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num9, writer);
		}
		int num10 = obj.oniAvatarID;
		if (num10 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num10, writer);
		}
		int num11 = obj.humanAvatarID;
		if (num11 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num11, writer);
		}
		// The two 64-bit fields use the same Variant wire type and the same zero-skip rule,
		// written with WriteInt64 instead of WriteInt32.
		long num12 = obj.oniAvatarEndAt;
		if (num12 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(num12, writer);
		}
		long num13 = obj.humanAvatarEndAt;
		if (num13 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(num13, writer);
		}
		int num14 = obj.ladderScore;
		if (num14 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num14, writer);
		}
		int num15 = obj.ladderRank;
		if (num15 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num15, writer);
		}
		// A repeated message writes one header per element, with no packing. A null list and an
		// empty list both produce no bytes, so Read cannot tell them apart.
		List<global::sylefen.TItem> items = obj.items;
		if (items != null)
		{
			List<global::sylefen.TItem>.Enumerator enumerator = items.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					global::sylefen.TItem current = enumerator.Current;
					// The key for field 16 with WireType.String is (16 << 3) | 2 = 130, which
					// takes two varint bytes, 0x82 0x01.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem must stay paired around the nested Write,
					// because the token is what lets the writer fill in the element's length
					// prefix once the element has been written.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					// Overload resolution on the static TItem type picks the element serializer,
					// not this method.
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		int num16 = obj.expBonusLevel;
		if (num16 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num16, writer);
		}
		int num17 = obj.mineralBonusLevel;
		if (num17 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num17, writer);
		}
		int num18 = obj.criticalBonusLevel;
		if (num18 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num18, writer);
		}
		int num19 = obj.arrowAvatarID;
		if (num19 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num19, writer);
		}
		int num20 = obj.oldLadderScore;
		if (num20 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num20, writer);
		}
		int num21 = obj.oldLadderRank;
		if (num21 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num21, writer);
		}
		int num22 = obj.cumuLadderScore;
		if (num22 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num22, writer);
		}
		int num23 = obj.oldLadderMarkID;
		if (num23 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num23, writer);
		}
		// Repeated ints are written unpacked, with a header before every value. Read accepts both
		// this form and the packed form.
		List<int> avatarIDs = obj.avatarIDs;
		if (avatarIDs != null)
		{
			List<int>.Enumerator enumerator2 = avatarIDs.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					int current2 = enumerator2.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(current2, writer);
				}
			}
			finally
			{
				((IDisposable)enumerator2).Dispose();
			}
		}
		// Same unpacked layout as avatarIDs, but each value goes through WriteInt64.
		List<long> avatarEndAts = obj.avatarEndAts;
		if (avatarEndAts != null)
		{
			List<long>.Enumerator enumerator3 = avatarEndAts.GetEnumerator();
			try
			{
				while (enumerator3.MoveNext())
				{
					long current3 = enumerator3.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt64(current3, writer);
				}
			}
			finally
			{
				((IDisposable)enumerator3).Dispose();
			}
		}
		// Emblems, pets and event items below all use the same per-element header and sub-item
		// pattern as items.
		List<global::sylefen.TEmblem> emblems = obj.emblems;
		if (emblems != null)
		{
			List<global::sylefen.TEmblem>.Enumerator enumerator4 = emblems.GetEnumerator();
			try
			{
				while (enumerator4.MoveNext())
				{
					global::sylefen.TEmblem current4 = enumerator4.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current4, writer);
					Write(current4, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
			finally
			{
				((IDisposable)enumerator4).Dispose();
			}
		}
		// A single embedded message is skipped when it is null. Otherwise it is written as one
		// length-delimited field 28.
		global::sylefen.TEmblem currentEmblem = obj.currentEmblem;
		if (currentEmblem != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(currentEmblem, writer);
			Write(currentEmblem, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		int num24 = obj.chatMacroSlotLevel;
		if (num24 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num24, writer);
		}
		int num25 = obj.weekLadderScore;
		if (num25 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num25, writer);
		}
		int num26 = obj.weekLadderRank;
		if (num26 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num26, writer);
		}
		string text = obj.bestFriendName;
		// Null and empty strings are both omitted. After a round trip, an empty bestFriendName is
		// read back as whatever value the target object already held.
		if (text != null && !(text == ""))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		int num27 = obj.bestFriendPresent;
		if (num27 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num27, writer);
		}
		int num28 = obj.bestFriendPlayTime;
		if (num28 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num28, writer);
		}
		List<global::sylefen.TPet> pets = obj.pets;
		if (pets != null)
		{
			List<global::sylefen.TPet>.Enumerator enumerator5 = pets.GetEnumerator();
			try
			{
				while (enumerator5.MoveNext())
				{
					global::sylefen.TPet current5 = enumerator5.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(current5, writer);
					Write(current5, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
				}
			}
			finally
			{
				((IDisposable)enumerator5).Dispose();
			}
		}
		List<global::sylefen.TEventItem> eventItems = obj.eventItems;
		if (eventItems != null)
		{
			List<global::sylefen.TEventItem>.Enumerator enumerator6 = eventItems.GetEnumerator();
			try
			{
				while (enumerator6.MoveNext())
				{
					global::sylefen.TEventItem current6 = enumerator6.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(current6, writer);
					Write(current6, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
				}
			}
			finally
			{
				((IDisposable)enumerator6).Dispose();
			}
		}
		int num29 = obj.customRoomSlotCount;
		if (num29 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num29, writer);
		}
		int num30 = obj.customRoomSize;
		if (num30 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num30, writer);
		}
		// This runs last, so any fields that Read stored as extension data are re-emitted after
		// the known fields 1 to 38.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Deserializes into obj, or into a new instance when obj is null, and returns the filled
	/// instance. Each field present overwrites or adds to the existing state, so passing an
	/// existing object merges the new data into it.
	/// </summary>
	private static global::sylefen.TPlayerPrivate Read(global::sylefen.TPlayerPrivate obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		// The loop reads one header per pass and ends when ReadFieldHeader returns zero or less,
		// which is when the current message or sub-item has no more data.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// Every branch repeats this lazy creation, so an instance appears only once some
				// field arrives. NoteObject registers that new instance with the reader.
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				// If the same scalar field occurs twice, the later value overwrites the earlier
				// one, which matches protobuf's last-one-wins rule for scalars.
				obj.gameMoney = reader.ReadInt32();
			}
			else if (num == 2)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.cashMoney = reader.ReadInt32();
			}
			else if (num == 3)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.exp = reader.ReadInt32();
			}
			else if (num == 4)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.oniKill = reader.ReadInt32();
			}
			else if (num == 5)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.humanKill = reader.ReadInt32();
			}
			else if (num == 6)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.rank = reader.ReadInt32();
			}
			else if (num == 7)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.baseEXP = reader.ReadInt32();
			}
			else if (num == 8)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.maxEXP = reader.ReadInt32();
			}
			else if (num == 9)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.survival = reader.ReadInt32();
			}
			else if (num == 10)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.oniAvatarID = reader.ReadInt32();
			}
			else if (num == 11)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.humanAvatarID = reader.ReadInt32();
			}
			else if (num == 12)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.oniAvatarEndAt = reader.ReadInt64();
			}
			else if (num == 13)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.humanAvatarEndAt = reader.ReadInt64();
			}
			else if (num == 14)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.ladderScore = reader.ReadInt32();
			}
			else if (num == 15)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.ladderRank = reader.ReadInt32();
			}
			else if (num == 16)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				// Elements go into obj.items when that list already exists, so data for field 16
				// is added after the elements it already holds rather than replacing them.
				List<global::sylefen.TItem> list = obj.items;
				if (list == null)
				{
					list = new List<global::sylefen.TItem>();
				}
				int fieldNumber = reader.FieldNumber;
				// The body runs once for the header the outer loop already read.
				// TryReadFieldHeader then consumes the next header only if it repeats field 16;
				// any other header is left for the outer loop.
				do
				{
					List<global::sylefen.TItem> itemList = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// A null target makes the element reader build a fresh TItem for each entry,
					// so no two entries share an instance.
					global::sylefen.TItem item = Read((global::sylefen.TItem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					itemList.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (num == 17)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.expBonusLevel = reader.ReadInt32();
			}
			else if (num == 18)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.mineralBonusLevel = reader.ReadInt32();
			}
			else if (num == 19)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.criticalBonusLevel = reader.ReadInt32();
			}
			else if (num == 20)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.arrowAvatarID = reader.ReadInt32();
			}
			else if (num == 21)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.oldLadderScore = reader.ReadInt32();
			}
			else if (num == 22)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.oldLadderRank = reader.ReadInt32();
			}
			else if (num == 23)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.cumuLadderScore = reader.ReadInt32();
			}
			else if (num == 24)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.oldLadderMarkID = reader.ReadInt32();
			}
			else if (num == 25)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				List<int> list2 = obj.avatarIDs;
				if (list2 == null)
				{
					list2 = new List<int>();
				}
				// Both encodings are accepted. Unpacked [3, 5] arrives as 0xC8 0x01 0x03 0xC8 0x01
				// 0x05, a key of 200 before every value. Packed arrives as key 202 (0xCA 0x01),
				// then the length 2, then 0x03 0x05, and that form takes the String branch below.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						list2.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// HasSubValue keeps returning true until the packed block's declared length is
					// used up, so the loop reads exactly as many varints as the block holds.
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						list2.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
				}
			}
			else if (num == 26)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				List<long> list3 = obj.avatarEndAts;
				if (list3 == null)
				{
					list3 = new List<long>();
				}
				// The same packed and unpacked handling as field 25, but each value is read with
				// ReadInt64.
				if (reader.WireType != global::ProtoBuf.WireType.String)
				{
					int fieldNumber3 = reader.FieldNumber;
					do
					{
						list3.Add(reader.ReadInt64());
					}
					while (reader.TryReadFieldHeader(fieldNumber3));
				}
				else
				{
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
						list3.Add(reader.ReadInt64());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
				}
			}
			else if (num == 27)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				List<global::sylefen.TEmblem> list4 = obj.emblems;
				if (list4 == null)
				{
					list4 = new List<global::sylefen.TEmblem>();
				}
				// The same run-of-headers loop as field 16: consecutive emblem entries are each
				// read from their own sub-item.
				int fieldNumber4 = reader.FieldNumber;
				do
				{
					List<global::sylefen.TEmblem> emblemList = list4;
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::sylefen.TEmblem emblem = Read((global::sylefen.TEmblem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
					emblemList.Add(emblem);
				}
				while (reader.TryReadFieldHeader(fieldNumber4));
			}
			else if (num == 28)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				global::sylefen.TPlayerPrivate player = obj;
				// The current emblem is passed in rather than null, so a second occurrence of
				// field 28 merges into the existing emblem instead of replacing it. This matches
				// protobuf's merge rule for embedded messages.
				global::sylefen.TEmblem currentEmblem = obj.currentEmblem;
				global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				global::sylefen.TEmblem tEmblem = Read(currentEmblem, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
				// The result is assigned only when it is non-null, so a null from the nested Read
				// never clears an emblem that is already set.
				if (tEmblem != null)
				{
					player.currentEmblem = tEmblem;
				}
			}
			else if (num == 29)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.chatMacroSlotLevel = reader.ReadInt32();
			}
			else if (num == 30)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.weekLadderScore = reader.ReadInt32();
			}
			else if (num == 31)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.weekLadderRank = reader.ReadInt32();
			}
			else if (num == 32)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				global::sylefen.TPlayerPrivate player = obj;
				// The value is assigned only when ReadString returns non-null, so a null result
				// leaves the existing name in place.
				string text = reader.ReadString();
				if (text != null)
				{
					player.bestFriendName = text;
				}
			}
			else if (num == 33)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.bestFriendPresent = reader.ReadInt32();
			}
			else if (num == 34)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.bestFriendPlayTime = reader.ReadInt32();
			}
			else if (num == 35)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				List<global::sylefen.TPet> list5 = obj.pets;
				if (list5 == null)
				{
					list5 = new List<global::sylefen.TPet>();
				}
				// Pets and event items below are read with the same consecutive-header loop and a
				// fresh element per sub-item.
				int fieldNumber5 = reader.FieldNumber;
				do
				{
					List<global::sylefen.TPet> petList = list5;
					global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::sylefen.TPet tPet = Read((global::sylefen.TPet)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token6, reader);
					petList.Add(tPet);
				}
				while (reader.TryReadFieldHeader(fieldNumber5));
			}
			else if (num == 36)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				List<global::sylefen.TEventItem> list6 = obj.eventItems;
				if (list6 == null)
				{
					list6 = new List<global::sylefen.TEventItem>();
				}
				int fieldNumber6 = reader.FieldNumber;
				do
				{
					List<global::sylefen.TEventItem> eventItemList = list6;
					global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::sylefen.TEventItem tEventItem = Read((global::sylefen.TEventItem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
					eventItemList.Add(tEventItem);
				}
				while (reader.TryReadFieldHeader(fieldNumber6));
			}
			else if (num == 37)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.customRoomSlotCount = reader.ReadInt32();
			}
			else if (num == 38)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				obj.customRoomSize = reader.ReadInt32();
			}
			else
			{
				// Any field number outside 1 to 38 is kept as extension data on the record rather
				// than dropped, and Write later appends it unchanged.
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
				}
				reader.AppendExtensionData(obj);
			}
		}
		// With empty input the loop never runs, and this creates the instance anyway, so Read
		// never returns null.
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::sylefen.TPlayerPrivate(), reader);
		}
		return obj;
	}
}
