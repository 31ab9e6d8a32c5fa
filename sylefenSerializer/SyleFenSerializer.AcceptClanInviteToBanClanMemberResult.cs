/*
 * Converts a set of message types to and from the protocol buffers wire format through the
 * protobuf-net ProtoWriter and ProtoReader. Each type has a static Write and Read pair. Write
 * rejects subclasses, emits each field under a fixed field number, and then re-emits any stored
 * extension data. Read loops over field headers, creates the target object only once it is needed,
 * assigns the known fields and keeps unrecognised fields as extension data, so a read-then-write
 * round trip preserves them. Most Write methods skip fields holding their default value; the
 * AnswerBestFriend and AnswerConfession families write some fields unconditionally.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SyleFenSerializer : TypeModel
{
	/// <summary>
	/// Static lookup from a message Type to an int; being static on a partial class, it is one
	/// instance shared by every part of the class.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;
	/// <summary>
	/// Emits field 1 (clanID) only when it is non-zero, so a message with clanID 0 carries no field
	/// of its own, and a reader then leaves clanID at whatever value its object already holds.
	/// </summary>
	static void Write(global::sylefen.AcceptClanInvite obj, ProtoWriter dest) 
	{
		// Only the exact type passes; a derived instance throws here, because only this type's
		// fields would otherwise be written.
		if(obj.GetType() != typeof(global::sylefen.AcceptClanInvite))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AcceptClanInvite), obj.GetType());
		long val;
		val = obj.clanID;
		// Zero is skipped rather than written, so an absent field and a zero value look the same
		// on the wire.
		if (val != (long)default(long))
		{
			// For clanID 5 this writes tag byte 0x08 (field 1 shifted left by 3, wire type 0) and
			// then the varint 0x05; a negative value is written as a ten-byte varint.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64((long)val, dest);
		}
		// Re-emits fields that an earlier Read did not recognise. The cast means each of these
		// message types must implement IExtensible, or it throws here.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Fills obj, or a new instance when obj is null, and returns it. A non-null obj is merged
	/// into: fields absent from the stream keep their prior values.
	/// </summary>
	static global::sylefen.AcceptClanInvite Read(global::sylefen.AcceptClanInvite obj, ProtoReader source) 
	{
		int num;
		// ReadFieldHeader returns a positive field number per field and zero or less at the end of
		// the message, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					// The object is created lazily, on the first field, and registered with the
					// reader through NoteObject before any field is assigned to it.
					if(obj == null)
					{
						var __newObj = new global::sylefen.AcceptClanInvite();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// If field 1 occurs more than once, each occurrence overwrites the last, so
					// the final value wins.
					obj.clanID = source.ReadInt64();
					break;
				default:
					// Unknown field numbers are not discarded: they are stored on the object as
					// extension data, which the matching Write appends again.
					if(obj == null)
					{
						var __newObj = new global::sylefen.AcceptClanInvite();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		// Reached when the stream held no fields at all, for example an empty message with a null
		// obj; a default instance is returned, so Read never returns null.
		if(obj == null)
		{
			var __newObj = new global::sylefen.AcceptClanInvite();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes status as field 1 (varint) and message as field 2 (length-delimited), each only when
	/// non-default.
	/// </summary>
	static void Write(global::sylefen.AcceptClanInviteResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AcceptClanInviteResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AcceptClanInviteResult), obj.GetType());
		int val;
		val = obj.status;
		if (val != (int)default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		}
		string strVal;
		strVal = obj.message;
		// Both null and empty strings are left out, so an empty message text reads back as
		// whatever the target object already holds, not necessarily "".
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Same lazy-creation and merge loop as the other Read methods, with field 1 read as an int32
	/// and field 2 as a string.
	/// </summary>
	static global::sylefen.AcceptClanInviteResult Read(global::sylefen.AcceptClanInviteResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AcceptClanInviteResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AcceptClanInviteResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// The string is assigned only when ReadString gives a non-null result, so the
					// target's existing value is never replaced by null.
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.message = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AcceptClanInviteResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AcceptClanInviteResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes three fields in field-number order: userID (1, string), playerID (2, int64) and name
	/// (3, string), each omitted when null, empty or zero.
	/// </summary>
	static void Write(global::sylefen.AddFriend obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AddFriend))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AddFriend), obj.GetType());
		string strVal;
		strVal = obj.userID;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		long val;
		val = obj.playerID;
		if (val != (long)default(long))
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64((long)val, dest);
		}
		string strVal2;
		strVal2 = obj.name;
		if (strVal2 != null && strVal2 != "")
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Maps fields 1 and 3 to the two string members and field 2 to playerID; the order in which
	/// fields arrive does not matter, as each case assigns independently.
	/// </summary>
	static global::sylefen.AddFriend Read(global::sylefen.AddFriend obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.userID = (__newObj2);
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.playerID = source.ReadInt64();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.name = (__newObj3);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AddFriend();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Same layout as AcceptClanInviteResult: status as field 1 when non-zero, message as field 2
	/// when non-empty.
	/// </summary>
	static void Write(global::sylefen.AddFriendResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AddFriendResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AddFriendResult), obj.GetType());
		int val;
		val = obj.status;
		if (val != (int)default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		}
		string strVal;
		strVal = obj.message;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads status from field 1 and message from field 2; an empty input yields a fresh instance
	/// with the type's own defaults.
	/// </summary>
	static global::sylefen.AddFriendResult Read(global::sylefen.AddFriendResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriendResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriendResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.message = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AddFriendResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AddFriendResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes userID and password as string fields 1 and 2, then the command list as repeated field
	/// 3.
	/// </summary>
	static void Write(global::sylefen.AdminCommand obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AdminCommand))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AdminCommand), obj.GetType());
		string strVal;
		strVal = obj.userID;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		string strVal2;
		strVal2 = obj.password;
		if (strVal2 != null && strVal2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal2, dest);
		}
		// A null list writes nothing for field 3; an empty list writes nothing too, so the reader
		// cannot tell the two apart.
		System.Collections.Generic.List<string> lstString;
		lstString = obj.command;
		if (lstString != null)
		{
			{
				// Each element gets its own header, so ["a","b"] becomes 0x1A 0x01 'a' 0x1A 0x01
				// 'b' (tag 0x1A being field 3 with wire type 2).
				for (int i = 0; i < lstString.Count; ++i)
				{
					string listValue = lstString[i];
					ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString((string)listValue, dest);
				}
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Fields 1 and 2 are strings; field 3 is a repeated string field, which is appended to rather
	/// than replaced.
	/// </summary>
	static global::sylefen.AdminCommand Read(global::sylefen.AdminCommand obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommand();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.userID = (__newObj2);
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommand();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.password = (__newObj3);
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommand();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Starts from the object's existing list, so a merge read adds the new strings
					// after any already present.
					var __lst_dest = obj.command;
					if(__lst_dest == null)
						__lst_dest = new System.Collections.Generic.List<string>();
					// Remembers the current field number so that the loop below keeps reading only
					// while the next header carries that same number.
					int __lst_field = source.FieldNumber;
					// The first element has already had its header consumed by the outer loop.
					// TryReadFieldHeader consumes the next header only when it matches field 3;
					// otherwise it leaves it for the outer loop, so a run of adjacent entries is
					// read here in one pass.
					do {
						__lst_dest.Add(source.ReadString());
					} while (source.TryReadFieldHeader(__lst_field));
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommand();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AdminCommand();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes status (1, int32), message (2, string) and data (3, string), skipping each default.
	/// </summary>
	static void Write(global::sylefen.AdminCommandResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AdminCommandResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AdminCommandResult), obj.GetType());
		int val;
		val = obj.status;
		if (val != (int)default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		}
		string strVal;
		strVal = obj.message;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		string strVal2;
		strVal2 = obj.data;
		if (strVal2 != null && strVal2 != "")
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Maps fields 1 to 3 to status, message and data. A null from ReadString leaves the earlier
	/// string in place.
	/// </summary>
	static global::sylefen.AdminCommandResult Read(global::sylefen.AdminCommandResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommandResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommandResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.message = (__newObj2);
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommandResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.data = (__newObj3);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AdminCommandResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AdminCommandResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes type (1, int32), text (2, string) and two int64 parameters (3 and 4), each only when
	/// non-default.
	/// </summary>
	static void Write(global::sylefen.Alert obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.Alert))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.Alert), obj.GetType());
		int val;
		val = obj.type;
		if (val != (int)default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		}
		string strVal;
		strVal = obj.text;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		// For param1 = 300, field 3 is written as tag 0x18 followed by the two-byte varint 0xAC
		// 0x02.
		long val2;
		val2 = obj.param1;
		if (val2 != (long)default(long))
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64((long)val2, dest);
		}
		long val3;
		val3 = obj.param2;
		if (val3 != (long)default(long))
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64((long)val3, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads the four Alert fields; param1 and param2 use separate cases, so each lands in its own
	/// member whatever order they arrive in.
	/// </summary>
	static global::sylefen.Alert Read(global::sylefen.Alert obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Alert();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.type = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Alert();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.text = (__newObj2);
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Alert();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.param1 = source.ReadInt64();
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Alert();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.param2 = source.ReadInt64();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Alert();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.Alert();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Unlike most types here, playerID and accept are written with no default check, so both
	/// fields are present even when they are 0 or false.
	/// </summary>
	static void Write(global::sylefen.AnswerBestFriend obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AnswerBestFriend))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AnswerBestFriend), obj.GetType());
		long val;
		val = obj.playerID;
		// With playerID 0 the output still begins 0x08 0x00, so a reader sees the field as
		// explicitly set.
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64((long)val, dest);
		bool val2;
		val2 = obj.accept;
		// A bool goes out as a one-byte varint: accept false gives 0x10 0x00, true gives 0x10
		// 0x01.
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean((bool)val2, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads playerID from field 1 and accept from field 2; a missing field leaves the object's
	/// existing value.
	/// </summary>
	static global::sylefen.AnswerBestFriend Read(global::sylefen.AnswerBestFriend obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerBestFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.playerID = source.ReadInt64();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerBestFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.accept = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerBestFriend();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AnswerBestFriend();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// status is always written, even when it is 0, while message is still omitted when it is null
	/// or empty.
	/// </summary>
	static void Write(global::sylefen.AnswerBestFriendResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AnswerBestFriendResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AnswerBestFriendResult), obj.GetType());
		int val;
		val = obj.status;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		string strVal;
		strVal = obj.message;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads status and message; since Write always emits status, a message from that writer always
	/// sets status here.
	/// </summary>
	static global::sylefen.AnswerBestFriendResult Read(global::sylefen.AnswerBestFriendResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerBestFriendResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerBestFriendResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.message = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerBestFriendResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AnswerBestFriendResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Same shape as AnswerBestFriend: playerID (1) and accept (2) are both written
	/// unconditionally.
	/// </summary>
	static void Write(global::sylefen.AnswerConfession obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AnswerConfession))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AnswerConfession), obj.GetType());
		long val;
		val = obj.playerID;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64((long)val, dest);
		bool val2;
		val2 = obj.accept;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean((bool)val2, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads playerID and accept; any unrecognised fields are kept as extension data for a later
	/// Write.
	/// </summary>
	static global::sylefen.AnswerConfession Read(global::sylefen.AnswerConfession obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerConfession();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.playerID = source.ReadInt64();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerConfession();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.accept = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerConfession();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AnswerConfession();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// status is written unconditionally as field 1; message is written as field 2 only when
	/// non-empty.
	/// </summary>
	static void Write(global::sylefen.AnswerConfessionResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.AnswerConfessionResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.AnswerConfessionResult), obj.GetType());
		int val;
		val = obj.status;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		string strVal;
		strVal = obj.message;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads status from field 1 and message from field 2; an empty stream returns a fresh default
	/// instance.
	/// </summary>
	static global::sylefen.AnswerConfessionResult Read(global::sylefen.AnswerConfessionResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerConfessionResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerConfessionResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.message = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.AnswerConfessionResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.AnswerConfessionResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes the single playerID field only when it is non-zero, so playerID 0 produces a message
	/// with no body fields.
	/// </summary>
	static void Write(global::sylefen.BanClanMember obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.BanClanMember))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.BanClanMember), obj.GetType());
		long val;
		val = obj.playerID;
		if (val != (long)default(long))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64((long)val, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads playerID from field 1; with no fields in the input, the returned object is a new
	/// default instance.
	/// </summary>
	static global::sylefen.BanClanMember Read(global::sylefen.BanClanMember obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BanClanMember();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.playerID = source.ReadInt64();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BanClanMember();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.BanClanMember();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes status when non-zero and message when non-empty, then any extension data.
	/// </summary>
	static void Write(global::sylefen.BanClanMemberResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.BanClanMemberResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.BanClanMemberResult), obj.GetType());
		int val;
		val = obj.status;
		if (val != (int)default(int))
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)val, dest);
		}
		string strVal;
		strVal = obj.message;
		if (strVal != null && strVal != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString((string)strVal, dest);
		}
		// Extension data is written after the known fields, so unrecognised fields come out at the
		// end of the message whatever their original position.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
}
