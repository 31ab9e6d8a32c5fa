/*
 * Serializes and deserializes a set of message types over the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write checks that the object's
 * runtime type is exactly the expected type, writes each field as a header plus value (usually
 * only when it differs from its default), and finishes by appending any stored unknown fields.
 * Each Read loops over field headers and creates the instance lazily, registering it with
 * NoteObject before filling it. Unrecognised field numbers go into extension data. Nested and
 * repeated messages are framed as length-delimited sub-items between StartSubItem and EndSubItem.
 * The nested Write and Read calls resolve to the overload for the field's static type.
 */
using System;
using System.Collections;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;


	public sealed partial class SyleFenSerializer : TypeModel
	{
		private static void Write(global::sylefen.FollowFriend ____value, ProtoWriter writer)
{
	// An exact type comparison is used rather than a type test, so a subclass instance is rejected
	// instead of being written with only the base-class fields.
	if(((object)(____value)).GetType()!= typeof(global::sylefen.FollowFriend))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.FollowFriend), ((object)(____value)).GetType());

	}
	var ___playerID = (____value).playerID;
	// Zero is skipped, so a zero playerID produces no bytes for field 1, and a later Read leaves
	// the field at whatever the fresh instance holds.
	if(___playerID!= default(global::System.Int64))
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// WriteInt64 emits a plain varint with no zigzag step, so a negative ID costs ten bytes on
		// the wire.
		ProtoWriter.WriteInt64((global::System.Int64)___playerID, writer);
	}
	// Re-emits any unknown fields that an earlier Read captured on this object, so fields this
	// code does not know survive a read-then-write round trip.
	ProtoWriter.AppendExtensionData(____value, writer);
}
/// <summary>
/// The ____value argument may be null for a fresh object, or an existing instance to merge into.
/// Fields present in the stream overwrite that instance's values, and the same or a newly created
/// instance is returned.
/// </summary>
private static global::sylefen.FollowFriend Read(global::sylefen.FollowFriend ____value, ProtoReader reader)
{
	int num;
	// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends the
	// loop. A field that repeats simply overwrites the earlier value, so the last occurrence wins.
	while ((num = reader.ReadFieldHeader()) > 0)
	if(num == 1)
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.FollowFriend();
			// The new object is registered with the reader right after construction and before any
			// field is set, so the reader's object tracking sees it as soon as it exists.
			ProtoReader.NoteObject(____value, reader);
		}
		(____value).playerID = reader.ReadInt64();

	}
	else
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.FollowFriend();
			ProtoReader.NoteObject(____value, reader);
		}
		// Unknown field numbers are stored on the object rather than discarded, which is what lets
		// Write's AppendExtensionData reproduce them.
		reader.AppendExtensionData(____value);

	}
	// An empty message body still yields a non-null instance, so callers never receive null from
	// Read.
	if((object)(____value) == null)
	{
		____value = new global::sylefen.FollowFriend();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.FollowFriendResult ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.FollowFriendResult))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.FollowFriendResult), ((object)(____value)).GetType());

	}
	var ___status = (____value).status;
	// As with playerID, a status of 0 is omitted from the output.
	if(___status!= default(global::System.Int32))
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___status, writer);
	}
	var ___message = (____value).message;
	// Both null and empty strings are left out, so a reader cannot tell them apart; either way
	// field 2 is absent.
	if(___message!= default(global::System.String) && ___message!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___message, writer);
	}
	var ___roomID = (____value).roomID;
	if(___roomID!= default(global::System.Int64))
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64((global::System.Int64)___roomID, writer);
	}
	var ___hasSecret = (____value).hasSecret;
	// Only true is written, because false is the default and is omitted.
	if(___hasSecret == true)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(___hasSecret, writer);
	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.FollowFriendResult Read(global::sylefen.FollowFriendResult ____value, ProtoReader reader)
{
	int num;
	// Dispatch is by field number alone; each case reads using the wire type that Write used for
	// that field.
	while ((num = reader.ReadFieldHeader()) > 0)
	switch (num)
	{
		case 1:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.FollowFriendResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).status = reader.ReadInt32();

			break;
		case 2:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.FollowFriendResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				var tmp = reader.ReadString();
				// The null check keeps the existing message if ReadString yields null, so a merge
				// never clears a string that was already set.
				if(tmp!= null)
				{
					(____value).message = tmp;
				}
			}

			break;
		case 3:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.FollowFriendResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).roomID = reader.ReadInt64();

			break;
		case 4:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.FollowFriendResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).hasSecret = reader.ReadBoolean();

			break;
		default:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.FollowFriendResult();
				ProtoReader.NoteObject(____value, reader);
			}
			reader.AppendExtensionData(____value);

			break;
	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.FollowFriendResult();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
