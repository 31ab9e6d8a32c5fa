/*
 * Encodes and decodes several sylefen message types to and from the protobuf wire format, with one
 * static Write and one static Read helper per type. Each Write checks the object's exact runtime
 * type. It then emits fields in ascending field-number order, mostly skipping default values, and
 * finishes by re-emitting stored extension data. Each Read loops over field headers until the
 * reader reports none left, creating the target object on first need and registering it with the
 * reader. Unknown fields are kept as extension data so a later Write can pass them through. The
 * helpers share no state beyond the reader or writer passed in.
 */
using System;
using sylefen;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class SyleFenSerializer : TypeModel
{
	#region Helper methods
		/// <summary>
		/// Builds the instance on the first field seen rather than up front, so a caller-supplied
		/// obj is filled in place. Whichever object ends up being used is the one returned.
		/// </summary>
		private static sylefen.SetClanMemberAs Read(sylefen.SetClanMemberAs obj, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader yields zero or less once the current message or sub-item ends, which is
		// what stops this loop.
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				// NoteObject registers the new instance with the reader right after creation,
				// before any of its fields are read.
				if(obj == null) { obj = new sylefen.SetClanMemberAs(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					// A null result leaves any existing userID untouched instead of clearing it.
					if (tmp != null) obj.userID = tmp;
				}
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetClanMemberAs(); ProtoReader.NoteObject(obj, source); }
				// Field 2 is read as a 32-bit integer straight into permission, with no range
				// check.
				obj.permission = source.ReadInt32();
				break;
			case 3:
				if(obj == null) { obj = new sylefen.SetClanMemberAs(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.userName = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetClanMemberAs(); ProtoReader.NoteObject(obj, source); }
				// Unrecognised field numbers are stored on the object rather than skipped, so they
				// survive a Read followed by a Write.
				source.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message (no fields at all) still yields a fresh, registered object, so callers
		// never receive null from this method.
		if(obj == null) { obj = new sylefen.SetClanMemberAs(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Serialises status as field 1 and message as field 2.
		/// </summary>
		private static void Write(sylefen.SetClanMemberAsResult obj, ProtoWriter dest)
	{
		// Only the exact type is accepted; a derived subclass makes ThrowUnexpectedSubtype throw
		// before anything is written.
		if(obj.GetType() != typeof(sylefen.SetClanMemberAsResult)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetClanMemberAsResult), obj.GetType());
		{
			int tmp = obj.status;
			// A status of 0 is not written, so a reader sees the field as absent and keeps its
			// default of 0; the value round-trips unchanged.
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			string tmp = obj.message;
			// Both null and empty strings are omitted, so an empty message comes back from Read
			// with whatever default the type gives it.
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		// Extension data captured by an earlier Read is written after the known fields, so unknown
		// fields are preserved on re-send.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Same lazy-create loop as the other Read helpers; status is field 1 and message is field
		/// 2.
		/// </summary>
		private static sylefen.SetClanMemberAsResult Read(sylefen.SetClanMemberAsResult obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetClanMemberAsResult(); ProtoReader.NoteObject(obj, source); }
				obj.status = source.ReadInt32();
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetClanMemberAsResult(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.message = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetClanMemberAsResult(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetClanMemberAsResult(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Writes six optional fields. desc uses wire type String and the rest use Variant, and
		/// each is skipped when it holds its default value.
		/// </summary>
		private static void Write(sylefen.SetCustomSetting obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetCustomSetting)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetCustomSetting), obj.GetType());
		{
			string tmp = obj.desc;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		{
			int tmp = obj.maxPlayers;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			int tmp = obj.humanSight;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			bool tmp = obj.allowArrow;
			// A bool is emitted only when true, so false costs no bytes and reads back as the
			// default.
			if (tmp) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteBoolean(tmp, dest); }
		}
		{
			int tmp = obj.gameMode;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			int tmp = obj.gameTime;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Reads field numbers 1 to 6 in whatever order they arrive; a repeated field number simply
		/// overwrites the earlier value.
		/// </summary>
		private static sylefen.SetCustomSetting Read(sylefen.SetCustomSetting obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.desc = tmp;
				}
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				obj.maxPlayers = source.ReadInt32();
				break;
			case 3:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				obj.humanSight = source.ReadInt32();
				break;
			case 4:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				// ReadBoolean decodes the varint written by WriteBoolean in the matching Write.
				obj.allowArrow = source.ReadBoolean();
				break;
			case 5:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				obj.gameMode = source.ReadInt32();
				break;
			case 6:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				obj.gameTime = source.ReadInt32();
				break;
			default:
				if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetCustomSetting(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Writes the single text field as field 1, omitting it when null or empty.
		/// </summary>
		private static void Write(sylefen.SetFriendComment obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetFriendComment)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetFriendComment), obj.GetType());
		{
			string tmp = obj.text;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		private static sylefen.SetFriendComment Read(sylefen.SetFriendComment obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetFriendComment(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					// A null read leaves the current text in place.
					if (tmp != null) obj.text = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetFriendComment(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetFriendComment(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Same shape as the other status/message results: status as field 1 only when non-zero,
		/// message as field 2 only when non-empty.
		/// </summary>
		private static void Write(sylefen.SetFriendCommentResult obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetFriendCommentResult)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetFriendCommentResult), obj.GetType());
		{
			int tmp = obj.status;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			string tmp = obj.message;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		private static sylefen.SetFriendCommentResult Read(sylefen.SetFriendCommentResult obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetFriendCommentResult(); ProtoReader.NoteObject(obj, source); }
				obj.status = source.ReadInt32();
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetFriendCommentResult(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.message = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetFriendCommentResult(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetFriendCommentResult(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// map and round are fields 1 and 2, each dropped when zero.
		/// </summary>
		private static void Write(sylefen.SetGameSetting obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetGameSetting)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetGameSetting), obj.GetType());
		{
			int tmp = obj.map;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			int tmp = obj.round;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		private static sylefen.SetGameSetting Read(sylefen.SetGameSetting obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetGameSetting(); ProtoReader.NoteObject(obj, source); }
				obj.map = source.ReadInt32();
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetGameSetting(); ProtoReader.NoteObject(obj, source); }
				obj.round = source.ReadInt32();
				break;
			default:
				if(obj == null) { obj = new sylefen.SetGameSetting(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetGameSetting(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Unlike the other result types, status here is written unconditionally, so even a status
		/// of 0 appears on the wire.
		/// </summary>
		private static void Write(sylefen.SetGameSettingResult obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetGameSettingResult)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetGameSettingResult), obj.GetType());
		{
			int tmp = obj.status;
			// Writing a zero status costs two bytes: the header (1 << 3 | 0 = 8) followed by a
			// single 0 varint byte.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			string tmp = obj.message;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Reads status and message into the result; fields absent from the stream keep whatever
		/// obj already held.
		/// </summary>
		private static sylefen.SetGameSettingResult Read(sylefen.SetGameSettingResult obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetGameSettingResult(); ProtoReader.NoteObject(obj, source); }
				obj.status = source.ReadInt32();
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetGameSettingResult(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.message = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetGameSettingResult(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetGameSettingResult(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Writes userID as field 1 when it is non-empty.
		/// </summary>
		private static void Write(sylefen.SetRecommendFriend obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetRecommendFriend)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetRecommendFriend), obj.GetType());
		{
			string tmp = obj.userID;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Fills userID from field 1 and keeps any other field numbers as extension data.
		/// </summary>
		private static sylefen.SetRecommendFriend Read(sylefen.SetRecommendFriend obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetRecommendFriend(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.userID = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetRecommendFriend(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetRecommendFriend(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// status and message follow the skip-if-default rule used by the other result writers.
		/// </summary>
		private static void Write(sylefen.SetRecommendFriendResult obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.SetRecommendFriendResult)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.SetRecommendFriendResult), obj.GetType());
		{
			int tmp = obj.status;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			string tmp = obj.message;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Mirrors the Write above: field 1 goes to status and field 2 to message.
		/// </summary>
		private static sylefen.SetRecommendFriendResult Read(sylefen.SetRecommendFriendResult obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.SetRecommendFriendResult(); ProtoReader.NoteObject(obj, source); }
				obj.status = source.ReadInt32();
				break;
			case 2:
				if(obj == null) { obj = new sylefen.SetRecommendFriendResult(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.message = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.SetRecommendFriendResult(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.SetRecommendFriendResult(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// skillID is always written, while unitID, arrowSkinID and special are skipped when zero
		/// or false. position and direction are written as repeated float fields.
		/// </summary>
		private static void Write(sylefen.ShotSkill obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.ShotSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.ShotSkill), obj.GetType());
		{
			int tmp = obj.skillID;
			// No default check here, so a skillID of 0 is still sent as field 1.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			long tmp = obj.unitID;
			// unitID is a 64-bit varint; a value of 0 is left out entirely.
			if (default(long) != tmp) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt64(tmp, dest); }
		}
		{
			// A null list writes nothing and an empty list also writes nothing, so the reader
			// cannot tell the two apart.
			System.Collections.Generic.List<float> tmp = obj.position;
			if (tmp != null) {
				System.Collections.Generic.List<float> .Enumerator en = tmp.GetEnumerator();
				while (en.MoveNext()) {
					{
						float val = en.Current;
						// Each float goes out as its own unpacked field-3 entry. The header byte
						// is 3 << 3 | 5 = 29, followed by 4 bytes, so position [1.5, 2.0] takes 10
						// bytes.
						ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val, dest);
					}
				}
			}
		}
		{
			System.Collections.Generic.List<float> tmp = obj.direction;
			if (tmp != null) {
				System.Collections.Generic.List<float> .Enumerator en = tmp.GetEnumerator();
				while (en.MoveNext()) {
					{
						float val = en.Current;
						ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val, dest);
					}
				}
			}
		}
		{
			int tmp = obj.arrowSkinID;
			if (default(int) != tmp) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest); }
		}
		{
			bool tmp = obj.special;
			if (tmp) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteBoolean(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Accepts position and direction in both packed and unpacked encodings, so data from
		/// writers using either form can be read.
		/// </summary>
		private static sylefen.ShotSkill Read(sylefen.ShotSkill obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				obj.skillID = source.ReadInt32();
				break;
			case 2:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				// ReadInt64 matches the WriteInt64 used for unitID on the writing side.
				obj.unitID = source.ReadInt64();
				break;
			case 3:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				{
					// Values are appended to any floats the list already holds, so reading into an
					// existing object extends its position rather than replacing it.
					System.Collections.Generic.List<float> tmp = obj.position;
					if(tmp == null) tmp = new System.Collections.Generic.List<float>();
					// A length-delimited wire type marks the packed form: one header followed by a
					// block of consecutive 4-byte floats.
					if(source.WireType == WireType.String)
					{
						// StartSubItem limits reading to the packed block's length. EndSubItem
						// must be called with the same token to restore the outer message
						// position.
						SubItemToken span = ProtoReader.StartSubItem(source);
						// HasSubValue stays true while bytes remain in the block; an 8-byte block
						// yields two floats.
						while(ProtoReader.HasSubValue(WireType.Fixed32, source)) {
							tmp.Add(source.ReadSingle());
						}
						ProtoReader.EndSubItem(span, source);
					} else {
						// The unpacked form has one header per value, and the first header was
						// already consumed by the outer loop.
						int fieldNumberE = source.FieldNumber;
						// A do-while is used because the first value's header is already read.
						// TryReadFieldHeader then consumes the next header only if it carries the
						// same field number, so a different field is left for the outer switch.
						do {
							tmp.Add(source.ReadSingle());
						} while (source.TryReadFieldHeader(fieldNumberE));
					}
					}
				break;
			case 4:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				{
					// Same handling as position, applied to field 4 and the direction list.
					System.Collections.Generic.List<float> tmp = obj.direction;
					if(tmp == null) tmp = new System.Collections.Generic.List<float>();
					// Packed and unpacked inputs are told apart by wire type exactly as for field
					// 3.
					if(source.WireType == WireType.String)
					{
						SubItemToken span = ProtoReader.StartSubItem(source);
						while(ProtoReader.HasSubValue(WireType.Fixed32, source)) {
							tmp.Add(source.ReadSingle());
						}
						ProtoReader.EndSubItem(span, source);
					} else {
						int fieldNumberE = source.FieldNumber;
						do {
							tmp.Add(source.ReadSingle());
						} while (source.TryReadFieldHeader(fieldNumberE));
					}
					}
				break;
			case 5:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				obj.arrowSkinID = source.ReadInt32();
				break;
			case 6:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				obj.special = source.ReadBoolean();
				break;
			default:
				if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.ShotSkill(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// Writes text as field 1 when non-empty, then any extension data.
		/// </summary>
		private static void Write(sylefen.ShowCenterLabel obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.ShowCenterLabel)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.ShowCenterLabel), obj.GetType());
		{
			string tmp = obj.text;
			if (tmp != null && tmp != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(tmp, dest); }
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
		/// <summary>
		/// Reads text from field 1. A message with no fields still returns a new instance.
		/// </summary>
		private static sylefen.ShowCenterLabel Read(sylefen.ShowCenterLabel obj, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1:
				if(obj == null) { obj = new sylefen.ShowCenterLabel(); ProtoReader.NoteObject(obj, source); }
				{
					string tmp = source.ReadString();
					if (tmp != null) obj.text = tmp;
				}
				break;
			default:
				if(obj == null) { obj = new sylefen.ShowCenterLabel(); ProtoReader.NoteObject(obj, source); }
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null) { obj = new sylefen.ShowCenterLabel(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
		/// <summary>
		/// value is always written, critical only when true, and unitID only when non-zero.
		/// </summary>
		private static void Write(sylefen.ShowDamage obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(sylefen.ShowDamage)) TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.ShowDamage), obj.GetType());
		{
			int tmp = obj.value;
			// Written even when 0, so a zero-damage value is present on the wire rather than
			// implied by absence.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			bool tmp = obj.critical;
			// A false critical flag produces no bytes and reads back as false.
			if (tmp) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteBoolean(tmp, dest); }
		}
		{
			long tmp = obj.unitID;
			// unitID shares the zero-skipping rule used by ShotSkill's unitID.
			if (default(long) != tmp) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt64(tmp, dest); }
		}
		// As in every Write here, extension data follows the known fields, so unknown fields
		// picked up during a Read are emitted last.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	#endregion
}
