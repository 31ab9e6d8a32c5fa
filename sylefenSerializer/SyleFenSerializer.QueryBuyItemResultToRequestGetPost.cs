/*
 * Hand-written protobuf encoders and decoders for a set of message classes, plus one enum, built
 * on the protobuf-net ProtoWriter and ProtoReader primitives. Each message gets a Write/Read
 * overload pair: Write checks that the object is exactly the declared type, emits each populated
 * field as a header plus value in field-number order, then replays any captured unknown fields.
 * Read loops over field headers until the reader reports no more, creates the target object on
 * first need, overwrites or merges each known field, and stores unknown fields as extension data.
 * Nested TPlayer and TQuest fields are framed as length-delimited sub-items and handed to their
 * own Write/Read overloads in this class.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class SyleFenSerializer : TypeModel
{
	/// <summary>
	/// Encodes a QueryBuyItemResult as fields 1 to 5 (status, message, itemID, price, nextLevel);
	/// every field is skipped when it holds its default, so an all-default object produces only its
	/// extension data.
	/// </summary>
	private static void Write(global::sylefen.QueryBuyItemResult a, global::ProtoBuf.ProtoWriter b)
	{
		// The comparison is by exact runtime type, so a subclass instance is rejected rather than
		// encoded as its base; the else branch reports it through ThrowUnexpectedSubtype.
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.QueryBuyItemResult)))
		{
			int c = a.status;
			// Zero is omitted because a reader leaves an absent int at zero anyway. With status 0,
			// message "" and itemID 7, only field 3 goes out: header byte 0x18 (3 shifted left 3,
			// wire type 0), then 0x07. A negative value is written as a varint and takes ten
			// bytes.
			if (c != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
			}
			string d = a.message;
			// Both null and the empty string count as "no message" and are left off the wire, so a
			// reader cannot tell them apart.
			if (d != null && d != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(d, b);
			}
			int e = a.itemID;
			if (e != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(e, b);
			}
			int f = a.price;
			if (f != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(f, b);
			}
			int g = a.nextLevel;
			if (g != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(g, b);
			}
			// Writes back any unknown fields that the reader's AppendExtensionData stored on this
			// object. They go after the known fields, so a message read and re-written keeps
			// fields this code does not understand.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.QueryBuyItemResult), a.GetType());
		}
	}
	/// <summary>
	/// Decodes into the given instance when a is non-null, so fields missing from the input keep
	/// their existing values. For example, reading just status 5 into an object with price 10
	/// leaves price at 10. When a is null, a new instance is created on demand.
	/// </summary>
	private static global::sylefen.QueryBuyItemResult Read(global::sylefen.QueryBuyItemResult a, global::ProtoBuf.ProtoReader b)
	{
		int c;
		// ReadFieldHeader yields the next field number and returns zero or less at the end of the
		// message, which ends the loop. Fields are taken in whatever order they arrive.
		while ((c = b.ReadFieldHeader()) > 0)
		{
			switch (c)
			{
			case 1:
			{
				// The object is created lazily in every branch, so it exists before any field is
				// stored. NoteObject registers it with the reader before it is filled in.
				if (a == null)
				{
					global::sylefen.QueryBuyItemResult d = new global::sylefen.QueryBuyItemResult();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				// A repeated field number simply overwrites the earlier value, so the last
				// occurrence wins.
				a.status = b.ReadInt32();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.QueryBuyItemResult e = new global::sylefen.QueryBuyItemResult();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.QueryBuyItemResult f = a;
				string g = b.ReadString();
				// A null result leaves the existing message untouched; any other string, including
				// an empty one, replaces it.
				if (g != null)
				{
					f.message = g;
				}
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					global::sylefen.QueryBuyItemResult h = new global::sylefen.QueryBuyItemResult();
					global::ProtoBuf.ProtoReader.NoteObject(h, b);
					a = h;
				}
				a.itemID = b.ReadInt32();
				continue;
			}
			case 4:
			{
				if (a == null)
				{
					global::sylefen.QueryBuyItemResult i = new global::sylefen.QueryBuyItemResult();
					global::ProtoBuf.ProtoReader.NoteObject(i, b);
					a = i;
				}
				a.price = b.ReadInt32();
				continue;
			}
			case 5:
			{
				if (a == null)
				{
					global::sylefen.QueryBuyItemResult j = new global::sylefen.QueryBuyItemResult();
					global::ProtoBuf.ProtoReader.NoteObject(j, b);
					a = j;
				}
				a.nextLevel = b.ReadInt32();
				continue;
			}
			}
			// Reached only when the switch found no known field number. The field's raw data is
			// kept as extension data on the object so that Write can emit it again.
			if (a == null)
			{
				global::sylefen.QueryBuyItemResult k = new global::sylefen.QueryBuyItemResult();
				global::ProtoBuf.ProtoReader.NoteObject(k, b);
				a = k;
			}
			b.AppendExtensionData(a);
		}
		// An input with no fields at all still returns a new default instance rather than null,
		// provided no instance was passed in.
		if (a == null)
		{
			global::sylefen.QueryBuyItemResult m = new global::sylefen.QueryBuyItemResult();
			global::ProtoBuf.ProtoReader.NoteObject(m, b);
			a = m;
		}
		return a;
	}

	/// <summary>
	/// Encodes QueryPlayer as type (1), value (2), accountType (3) and lang (4). Unlike most fields
	/// in this class, type is written even when it is zero.
	/// </summary>
	private static void Write(global::sylefen.QueryPlayer a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.QueryPlayer)))
		{
			// type is an int here and is written unconditionally, so field 1 is present even when
			// its value is 0.
			int c = a.type;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
			string d = a.value;
			// Only null suppresses value; an empty string is still written as field 2 with length
			// zero.
			if (d != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(d, b);
			}
			int e = a.accountType;
			if (e != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(e, b);
			}
			int f = a.lang;
			if (f != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(f, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.QueryPlayer), a.GetType());
		}
	}
	private static global::sylefen.QueryPlayer Read(global::sylefen.QueryPlayer a, global::ProtoBuf.ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			switch (c)
			{
			case 1:
			{
				if (a == null)
				{
					global::sylefen.QueryPlayer d = new global::sylefen.QueryPlayer();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.type = b.ReadInt32();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.QueryPlayer e = new global::sylefen.QueryPlayer();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.QueryPlayer f = a;
				string g = b.ReadString();
				if (g != null)
				{
					f.value = g;
				}
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					global::sylefen.QueryPlayer h = new global::sylefen.QueryPlayer();
					global::ProtoBuf.ProtoReader.NoteObject(h, b);
					a = h;
				}
				a.accountType = b.ReadInt32();
				continue;
			}
			case 4:
			{
				if (a == null)
				{
					global::sylefen.QueryPlayer i = new global::sylefen.QueryPlayer();
					global::ProtoBuf.ProtoReader.NoteObject(i, b);
					a = i;
				}
				a.lang = b.ReadInt32();
				continue;
			}
			}
			if (a == null)
			{
				global::sylefen.QueryPlayer j = new global::sylefen.QueryPlayer();
				global::ProtoBuf.ProtoReader.NoteObject(j, b);
				a = j;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			global::sylefen.QueryPlayer k = new global::sylefen.QueryPlayer();
			global::ProtoBuf.ProtoReader.NoteObject(k, b);
			a = k;
		}
		return a;
	}

	/// <summary>
	/// Maps the QueryPlayer.Type enum to wire numbers under field 1: PlayerTypeEmail to 1,
	/// PlayerTypeMobile to 2, PlayerTypeTid to 3. The header is written before the value is
	/// checked.
	/// </summary>
	private static void Write(global::sylefen.QueryPlayer.Type a, global::ProtoBuf.ProtoWriter b)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		if (a == global::sylefen.QueryPlayer.Type.PlayerTypeEmail)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
			return;
		}
		if (a == global::sylefen.QueryPlayer.Type.PlayerTypeMobile)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
			return;
		}
		// Any value other than the three listed members goes to ThrowEnumException. The return
		// after that call ends the method if control comes back, so nothing is written after the
		// header.
		if (a != global::sylefen.QueryPlayer.Type.PlayerTypeTid)
		{
			global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			return;
		}
		global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
	}
	/// <summary>
	/// Reverses the mapping used by Write: 1, 2 and 3 become Email, Mobile and Tid. The incoming a
	/// is ignored, so the result depends only on the number read.
	/// </summary>
	private static global::sylefen.QueryPlayer.Type Read(global::sylefen.QueryPlayer.Type a, global::ProtoBuf.ProtoReader b)
	{
		int value = b.ReadInt32();
		if (value == 1)
		{
			return global::sylefen.QueryPlayer.Type.PlayerTypeEmail;
		}
		if (value == 2)
		{
			return global::sylefen.QueryPlayer.Type.PlayerTypeMobile;
		}
		if (value == 3)
		{
			return global::sylefen.QueryPlayer.Type.PlayerTypeTid;
		}
		// An unmatched number, such as 0 or 4, is reported through ThrowEnumException. The default
		// enum value below is returned only if control comes back from that call.
		b.ThrowEnumException(typeof(global::sylefen.QueryPlayer.Type), value);
		global::sylefen.QueryPlayer.Type result = default(global::sylefen.QueryPlayer.Type);
		return result;
	}

	/// <summary>
	/// Encodes QueryPlayerResult: status (1, always written), message (2, skipped when null or
	/// empty) and an optional nested TPlayer (3).
	/// </summary>
	private static void Write(global::sylefen.QueryPlayerResult a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.QueryPlayerResult)))
		{
			// Status is written even when it is zero, so field 1 is present in every encoded
			// QueryPlayerResult.
			int d = a.status;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
			string e = a.message;
			if (e != null && e != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(e, b);
			}
			global::sylefen.TPlayer f = a.player;
			// A null player leaves field 3 out entirely. Otherwise the nested message is framed
			// with the length-delimited wire type, which WireType.String denotes for sub-messages
			// as well as text.
			if (f != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
				// StartSubItem opens the length-prefixed frame and EndSubItem closes it, so the
				// two calls must bracket the nested Write exactly. The TPlayer overload of Write
				// in this class fills in the body.
				global::ProtoBuf.SubItemToken c = global::ProtoBuf.ProtoWriter.StartSubItem(f, b);
				SyleFenSerializer.Write(f, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(c, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.QueryPlayerResult), a.GetType());
		}
	}
	/// <summary>
	/// Decodes status, message and a nested TPlayer into a new or existing QueryPlayerResult;
	/// unknown fields are kept as extension data.
	/// </summary>
	private static global::sylefen.QueryPlayerResult Read(global::sylefen.QueryPlayerResult a, global::ProtoBuf.ProtoReader b)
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
					global::sylefen.QueryPlayerResult d = new global::sylefen.QueryPlayerResult();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.status = b.ReadInt32();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.QueryPlayerResult e = new global::sylefen.QueryPlayerResult();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.QueryPlayerResult f = a;
				string g = b.ReadString();
				if (g != null)
				{
					f.message = g;
				}
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					global::sylefen.QueryPlayerResult h = new global::sylefen.QueryPlayerResult();
					global::ProtoBuf.ProtoReader.NoteObject(h, b);
					a = h;
				}
				global::sylefen.QueryPlayerResult result = a;
				// The current player, possibly null, is passed into the nested Read, so a second
				// field 3, or a pre-filled object, is merged into the same TPlayer instead of
				// being replaced.
				global::sylefen.TPlayer message = a.player;
				global::ProtoBuf.SubItemToken c = global::ProtoBuf.ProtoReader.StartSubItem(b);
				global::sylefen.TPlayer player = SyleFenSerializer.Read(message, b);
				global::ProtoBuf.ProtoReader.EndSubItem(c, b);
				// A null result from the nested Read keeps whatever player the object already
				// held.
				if (player != null)
				{
					result.player = player;
				}
				continue;
			}
			}
			if (a == null)
			{
				global::sylefen.QueryPlayerResult i = new global::sylefen.QueryPlayerResult();
				global::ProtoBuf.ProtoReader.NoteObject(i, b);
				a = i;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			global::sylefen.QueryPlayerResult j = new global::sylefen.QueryPlayerResult();
			global::ProtoBuf.ProtoReader.NoteObject(j, b);
			a = j;
		}
		return a;
	}

	/// <summary>
	/// Encodes QuestCompleted as a single int dataID under field 1, omitted when zero.
	/// </summary>
	private static void Write(global::sylefen.QuestCompleted a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.QuestCompleted)))
		{
			int c = a.dataID;
			if (c != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.QuestCompleted), a.GetType());
		}
	}
	private static global::sylefen.QuestCompleted Read(global::sylefen.QuestCompleted a, global::ProtoBuf.ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			// With only one known field, an if/else takes the place of the switch: any field
			// number other than 1 is stored as extension data, and field 1 is read as an int32.
			if (c != 1)
			{
				if (a == null)
				{
					global::sylefen.QuestCompleted e = new global::sylefen.QuestCompleted();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					global::sylefen.QuestCompleted d = new global::sylefen.QuestCompleted();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.dataID = b.ReadInt32();
			}
		}
		if (a == null)
		{
			global::sylefen.QuestCompleted f = new global::sylefen.QuestCompleted();
			global::ProtoBuf.ProtoReader.NoteObject(f, b);
			a = f;
		}
		return a;
	}

	/// <summary>
	/// Encodes QuestUpdated as one nested TQuest in field 1. The field is left out when quest is
	/// null, so an empty buffer decodes back to an object with no quest.
	/// </summary>
	private static void Write(global::sylefen.QuestUpdated a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.QuestUpdated)))
		{
			global::sylefen.TQuest c = a.quest;
			if (c != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken d = global::ProtoBuf.ProtoWriter.StartSubItem(c, b);
				SyleFenSerializer.Write(c, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(d, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.QuestUpdated), a.GetType());
		}
	}
	/// <summary>
	/// Decodes QuestUpdated; field 1 is read as a length-delimited sub-item, and every other field
	/// number is stored as extension data.
	/// </summary>
	private static global::sylefen.QuestUpdated Read(global::sylefen.QuestUpdated a, global::ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					global::sylefen.QuestUpdated i = new global::sylefen.QuestUpdated();
					global::ProtoBuf.ProtoReader.NoteObject(i, b);
					a = i;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					global::sylefen.QuestUpdated e = new global::sylefen.QuestUpdated();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.QuestUpdated result = a;
				// The existing quest is passed in so that repeated field 1 occurrences merge into
				// one TQuest. The result is assigned back only when it is non-null.
				global::sylefen.TQuest quest = a.quest;
				global::ProtoBuf.SubItemToken c = global::ProtoBuf.ProtoReader.StartSubItem(b);
				global::sylefen.TQuest value = SyleFenSerializer.Read(quest, b);
				global::ProtoBuf.ProtoReader.EndSubItem(c, b);
				if (value != null)
				{
					result.quest = value;
				}
			}
		}
		if (a == null)
		{
			global::sylefen.QuestUpdated g = new global::sylefen.QuestUpdated();
			global::ProtoBuf.ProtoReader.NoteObject(g, b);
			a = g;
		}
		return a;
	}

	/// <summary>
	/// Encodes RemoveFriend with a 64-bit playerID under field 1, omitted when 0L. It is written as
	/// a varint, the same as the 32-bit ints but with the full 64-bit range.
	/// </summary>
	private static void Write(global::sylefen.RemoveFriend a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.RemoveFriend)))
		{
			long c = a.playerID;
			if (c != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt64(c, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RemoveFriend), a.GetType());
		}
	}
	/// <summary>
	/// Decodes RemoveFriend; field 1 must have been written as a 64-bit varint to land in playerID,
	/// and other field numbers go to extension data.
	/// </summary>
	private static global::sylefen.RemoveFriend Read(global::sylefen.RemoveFriend a, global::ProtoBuf.ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c != 1)
			{
				if (a == null)
				{
					global::sylefen.RemoveFriend e = new global::sylefen.RemoveFriend();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					global::sylefen.RemoveFriend d = new global::sylefen.RemoveFriend();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.playerID = b.ReadInt64();
			}
		}
		if (a == null)
		{
			global::sylefen.RemoveFriend f = new global::sylefen.RemoveFriend();
			global::ProtoBuf.ProtoReader.NoteObject(f, b);
			a = f;
		}
		return a;
	}

	/// <summary>
	/// Encodes RemoveFriendResult as status (1) and message (2), each omitted at its default of
	/// zero or null/empty.
	/// </summary>
	private static void Write(global::sylefen.RemoveFriendResult a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.RemoveFriendResult)))
		{
			int c = a.status;
			if (c != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
			}
			string d = a.message;
			if (d != null && d != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(d, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RemoveFriendResult), a.GetType());
		}
	}
	/// <summary>
	/// Decodes RemoveFriendResult with the same lazy creation and last-value-wins rules as the
	/// other result types.
	/// </summary>
	private static global::sylefen.RemoveFriendResult Read(global::sylefen.RemoveFriendResult a, global::ProtoBuf.ProtoReader b)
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
					global::sylefen.RemoveFriendResult d = new global::sylefen.RemoveFriendResult();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.status = b.ReadInt32();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.RemoveFriendResult e = new global::sylefen.RemoveFriendResult();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.RemoveFriendResult f = a;
				string g = b.ReadString();
				if (g != null)
				{
					f.message = g;
				}
				continue;
			}
			}
			if (a == null)
			{
				global::sylefen.RemoveFriendResult h = new global::sylefen.RemoveFriendResult();
				global::ProtoBuf.ProtoReader.NoteObject(h, b);
				a = h;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			global::sylefen.RemoveFriendResult i = new global::sylefen.RemoveFriendResult();
			global::ProtoBuf.ProtoReader.NoteObject(i, b);
			a = i;
		}
		return a;
	}

	/// <summary>
	/// Encodes Rename as a single string name under field 1, left out when null or empty.
	/// </summary>
	private static void Write(global::sylefen.Rename a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.Rename)))
		{
			string c = a.name;
			if (c != null && c != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(c, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.Rename), a.GetType());
		}
	}
	private static global::sylefen.Rename Read(global::sylefen.Rename a, global::ProtoBuf.ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c != 1)
			{
				if (a == null)
				{
					global::sylefen.Rename e = new global::sylefen.Rename();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					global::sylefen.Rename d = new global::sylefen.Rename();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				global::sylefen.Rename f = a;
				string g = b.ReadString();
				// A decoded empty string still overwrites name, although Write never emits one.
				if (g != null)
				{
					f.name = g;
				}
			}
		}
		if (a == null)
		{
			global::sylefen.Rename h = new global::sylefen.Rename();
			global::ProtoBuf.ProtoReader.NoteObject(h, b);
			a = h;
		}
		return a;
	}

	/// <summary>
	/// Encodes RenameResult with the same layout as QueryPlayerResult, except that status is
	/// skipped when zero here.
	/// </summary>
	private static void Write(global::sylefen.RenameResult a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.RenameResult)))
		{
			int d = a.status;
			if (d != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
			}
			string e = a.message;
			if (e != null && e != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(e, b);
			}
			// The nested player is written only when present, framed as a length-delimited
			// sub-item around the TPlayer Write overload.
			global::sylefen.TPlayer f = a.player;
			if (f != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken c = global::ProtoBuf.ProtoWriter.StartSubItem(f, b);
				SyleFenSerializer.Write(f, b);
				global::ProtoBuf.ProtoWriter.EndSubItem(c, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RenameResult), a.GetType());
		}
	}
	/// <summary>
	/// Decodes RenameResult; field 3 merges into any TPlayer already held by the object, as in the
	/// QueryPlayerResult reader.
	/// </summary>
	private static global::sylefen.RenameResult Read(global::sylefen.RenameResult a, global::ProtoBuf.ProtoReader b)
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
					global::sylefen.RenameResult d = new global::sylefen.RenameResult();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.status = b.ReadInt32();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.RenameResult e = new global::sylefen.RenameResult();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.RenameResult f = a;
				string g = b.ReadString();
				if (g != null)
				{
					f.message = g;
				}
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					global::sylefen.RenameResult h = new global::sylefen.RenameResult();
					global::ProtoBuf.ProtoReader.NoteObject(h, b);
					a = h;
				}
				global::sylefen.RenameResult result = a;
				global::sylefen.TPlayer message = a.player;
				global::ProtoBuf.SubItemToken c = global::ProtoBuf.ProtoReader.StartSubItem(b);
				global::sylefen.TPlayer player = SyleFenSerializer.Read(message, b);
				global::ProtoBuf.ProtoReader.EndSubItem(c, b);
				if (player != null)
				{
					result.player = player;
				}
				continue;
			}
			}
			if (a == null)
			{
				global::sylefen.RenameResult i = new global::sylefen.RenameResult();
				global::ProtoBuf.ProtoReader.NoteObject(i, b);
				a = i;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			global::sylefen.RenameResult j = new global::sylefen.RenameResult();
			global::ProtoBuf.ProtoReader.NoteObject(j, b);
			a = j;
		}
		return a;
	}

	/// <summary>
	/// Encodes ReportPlayer as a 64-bit playerID (1) and an int reason (2); each is omitted when
	/// zero.
	/// </summary>
	private static void Write(global::sylefen.ReportPlayer a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.ReportPlayer)))
		{
			long c = a.playerID;
			if (c != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt64(c, b);
			}
			int d = a.reason;
			if (d != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ReportPlayer), a.GetType());
		}
	}
	/// <summary>
	/// Decodes ReportPlayer, with playerID read as int64 and reason as int32; unmatched field
	/// numbers fall through to extension data.
	/// </summary>
	private static global::sylefen.ReportPlayer Read(global::sylefen.ReportPlayer a, global::ProtoBuf.ProtoReader b)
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
					global::sylefen.ReportPlayer d = new global::sylefen.ReportPlayer();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.playerID = b.ReadInt64();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.ReportPlayer e = new global::sylefen.ReportPlayer();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				a.reason = b.ReadInt32();
				continue;
			}
			}
			if (a == null)
			{
				global::sylefen.ReportPlayer f = new global::sylefen.ReportPlayer();
				global::ProtoBuf.ProtoReader.NoteObject(f, b);
				a = f;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			global::sylefen.ReportPlayer h = new global::sylefen.ReportPlayer();
			global::ProtoBuf.ProtoReader.NoteObject(h, b);
			a = h;
		}
		return a;
	}

	/// <summary>
	/// Encodes ReportPlayerResult as status (1) and message (2), each omitted at its default.
	/// </summary>
	private static void Write(global::sylefen.ReportPlayerResult a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.ReportPlayerResult)))
		{
			int c = a.status;
			if (c != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
				global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
			}
			string d = a.message;
			if (d != null && d != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.ProtoWriter.WriteString(d, b);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ReportPlayerResult), a.GetType());
		}
	}
	/// <summary>
	/// Decodes ReportPlayerResult the same way as the other status/message result types.
	/// </summary>
	private static global::sylefen.ReportPlayerResult Read(global::sylefen.ReportPlayerResult a, global::ProtoBuf.ProtoReader b)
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
					global::sylefen.ReportPlayerResult d = new global::sylefen.ReportPlayerResult();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.status = b.ReadInt32();
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					global::sylefen.ReportPlayerResult e = new global::sylefen.ReportPlayerResult();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				global::sylefen.ReportPlayerResult f = a;
				string g = b.ReadString();
				if (g != null)
				{
					f.message = g;
				}
				continue;
			}
			}
			if (a == null)
			{
				global::sylefen.ReportPlayerResult h = new global::sylefen.ReportPlayerResult();
				global::ProtoBuf.ProtoReader.NoteObject(h, b);
				a = h;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			global::sylefen.ReportPlayerResult i = new global::sylefen.ReportPlayerResult();
			global::ProtoBuf.ProtoReader.NoteObject(i, b);
			a = i;
		}
		return a;
	}

	/// <summary>
	/// Encodes RequestGetPost with postID in field 1, written even when zero. A postID of 0
	/// therefore yields the two bytes 0x08 0x00 rather than an empty body.
	/// </summary>
	private static void Write(global::sylefen.RequestGetPost a, global::ProtoBuf.ProtoWriter b)
	{
		if (object.ReferenceEquals(a.GetType(), typeof(global::sylefen.RequestGetPost)))
		{
			int c = a.postID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.RequestGetPost), a.GetType());
		}
	}
	/// <summary>
	/// Decodes RequestGetPost; postID is set from field 1, and anything else is kept as extension
	/// data.
	/// </summary>
	private static global::sylefen.RequestGetPost Read(global::sylefen.RequestGetPost a, global::ProtoBuf.ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c != 1)
			{
				if (a == null)
				{
					global::sylefen.RequestGetPost e = new global::sylefen.RequestGetPost();
					global::ProtoBuf.ProtoReader.NoteObject(e, b);
					a = e;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					global::sylefen.RequestGetPost d = new global::sylefen.RequestGetPost();
					global::ProtoBuf.ProtoReader.NoteObject(d, b);
					a = d;
				}
				a.postID = b.ReadInt32();
			}
		}
		// If no instance was passed in and no fields were read, a default RequestGetPost is
		// created and noted, so callers never get null back.
		if (a == null)
		{
			global::sylefen.RequestGetPost f = new global::sylefen.RequestGetPost();
			global::ProtoBuf.ProtoReader.NoteObject(f, b);
			a = f;
		}
		return a;
	}
}