/// <summary>
/// This type carries no fields of its own, so only the type check and extension data are written.
/// </summary>
private static void Write(global::sylefen.GetClan ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetClan))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetClan), ((object)(____value)).GetType());

	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
/// <summary>
/// With no known fields, every field header read here is routed into extension data.
/// </summary>
private static global::sylefen.GetClan Read(global::sylefen.GetClan ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetClan();
			ProtoReader.NoteObject(____value, reader);
		}
		reader.AppendExtensionData(____value);

	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetClan();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetClanResult ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetClanResult))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetClanResult), ((object)(____value)).GetType());

	}
	var ___status = (____value).status;
	if(___status!= default(global::System.Int32))
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___status, writer);
	}
	var ___message = (____value).message;
	if(___message!= default(global::System.String) && ___message!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___message, writer);
	}
	var ___clan = (____value).clan;
	if(___clan!= null)
	{
		// WireType.String marks a length-delimited field. StartSubItem reserves the length prefix
		// and EndSubItem fills it in once the nested body is written, so the header, start, body
		// and end steps must stay in this order.
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		SubItemToken token = ProtoWriter.StartSubItem(___clan, writer);
		Write(___clan, writer);
		ProtoWriter.EndSubItem(token, writer);
	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetClanResult Read(global::sylefen.GetClanResult ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	switch (num)
	{
		case 1:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetClanResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).status = reader.ReadInt32();

			break;
		case 2:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetClanResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				var tmp = reader.ReadString();
				if(tmp!= null)
				{
					(____value).message = tmp;
				}
			}

			break;
		case 3:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetClanResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				// The current clan is passed in so that repeated occurrences of field 3 merge into
				// one object rather than replacing it. When clan is null, the nested Read creates
				// a new one.
				var tmp = (____value).clan;
				var token = ProtoReader.StartSubItem(reader);
				tmp = SyleFenSerializer.Read(tmp, reader);
				ProtoReader.EndSubItem(token, reader);
				if(tmp!= null)
				{
					(____value).clan = tmp;
				}
			}

			break;
		default:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetClanResult();
				ProtoReader.NoteObject(____value, reader);
			}
			reader.AppendExtensionData(____value);

			break;
	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetClanResult();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetDropItem ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetDropItem))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetDropItem), ((object)(____value)).GetType());

	}
	// Unlike the other scalar fields, unitID is written even when it is 0. For example, unitID 0
	// produces header byte 0x08 ((1<<3)|0) followed by 0x00.
	var ___unitID = (____value).unitID;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32((global::System.Int32)___unitID, writer);
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetDropItem Read(global::sylefen.GetDropItem ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	if(num == 1)
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetDropItem();
			ProtoReader.NoteObject(____value, reader);
		}
		(____value).unitID = reader.ReadInt32();

	}
	else
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetDropItem();
			ProtoReader.NoteObject(____value, reader);
		}
		reader.AppendExtensionData(____value);

	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetDropItem();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetEmblemAlert ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetEmblemAlert))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetEmblemAlert), ((object)(____value)).GetType());

	}
	var ___emblemIDs = (____value).emblemIDs;
	if(___emblemIDs!= null)
	{
		// Each ID is written as its own field-1 varint (unpacked), so [3, 5] becomes 08 03 08 05,
		// and an empty list writes nothing.
		var _____s = (___emblemIDs);
		IEnumerator e = _____s.GetEnumerator();
		while (e.MoveNext())
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((global::System.Int32)((global::System.Int32)e.Current), writer);
		}

	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetEmblemAlert Read(global::sylefen.GetEmblemAlert ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	if(num == 1)
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetEmblemAlert();
			ProtoReader.NoteObject(____value, reader);
		}
		// The cast assumes emblemIDs holds a List<int> when it is non-null; any other collection
		// type would throw InvalidCastException here.
		List<global::System.Int32> list = (List<global::System.Int32>)(____value.emblemIDs);
		if ((object)(list) == null) list = new List<global::System.Int32>();
		// Both encodings are accepted. A varint wire type means the unpacked form, and
		// WireType.String means a packed block of varints read until HasSubValue reports the
		// block's end.
		if (reader.WireType != WireType.String)
		{
			// The field number is captured because TryReadFieldHeader consumes the next header
			// only if it carries the same number. This lets consecutive entries be read in one
			// pass, while any other field is left for the outer loop.
			int field = reader.FieldNumber;
			// This is a do-while because the first header has already been consumed by the outer
			// loop, so the first value is read without checking again.
			do { list.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(field));
		} else
		{
			var token = ProtoReader.StartSubItem(reader);
			while (ProtoReader.HasSubValue(WireType.Variant, reader)) { list.Add(reader.ReadInt32()); }
			ProtoReader.EndSubItem(token, reader);
		}

	}
	else
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetEmblemAlert();
			ProtoReader.NoteObject(____value, reader);
		}
		reader.AppendExtensionData(____value);

	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetEmblemAlert();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetFriends ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetFriends))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetFriends), ((object)(____value)).GetType());

	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetFriends Read(global::sylefen.GetFriends ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetFriends();
			ProtoReader.NoteObject(____value, reader);
		}
		reader.AppendExtensionData(____value);

	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetFriends();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetFriendsResult ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetFriendsResult))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetFriendsResult), ((object)(____value)).GetType());

	}
	var ___status = (____value).status;
	if(___status!= default(global::System.Int32))
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___status, writer);
	}
	var ___message = (____value).message;
	if(___message!= default(global::System.String) && ___message!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___message, writer);
	}
	var ___players = (____value).players;
	if(___players!= null)
	{
		var _____s = (___players);
		IEnumerator e = _____s.GetEnumerator();
		while (e.MoveNext())
		{
			// Each player is written as a separate length-delimited field 3. The cast throws if
			// the collection holds anything other than TPlayer.
			var tmp = (global::sylefen.TPlayer)e.Current;
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
			Write(tmp, writer);
			ProtoWriter.EndSubItem(token, writer);
		}

	}
	var ___recommended = (____value).recommended;
	if(___recommended!= null)
	{
		// This is a single nested message, framed the same way as each list element but written at
		// most once.
		ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
		SubItemToken token = ProtoWriter.StartSubItem(___recommended, writer);
		Write(___recommended, writer);
		ProtoWriter.EndSubItem(token, writer);
	}
	var ___myComment = (____value).myComment;
	// An empty or null comment is omitted, matching the rule for message.
	if(___myComment!= default(global::System.String) && ___myComment!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___myComment, writer);
	}
	var ___showRecommendFriend = (____value).showRecommendFriend;
	if(___showRecommendFriend == true)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(___showRecommendFriend, writer);
	}
	var ___incomingPlayers = (____value).incomingPlayers;
	if(___incomingPlayers!= null)
	{
		var _____s = (___incomingPlayers);
		IEnumerator e = _____s.GetEnumerator();
		while (e.MoveNext())
		{
			var tmp = (global::sylefen.TPlayer)e.Current;
			// Incoming players use the same framing as players but under field 7, so a reader can
			// keep the two lists apart.
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
			Write(tmp, writer);
			ProtoWriter.EndSubItem(token, writer);
		}

	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetFriendsResult Read(global::sylefen.GetFriendsResult ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	switch (num)
	{
		case 1:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).status = reader.ReadInt32();

			break;
		case 2:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				var tmp = reader.ReadString();
				if(tmp!= null)
				{
					(____value).message = tmp;
				}
			}

			break;
		case 3:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			List<global::sylefen.TPlayer> list = (List<global::sylefen.TPlayer>)(____value.players);
			if ((object)(list) == null) list = new List<global::sylefen.TPlayer>();
			// The loop below keeps reading TPlayer entries while the next header is also field 3,
			// and stops at the first different field.
			int field = reader.FieldNumber;
			do
			{
				var token = ProtoReader.StartSubItem(reader);
				// A null seed is passed so that every element is read into a fresh TPlayer instead
				// of merging into an earlier one.
				var tmp = SyleFenSerializer.Read((global::sylefen.TPlayer)null, reader);
				ProtoReader.EndSubItem(token, reader);
				list.Add(tmp);
			} while (reader.TryReadFieldHeader(field));

			break;
		case 4:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				// As with clan, the existing recommended object is passed in so repeated field-4
				// occurrences merge into it.
				var tmp = (____value).recommended;
				var token = ProtoReader.StartSubItem(reader);
				tmp = SyleFenSerializer.Read(tmp, reader);
				ProtoReader.EndSubItem(token, reader);
				if(tmp!= null)
				{
					(____value).recommended = tmp;
				}
			}

			break;
		case 5:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				var tmp = reader.ReadString();
				if(tmp!= null)
				{
					(____value).myComment = tmp;
				}
			}

			break;
		case 6:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).showRecommendFriend = reader.ReadBoolean();

			break;
		case 7:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			// The names list2 and field2 differ from case 3 because all switch sections share one
			// declaration space, so reusing list or field would not compile.
			List<global::sylefen.TPlayer> list2 = (List<global::sylefen.TPlayer>)(____value.incomingPlayers);
			if ((object)(list2) == null) list2 = new List<global::sylefen.TPlayer>();
			int field2 = reader.FieldNumber;
			do
			{
				var token = ProtoReader.StartSubItem(reader);
				var tmp = SyleFenSerializer.Read((global::sylefen.TPlayer)null, reader);
				ProtoReader.EndSubItem(token, reader);
				list2.Add(tmp);
			} while (reader.TryReadFieldHeader(field2));

			break;
		default:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetFriendsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			reader.AppendExtensionData(____value);

			break;
	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetFriendsResult();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetRooms ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetRooms))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetRooms), ((object)(____value)).GetType());

	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetRooms Read(global::sylefen.GetRooms ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	{
		if((object)(____value) == null)
		{
			____value = new global::sylefen.GetRooms();
			ProtoReader.NoteObject(____value, reader);
		}
		reader.AppendExtensionData(____value);

	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetRooms();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GetRoomsResult ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GetRoomsResult))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GetRoomsResult), ((object)(____value)).GetType());

	}
	var ___rooms = (____value).rooms;
	if(___rooms!= null)
	{
		var _____s = (___rooms);
		IEnumerator e = _____s.GetEnumerator();
		while (e.MoveNext())
		{
			var tmp = (global::sylefen.TRoomStub)e.Current;
			// Each room stub is its own field-1 sub-item; a null or empty rooms collection writes
			// nothing for this field.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
			Write(tmp, writer);
			ProtoWriter.EndSubItem(token, writer);
		}

	}
	var ___userCount = (____value).userCount;
	// A userCount of 0 is omitted, so a reader cannot distinguish zero from absent.
	if(___userCount!= default(global::System.Int32))
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___userCount, writer);
	}
	var ___boardText = (____value).boardText;
	if(___boardText!= default(global::System.String) && ___boardText!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___boardText, writer);
	}
	ProtoWriter.AppendExtensionData(____value, writer);
}
private static global::sylefen.GetRoomsResult Read(global::sylefen.GetRoomsResult ____value, ProtoReader reader)
{
	int num;
	while ((num = reader.ReadFieldHeader()) > 0)
	switch (num)
	{
		case 1:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetRoomsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			List<global::sylefen.TRoomStub> list = (List<global::sylefen.TRoomStub>)(____value.rooms);
			if ((object)(list) == null) list = new List<global::sylefen.TRoomStub>();
			// As in the other repeated-message cases, consecutive field-1 headers are consumed in
			// this inner loop.
			int field = reader.FieldNumber;
			do
			{
				var token = ProtoReader.StartSubItem(reader);
				// Each room stub is read into a new object, because the seed is null.
				var tmp = SyleFenSerializer.Read((global::sylefen.TRoomStub)null, reader);
				ProtoReader.EndSubItem(token, reader);
				list.Add(tmp);
			} while (reader.TryReadFieldHeader(field));

			break;
		case 2:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetRoomsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			(____value).userCount = reader.ReadInt32();

			break;
		case 3:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetRoomsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			{
				var tmp = reader.ReadString();
				if(tmp!= null)
				{
					(____value).boardText = tmp;
				}
			}

			break;
		default:
			if((object)(____value) == null)
			{
				____value = new global::sylefen.GetRoomsResult();
				ProtoReader.NoteObject(____value, reader);
			}
			reader.AppendExtensionData(____value);

			break;
	}
	if((object)(____value) == null)
	{
		____value = new global::sylefen.GetRoomsResult();
		ProtoReader.NoteObject(____value, reader);
	}
	return ____value;
}
private static void Write(global::sylefen.GiftItem ____value, ProtoWriter writer)
{
	if(((object)(____value)).GetType()!= typeof(global::sylefen.GiftItem))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GiftItem), ((object)(____value)).GetType());

	}
	// dataID and param1 follow the usual rule: zero is not written.
	var ___dataID = (____value).dataID;
	if(___dataID!= default(global::System.Int32))
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___dataID, writer);
	}
	var ___param1 = (____value).param1;
	if(___param1!= default(global::System.Int32))
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___param1, writer);
	}
	var ___signedData = (____value).signedData;
	// signedData and signature are each written only when non-empty, so a missing or empty value
	// produces no field 3 or 4.
	if(___signedData!= default(global::System.String) && ___signedData!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___signedData, writer);
	}
	var ___signature = (____value).signature;
	if(___signature!= default(global::System.String) && ___signature!= string.Empty)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
		ProtoWriter.WriteString((global::System.String)___signature, writer);
	}
	var ___option = (____value).option;
	// This field's default is -1 rather than 0, so 0 is written: option 0 gives header 0x28
	// ((5<<3)|0) then 0x00. A negative option other than -1 encodes as a ten-byte varint.
	if(___option!= -1)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32((global::System.Int32)___option, writer);
	}
	var ___setItemID = (____value).setItemID;
	if(___setItemID!= null)
	{
		var _____s = (___setItemID);
		IEnumerator e = _____s.GetEnumerator();
		while (e.MoveNext())
		{
			// Each set item ID is written as its own unpacked field-6 varint, in the collection's
			// enumeration order.
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32((global::System.Int32)((global::System.Int32)e.Current), writer);
		}

	}
	// targetID is written unconditionally, so a zero value still produces field 7 with a 0 varint.
	var ___targetID = (____value).targetID;
	ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
	ProtoWriter.WriteInt64((global::System.Int64)___targetID, writer);
	var ___onestore = (____value).onestore;
	// onestore appears in the output only when true.
	if(___onestore == true)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(___onestore, writer);
	}
	// Extension data is appended last, after all known fields, as in every other Write here.
	ProtoWriter.AppendExtensionData(____value, writer);
}
}
