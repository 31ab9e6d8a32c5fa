/*
 * Converts a set of game request and result messages to and from the protocol buffers wire format,
 * with one static Write and one static Read overload per message type inside a partial TypeModel.
 * Each Write rejects objects whose runtime type is not exactly the expected class, emits each
 * field that differs from its default under a fixed field number, and then re-emits any unknown
 * fields kept from an earlier read. Each Read loops over field headers, creates its target object
 * lazily, and merges incoming values into the object it was given or into a new one. Nested
 * messages go through the matching Write or Read overload between StartSubItem and EndSubItem, so
 * the overloads call each other while sharing one ProtoWriter or ProtoReader position.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class SyleFenSerializer : TypeModel {
	/// <summary>
	/// Writes status as field 1 and message as field 2, leaving out default values, so a result
	/// with status 0 and no message produces only its extension data.
	/// </summary>
	private static void Write(sylefen.UnregisterClanResult item, ProtoWriter writer) {
	// A derived instance makes ThrowUnexpectedSubtype throw, so only objects whose runtime type is
	// exactly this class are written.
	if((object)item.GetType() != (object)typeof(sylefen.UnregisterClanResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UnregisterClanResult), item.GetType());
		{
			int status = item.status;
			// Zero adds no bytes. A reader that finds no field 1 leaves status at whatever the
			// target already holds, which is 0 for a freshly created object, so the value still
			// round-trips.
			if(status != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(status, writer);
			}
		}
		{
			string message = item.message;
			// Null and the empty string both write nothing, so after a round trip a reader cannot
			// tell them apart. The target keeps the message value it already held.
			if(message == null) { }
			else if(message != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(message, writer);
			}
		}
		// Re-emits fields that an earlier Read stored as extension data, so unknown field numbers
		// survive a read-then-write cycle.
		ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0, at the end of the message or of the current
	/// sub-item. Item may be null or an existing object to merge into, and fields absent from the
	/// stream keep their current values.
	/// </summary>
	private static sylefen.UnregisterClanResult Read(sylefen.UnregisterClanResult item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				// The object is created only when the first field arrives and is registered with
				// the reader through NoteObject before any of its fields are set.
				if((object)item == null) {
					sylefen.UnregisterClanResult created = new sylefen.UnregisterClanResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				// If field 1 appears more than once, each read overwrites the last, so the final
				// occurrence wins.
				item.status = reader.ReadInt32();
				break;
			}
			case 2: {
				if((object)item == null) {
					sylefen.UnregisterClanResult created = new sylefen.UnregisterClanResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				sylefen.UnregisterClanResult target = item;
				string message = reader.ReadString();
				// A null from ReadString leaves the current message unchanged instead of clearing
				// it.
				if(message != null) {
					target.message = message;
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.UnregisterClanResult created = new sylefen.UnregisterClanResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				// Unknown field numbers are kept as extension data on the item rather than
				// discarded; AppendExtensionData in Write later writes them back out.
				reader.AppendExtensionData(item);
				break;
			}
		} }
		// An empty stream or sub-item still yields a new, registered object, so this Read never
		// returns null.
		if((object)item == null) {
			sylefen.UnregisterClanResult created = new sylefen.UnregisterClanResult();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes options as a length-delimited field 1 whose body comes from the TGameOptions Write. A
	/// non-null options is written even when all of its own fields are default, while a null one
	/// writes nothing.
	/// </summary>
	private static void Write(sylefen.UpdatedGameOptions item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.UpdatedGameOptions)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UpdatedGameOptions), item.GetType());
		{
			sylefen.TGameOptions options = item.options;
			if(options == null) { }
			else {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(options, writer);
				Write(options, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.UpdatedGameOptions Read(sylefen.UpdatedGameOptions item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.UpdatedGameOptions created = new sylefen.UpdatedGameOptions();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					sylefen.UpdatedGameOptions target = item;
					// Passing the existing options into the nested Read makes a repeated field 1
					// merge into the same object rather than replace it. The result is assigned
					// only when it is non-null.
					sylefen.TGameOptions current = item.options;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					sylefen.TGameOptions value = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if(value != null) {
						target.options = value;
					}
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.UpdatedGameOptions created = new sylefen.UpdatedGameOptions();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.UpdatedGameOptions created = new sylefen.UpdatedGameOptions();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// UpdateInfo declares no fields here, so Write emits only extension data and the matching Read
	/// sends every field it meets to extension data.
	/// </summary>
	private static void Write(sylefen.UpdateInfo item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.UpdateInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UpdateInfo), item.GetType());
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.UpdateInfo Read(sylefen.UpdateInfo item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			default: {
				if((object)item == null) {
					sylefen.UpdateInfo created = new sylefen.UpdateInfo();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.UpdateInfo created = new sylefen.UpdateInfo();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes pushToken as field 1, omitting it when null or empty.
	/// </summary>
	private static void Write(sylefen.UpdatePushToken item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.UpdatePushToken)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UpdatePushToken), item.GetType());
		{
			string pushToken = item.pushToken;
			if(pushToken == null) { }
			else if(pushToken != "") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(pushToken, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.UpdatePushToken Read(sylefen.UpdatePushToken item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.UpdatePushToken created = new sylefen.UpdatePushToken();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				sylefen.UpdatePushToken target = item;
				string pushToken = reader.ReadString();
				// A null read leaves the previous pushToken in place.
				if(pushToken != null) {
					target.pushToken = pushToken;
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.UpdatePushToken created = new sylefen.UpdatePushToken();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.UpdatePushToken created = new sylefen.UpdatePushToken();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes slots unpacked: each element gets its own field 1 header followed by a varint, so [4,
	/// 9] becomes two header and value pairs. A null or empty list writes nothing.
	/// </summary>
	private static void Write(sylefen.UpdateQuickSlot item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.UpdateQuickSlot)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UpdateQuickSlot), item.GetType());
		{
			List<int> slots = item.slots;
			if(slots == null) { }
			else {
				foreach(int slot in slots) {
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(slot, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.UpdateQuickSlot Read(sylefen.UpdateQuickSlot item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.UpdateQuickSlot created = new sylefen.UpdateQuickSlot();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					// When item.slots is null, a new list is created locally for the values read
					// here.
					List<int> slots = item.slots;
					if(slots == null) slots = new List<int>();
					// Accepts both encodings of a repeated int. Unpacked entries arrive as Variant
					// and are read one per header. A packed block arrives as WireType.String,
					// holding all values in one length-prefixed run.
					if(reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							// TryReadFieldHeader consumes the next header only when it carries the
							// same field number. For example, headers 1, 1, 2 read two slots here
							// and leave field 2 for the outer switch.
							slots.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(fieldNumber));
					} else {
						// HasSubValue keeps returning true until the packed block's length is used
						// up, so every varint inside it is read before EndSubItem closes the
						// block.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while(ProtoReader.HasSubValue(WireType.Variant, reader)) slots.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.UpdateQuickSlot created = new sylefen.UpdateQuickSlot();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.UpdateQuickSlot created = new sylefen.UpdateQuickSlot();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes dataID as field 1 only when it is non-zero.
	/// </summary>
	private static void Write(sylefen.UseItem item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.UseItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UseItem), item.GetType());
		{
			int dataID = item.dataID;
			if(dataID != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(dataID, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.UseItem Read(sylefen.UseItem item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.UseItem created = new sylefen.UseItem();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				item.dataID = reader.ReadInt32();
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.UseItem created = new sylefen.UseItem();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.UseItem created = new sylefen.UseItem();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes status, message, player, dataID and param1 as fields 1 to 5 in that order. Player is
	/// nested through the TPlayer Write, and param1 is written unpacked, one field 5 header per
	/// element.
	/// </summary>
	private static void Write(sylefen.UseItemResult item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.UseItemResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.UseItemResult), item.GetType());
		{
			int status = item.status;
			if(status != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(status, writer);
			}
		}
		{
			string message = item.message;
			if(message == null) { }
			else if(message != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(message, writer);
			}
		}
		{
			sylefen.TPlayer player = item.player;
			if(player == null) { }
			else {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(player, writer);
				Write(player, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			int dataID = item.dataID;
			if(dataID != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(dataID, writer);
			}
		}
		{
			// For param1 [3, 7], two field 5 header and varint pairs are written, and an empty
			// list writes none.
			List<int> param1 = item.param1;
			if(param1 == null) { }
			else {
				foreach(int value in param1) {
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.UseItemResult Read(sylefen.UseItemResult item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.UseItemResult created = new sylefen.UseItemResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				item.status = reader.ReadInt32();
				break;
			}
			case 2: {
				if((object)item == null) {
					sylefen.UseItemResult created = new sylefen.UseItemResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				sylefen.UseItemResult target = item;
				string message = reader.ReadString();
				if(message != null) {
					target.message = message;
				}
				break;
			}
			case 3: {
				if((object)item == null) {
					sylefen.UseItemResult created = new sylefen.UseItemResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					sylefen.UseItemResult target = item;
					// The existing player is handed to the TPlayer Read so that repeated field 3
					// entries merge into one object.
					sylefen.TPlayer current = item.player;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					sylefen.TPlayer value = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if(value != null) {
						target.player = value;
					}
				}
				break;
			}
			case 4: {
				if((object)item == null) {
					sylefen.UseItemResult created = new sylefen.UseItemResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				// Like status, a repeated field 4 overwrites, so the last dataID in the stream
				// wins.
				item.dataID = reader.ReadInt32();
				break;
			}
			case 5: {
				if((object)item == null) {
					sylefen.UseItemResult created = new sylefen.UseItemResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					List<int> param1 = item.param1;
					if(param1 == null) param1 = new List<int>();
					// Mirrors the slots logic. Unpacked [3, 7] arrives as Variant: 3 is read,
					// TryReadFieldHeader(5) succeeds, 7 is read, and the next different header
					// ends the loop. A packed block with the same values is read by the
					// HasSubValue loop instead.
					if(reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							param1.Add(reader.ReadInt32());
						} while(reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while(ProtoReader.HasSubValue(WireType.Variant, reader)) param1.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.UseItemResult created = new sylefen.UseItemResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.UseItemResult created = new sylefen.UseItemResult();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes the flag as field 1 only when true. False writes nothing, and a new object read back
	/// from that keeps the bool default of false.
	/// </summary>
	private static void Write(sylefen.VoteCustomMap item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.VoteCustomMap)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.VoteCustomMap), item.GetType());
		{
			bool value = item.value;
			if(value) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(value, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.VoteCustomMap Read(sylefen.VoteCustomMap item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.VoteCustomMap created = new sylefen.VoteCustomMap();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				// Repeated field 1 entries overwrite, so the last boolean in the stream decides
				// the value.
				item.value = reader.ReadBoolean();
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.VoteCustomMap created = new sylefen.VoteCustomMap();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.VoteCustomMap created = new sylefen.VoteCustomMap();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes status as field 1 and message as field 2, leaving out 0, null and the empty string.
	/// </summary>
	private static void Write(sylefen.VoteCustomMapResult item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.VoteCustomMapResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.VoteCustomMapResult), item.GetType());
		{
			int status = item.status;
			if(status != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(status, writer);
			}
		}
		{
			string message = item.message;
			if(message == null) { }
			else if(message != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(message, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.VoteCustomMapResult Read(sylefen.VoteCustomMapResult item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.VoteCustomMapResult created = new sylefen.VoteCustomMapResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				item.status = reader.ReadInt32();
				break;
			}
			case 2: {
				if((object)item == null) {
					sylefen.VoteCustomMapResult created = new sylefen.VoteCustomMapResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				sylefen.VoteCustomMapResult target = item;
				string message = reader.ReadString();
				if(message != null) {
					target.message = message;
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.VoteCustomMapResult created = new sylefen.VoteCustomMapResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.VoteCustomMapResult created = new sylefen.VoteCustomMapResult();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// WeaponUpgrade declares no fields here, so only extension data is written, and its Read
	/// stores every incoming field as extension data.
	/// </summary>
	private static void Write(sylefen.WeaponUpgrade item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.WeaponUpgrade)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.WeaponUpgrade), item.GetType());
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.WeaponUpgrade Read(sylefen.WeaponUpgrade item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			default: {
				if((object)item == null) {
					sylefen.WeaponUpgrade created = new sylefen.WeaponUpgrade();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.WeaponUpgrade created = new sylefen.WeaponUpgrade();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Result is written unconditionally, unlike status. Even with both at 0 the output holds field
	/// 1, as a header byte of 8 (field 1 shifted left three bits, wire type 0) followed by a value
	/// byte of 0.
	/// </summary>
	private static void Write(sylefen.WeaponUpgradeResult item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.WeaponUpgradeResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.WeaponUpgradeResult), item.GetType());
		{
			int result = item.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// WriteInt32 writes a negative value as a full-width varint, so a result of -1 takes
			// ten bytes after its header.
			ProtoWriter.WriteInt32(result, writer);
		}
		{
			int status = item.status;
			if(status != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(status, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.WeaponUpgradeResult Read(sylefen.WeaponUpgradeResult item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.WeaponUpgradeResult created = new sylefen.WeaponUpgradeResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				item.result = reader.ReadInt32();
				break;
			}
			case 2: {
				if((object)item == null) {
					sylefen.WeaponUpgradeResult created = new sylefen.WeaponUpgradeResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				item.status = reader.ReadInt32();
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.WeaponUpgradeResult created = new sylefen.WeaponUpgradeResult();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.WeaponUpgradeResult created = new sylefen.WeaponUpgradeResult();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	private static void Write(sylefen.WelcomeField item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.WelcomeField)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.WelcomeField), item.GetType());
	// One token variable serves all nested writes, because each StartSubItem is closed by its
	// EndSubItem before the next one opens.
	SubItemToken token;
		{
			sylefen.TField fieldData = item.field;
			if(fieldData == null) { }
			else {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				token = ProtoWriter.StartSubItem(fieldData, writer);
				Write(fieldData, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			// Each unit is written as its own length-delimited field 2, so a list of three units
			// produces three separate field 2 entries. A null list writes nothing.
			List<sylefen.TUnit> units = item.units;
			if(units == null) { }
			else {
				foreach(sylefen.TUnit unit in units) {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					token = ProtoWriter.StartSubItem(unit, writer);
					Write(unit, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			// Me is a separate field 3 and is written independently of whether the same unit also
			// appears in units.
			sylefen.TUnit me = item.me;
			if(me == null) { }
			else {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				token = ProtoWriter.StartSubItem(me, writer);
				Write(me, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			bool observation = item.observation;
			// Observation is written only when true.
			if(observation) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(observation, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.WelcomeField Read(sylefen.WelcomeField item, ProtoReader reader) {
		int fieldNumber;
		SubItemToken token;
		while((fieldNumber = reader.ReadFieldHeader()) > 0) { switch(fieldNumber) {
			case 1: {
				if((object)item == null) {
					sylefen.WelcomeField created = new sylefen.WelcomeField();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					sylefen.WelcomeField target = item;
					sylefen.TField current = item.field;
					token = ProtoReader.StartSubItem(reader);
					sylefen.TField value = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if(value != null) {
						target.field = value;
					}
				}
				break;
			}
			case 2: {
				if((object)item == null) {
					sylefen.WelcomeField created = new sylefen.WelcomeField();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					List<sylefen.TUnit> units = item.units;
					if(units == null) units = new List<sylefen.TUnit>();
					// Each field 2 entry is read into a new TUnit, because null is passed as the
					// existing object, so separate entries never merge with one another.
					int unitsField = reader.FieldNumber;
					do {
						List<sylefen.TUnit> list = units;
						token = ProtoReader.StartSubItem(reader);
						sylefen.TUnit unit = Read((sylefen.TUnit)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(unit);
					} while(reader.TryReadFieldHeader(unitsField));
				}
				break;
			}
			case 3: {
				if((object)item == null) {
					sylefen.WelcomeField created = new sylefen.WelcomeField();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					sylefen.WelcomeField target = item;
					// Unlike units, me is merged into the existing TUnit, so repeated field 3
					// entries combine into one object.
					sylefen.TUnit current = item.me;
					token = ProtoReader.StartSubItem(reader);
					sylefen.TUnit value = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if(value != null) {
						target.me = value;
					}
				}
				break;
			}
			case 4: {
				if((object)item == null) {
					sylefen.WelcomeField created = new sylefen.WelcomeField();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				// Repeated field 4 entries overwrite, so the last boolean read decides
				// observation.
				item.observation = reader.ReadBoolean();
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.WelcomeField created = new sylefen.WelcomeField();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.WelcomeField created = new sylefen.WelcomeField();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
	/// <summary>
	/// Writes room as a length-delimited field 1 through the TRoom Write. A null room writes
	/// nothing beyond extension data.
	/// </summary>
	private static void Write(sylefen.WelcomeRoom item, ProtoWriter writer) {
	if((object)item.GetType() != (object)typeof(sylefen.WelcomeRoom)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.WelcomeRoom), item.GetType());
		{
			sylefen.TRoom room = item.room;
			if(room == null) { }
			else {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(room, writer);
				Write(room, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	private static sylefen.WelcomeRoom Read(sylefen.WelcomeRoom item, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
			case 1: {
				if((object)item == null) {
					sylefen.WelcomeRoom created = new sylefen.WelcomeRoom();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				{
					sylefen.WelcomeRoom target = item;
					// The current room is passed to the TRoom Read so that data for field 1 merges
					// into it. A non-null result replaces the reference on the target.
					sylefen.TRoom current = item.room;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					sylefen.TRoom value = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if(value != null) {
						target.room = value;
					}
				}
				break;
			}
			default: {
				if((object)item == null) {
					sylefen.WelcomeRoom created = new sylefen.WelcomeRoom();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.AppendExtensionData(item);
				break;
			}
		} }
		if((object)item == null) {
			sylefen.WelcomeRoom created = new sylefen.WelcomeRoom();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}
}
