/*
 * Converts sylefen message objects to protocol buffer bytes and back through protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write and one static Read overload per type, chosen
 * by the argument's static type. Write checks for the exact type, emits each set field as a
 * numbered header and a value, frames nested messages with StartSubItem and EndSubItem, and ends
 * with any unknown fields kept on the object. Read loops over field headers until the current
 * message ends, fills a passed object or creates one at the first field, and stores unknown fields
 * as extension data. Nested and list fields call the matching overloads, so these methods recurse
 * into one another.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SyleFenSerializer : TypeModel
{
	/// <summary>
	/// Decodes a BanClanMemberResult, with status as field 1 and message as field 2. The fields go
	/// into obj when one is given and into a new instance otherwise, and the method never returns
	/// null.
	/// </summary>
	static global::sylefen.BanClanMemberResult Read(global::sylefen.BanClanMemberResult obj, ProtoReader source) 
	{
		int num;
		// ReadFieldHeader gives 0 at the end of the data, or at the end of the current sub-item
		// when this call is nested inside another message's Read, and that 0 is what stops the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					// The object is created inside each case, only once a field actually arrives,
					// so a caller-supplied obj is filled in place and keeps every member the data
					// does not mention.
					if(obj == null)
					{
						var __newObj = new global::sylefen.BanClanMemberResult();
						// NoteObject registers the new instance with the reader, for
						// protobuf-net's object tracking, before any field is set on it.
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// If field 1 appears twice, the later value overwrites the earlier one, as
					// protocol buffers specify for scalar fields; with status 1 and then status 4
					// in the data, status ends as 4.
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BanClanMemberResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					// A null from ReadString leaves the message already on obj in place instead of
					// clearing it.
					if ((__newObj2) != null)
						obj.message = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BanClanMemberResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Field numbers this type does not declare are kept on the object as extension
					// data, so a later Write sends them back out after the known fields; without
					// this a read-then-write pass would drop them.
					source.AppendExtensionData(obj);
					break;
			}
		// Reached with obj still null only when the data held no fields at all, for example a
		// zero-length sub-item; an empty message then still yields a registered, empty instance.
		if(obj == null)
		{
			var __newObj = new global::sylefen.BanClanMemberResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// BuffAdded declares no fields, so the only bytes written are unknown fields that an earlier
	/// Read kept on this instance; a newly built BuffAdded adds nothing of its own.
	/// </summary>
	static void Write(global::sylefen.BuffAdded obj, ProtoWriter dest) 
	{
		// Only the exact type passes: a subclass makes ThrowUnexpectedSubtype throw, since this
		// overload knows only the declared type's fields, and a null obj throws at GetType before
		// any byte is written.
		if(obj.GetType() != typeof(global::sylefen.BuffAdded))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.BuffAdded), obj.GetType());
		// The cast requires the message class to implement IExtensible, the interface through
		// which unknown fields read earlier are held and re-emitted.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// With no declared fields, every header lands in the default branch and is stored as extension
	/// data, so a BuffAdded passes on, byte for byte, whatever fields it was sent.
	/// </summary>
	static global::sylefen.BuffAdded Read(global::sylefen.BuffAdded obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuffAdded();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.BuffAdded();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Same empty layout as BuffAdded: after the exact-type check, the written bytes are only the
	/// kept unknown fields, in the order they were stored.
	/// </summary>
	static void Write(global::sylefen.BuffRemoved obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.BuffRemoved))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.BuffRemoved), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Every field of a BuffRemoved is unknown here and is kept whole; an empty input gives an
	/// empty new instance rather than null.
	/// </summary>
	static global::sylefen.BuffRemoved Read(global::sylefen.BuffRemoved obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuffRemoved();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.BuffRemoved();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes BuyItem's nine fields in field-number order, skipping each one that holds its default
	/// (0, false, null or an empty string), so a default BuyItem adds no bytes of its own. For
	/// example, dataID 5 and setItemID [7, 8] with everything else default give the hex bytes 08 05
	/// 30 07 30 08.
	/// </summary>
	static void Write(global::sylefen.BuyItem obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.BuyItem))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.BuyItem), obj.GetType());
		// Integers go out as varints: field 1 with wire type Variant is the one-byte tag 08,
		// computed as field number times 8 plus wire type 0, followed by the value in seven-bit
		// groups.
		int val1 = obj.dataID;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		int val2 = obj.param1;
		if (val2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		string val3 = obj.signedData;
		// An empty string is skipped just like null, so "" and null look the same on the wire: in
		// both cases field 3 is absent and Read leaves signedData as the object had it.
		if (val3 != null && val3 != "")
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
		}
		string val4 = obj.signature;
		if (val4 != null && val4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		int val5 = obj.option;
		if (val5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
		}
		// The list is written unpacked, with one field-6 header (30) before each element; a null
		// list and an empty list both add nothing, so the two cannot be told apart after a round
		// trip.
		System.Collections.Generic.List<int> val6 = obj.setItemID;
		if (val6 != null)
		{
			for (int i = 0; i < val6.Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val6[i], dest);
			}
		}
		// true goes out as 38 01 (field 7, Variant, value 1); false is not written at all.
		bool val7 = obj.onestore;
		if (val7 != false)
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val7, dest);
		}
		// param2 is field 8 with wire type String, tag 42, followed by its UTF-8 byte count and
		// then the bytes.
		string val8 = obj.param2;
		if (val8 != null && val8 != "")
		{
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val8, dest);
		}
		int val9 = obj.eventBuy;
		if (val9 != 0)
		{
			ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
		}
		// Unknown fields kept from a Read are appended after all known ones whatever their
		// numbers, so field order after a round trip can differ from the order the data first
		// arrived in.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes BuyItem fields 1 to 9 in whatever order they arrive; any other field number is kept
	/// as extension data, and a passed obj is filled in place rather than replaced.
	/// </summary>
	static global::sylefen.BuyItem Read(global::sylefen.BuyItem obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.dataID = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.param1 = source.ReadInt32();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Fields 3, 4 and 8 share the string pattern: the string just read replaces
					// the member only when it is not null.
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.signedData = (__newObj3);
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj4 = source.ReadString();
					if ((__newObj4) != null)
						obj.signature = (__newObj4);
					break;
				case 5:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.option = source.ReadInt32();
					break;
				case 6:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					var __lst_dest6 = obj.setItemID;
					if(__lst_dest6 == null)
						__lst_dest6 = new System.Collections.Generic.List<int>();
					// source.FieldNumber is the number of the header just read, here 6; it is kept
					// so the loop below can recognise the next element's header.
					int __lst_field6 = source.FieldNumber;
					// One value is added per header, and the loop continues while the next header
					// is field 6 again: 30 07 30 08 adds 7 and then 8 in one pass.
					// TryReadFieldHeader consumes the next header only when it matches, so a
					// different field is left for the outer loop, and field-6 values appearing
					// later come back through this case.
					do {
						__lst_dest6.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(__lst_field6));
					break;
				case 7:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.onestore = source.ReadBoolean();
					break;
				case 8:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj8 = source.ReadString();
					if ((__newObj8) != null)
						obj.param2 = (__newObj8);
					break;
				case 9:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.eventBuy = source.ReadInt32();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.BuyItem();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes BuyItemResult: status, message, three nested messages (player, gacha, nickColor), a
	/// list of gachas, then eventBuy and itemID. Scalars are skipped at their defaults and each
	/// nested message only when null.
	/// </summary>
	static void Write(global::sylefen.BuyItemResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.BuyItemResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.BuyItemResult), obj.GetType());
		// status 2 with message "ok" starts the output with 08 02 12 02 6F 6B: status tag and
		// value, then message tag, length 2 and the two UTF-8 bytes.
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		global::sylefen.TPlayer val3 = obj.player;
		if (val3 != null)
		{
			// A nested message uses wire type String, the length-delimited kind, so field 3
			// carries tag 1A, then a length, then the player's own fields.
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			// StartSubItem and EndSubItem must pair up around the nested Write: the token marks
			// where the nested bytes begin, and EndSubItem settles their length prefix once those
			// bytes are known.
			SubItemToken tok3 = ProtoWriter.StartSubItem(val3, dest);
			Write(val3, dest);
			ProtoWriter.EndSubItem(tok3, dest);
		}
		global::sylefen.TGacha val4 = obj.gacha;
		if (val4 != null)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok4 = ProtoWriter.StartSubItem(val4, dest);
			Write(val4, dest);
			ProtoWriter.EndSubItem(tok4, dest);
		}
		global::sylefen.TNickColor val5 = obj.nickColor;
		if (val5 != null)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok5 = ProtoWriter.StartSubItem(val5, dest);
			Write(val5, dest);
			ProtoWriter.EndSubItem(tok5, dest);
		}
		System.Collections.Generic.List<global::sylefen.TGacha> val6 = obj.gachas;
		if (val6 != null)
		{
			// Every list element becomes its own field-6 sub-message (tag 32) in list order, each
			// framed by its own token, so a list of three gachas gives three separate
			// length-prefixed blocks.
			for (int i = 0; i < val6.Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				SubItemToken tok = ProtoWriter.StartSubItem(val6[i], dest);
				Write(val6[i], dest);
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
		// eventBuy and itemID, fields 7 and 8, come after the list, keeping the output in
		// field-number order however the object was filled.
		int val7 = obj.eventBuy;
		if (val7 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
		}
		int val8 = obj.itemID;
		if (val8 != 0)
		{
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes BuyItemResult; the nested player, gacha and nickColor are each read through their
	/// own Read overload inside a sub-item, and every field-6 occurrence adds a TGacha to the
	/// gachas list.
	/// </summary>
	static global::sylefen.BuyItemResult Read(global::sylefen.BuyItemResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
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
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes, so the nested Read's header loop ends at the player's last byte
					// instead of running on into this message's later fields.
					SubItemToken __tok3 = ProtoReader.StartSubItem(source);
					// The player already on obj is passed to the nested Read instead of null, so
					// that Read is given an existing instance to fill.
					global::sylefen.TPlayer __newObj3 = Read(obj.player, source);
					// EndSubItem must follow every StartSubItem; it returns the reader to this
					// message's bounds before the next header is read.
					ProtoReader.EndSubItem(__tok3, source);
					if ((__newObj3) != null)
						obj.player = (__newObj3);
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					SubItemToken __tok4 = ProtoReader.StartSubItem(source);
					global::sylefen.TGacha __newObj4 = Read(obj.gacha, source);
					ProtoReader.EndSubItem(__tok4, source);
					if ((__newObj4) != null)
						obj.gacha = (__newObj4);
					break;
				case 5:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					SubItemToken __tok5 = ProtoReader.StartSubItem(source);
					global::sylefen.TNickColor __newObj5 = Read(obj.nickColor, source);
					ProtoReader.EndSubItem(__tok5, source);
					if ((__newObj5) != null)
						obj.nickColor = (__newObj5);
					break;
				case 6:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Fields 3 to 5 hold one nested message each, while field 6 collects any
					// number of them.
					var __lst_dest6 = obj.gachas;
					if(__lst_dest6 == null)
						__lst_dest6 = new System.Collections.Generic.List<global::sylefen.TGacha>();
					int __lst_field6 = source.FieldNumber;
					do {
						SubItemToken __tok = ProtoReader.StartSubItem(source);
						// Each list element is read with null passed in, unlike the single nested
						// fields above, so every field-6 occurrence is decoded on its own rather
						// than into an object already on obj.
						__lst_dest6.Add(Read((global::sylefen.TGacha)null, source));
						ProtoReader.EndSubItem(__tok, source);
					} while (source.TryReadFieldHeader(__lst_field6));
					break;
				case 7:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.eventBuy = source.ReadInt32();
					break;
				case 8:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.itemID = source.ReadInt32();
					break;
				// Any field number above 8 or outside 1 to 8 comes here and is kept for a later
				// Write.
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.BuyItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.BuyItemResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Unlike most writers here, CashLimit writes both fields even at their defaults: dataID 0 and
	/// isGift false give 08 00 10 00, so both fields are present on the wire for every instance.
	/// </summary>
	static void Write(global::sylefen.CashLimit obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CashLimit))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CashLimit), obj.GetType());
		// With no default check, a negative dataID is also written; like any negative int sent as
		// a varint it takes ten bytes after its tag.
		int val1 = obj.dataID;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		bool val2 = obj.isGift;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteBoolean(val2, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CashLimit, dataID as field 1 and isGift as field 2; data produced by CashLimit's
	/// Write always contains both, so both members are set from it.
	/// </summary>
	static global::sylefen.CashLimit Read(global::sylefen.CashLimit obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CashLimit();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.dataID = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CashLimit();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.isGift = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CashLimit();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CashLimit();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// status is written even when 0, as 08 00, while message is still skipped when null or empty.
	/// </summary>
	static void Write(global::sylefen.CashLimitResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CashLimitResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CashLimitResult), obj.GetType());
		int val1 = obj.status;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CashLimitResult; in data from its Write, status is always present and message only
	/// when it had characters.
	/// </summary>
	static global::sylefen.CashLimitResult Read(global::sylefen.CashLimitResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CashLimitResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CashLimitResult();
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
						var __newObj = new global::sylefen.CashLimitResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CashLimitResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// allow false writes nothing, so that message is empty on the wire and Read never assigns
	/// allow, leaving it as a new ChangeAllowObservation starts.
	/// </summary>
	static void Write(global::sylefen.ChangeAllowObservation obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeAllowObservation))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeAllowObservation), obj.GetType());
		bool val1 = obj.allow;
		if (val1 != false)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes the single bool field 1; any other field number is kept as extension data.
	/// </summary>
	static global::sylefen.ChangeAllowObservation Read(global::sylefen.ChangeAllowObservation obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeAllowObservation();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.allow = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeAllowObservation();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeAllowObservation();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// The two colors are long and go out through WriteInt64 as 64-bit varints, the two ids through
	/// WriteInt32: mark0ID 3 and mark0Color 255 give 08 03 10 FF 01. Each field is skipped at 0.
	/// </summary>
	static void Write(global::sylefen.ChangeClanMark obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeClanMark))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeClanMark), obj.GetType());
		int val1 = obj.mark0ID;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		long val2 = obj.mark0Color;
		if (val2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
		}
		int val3 = obj.mark1ID;
		if (val3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		}
		long val4 = obj.mark1Color;
		if (val4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(val4, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Fields 2 and 4 are read with ReadInt64 to match the 64-bit writes, fields 1 and 3 with
	/// ReadInt32.
	/// </summary>
	static global::sylefen.ChangeClanMark Read(global::sylefen.ChangeClanMark obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMark();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.mark0ID = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMark();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.mark0Color = source.ReadInt64();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMark();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.mark1ID = source.ReadInt32();
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMark();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.mark1Color = source.ReadInt64();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMark();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeClanMark();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Status and message layout shared by the result messages here: tag 08 and the status, tag 12
	/// and the length-prefixed message, each left out at its default.
	/// </summary>
	static void Write(global::sylefen.ChangeClanMarkResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeClanMarkResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeClanMarkResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes a ChangeClanMarkResult's status and message; input with neither still returns an
	/// instance, with both members as it was created.
	/// </summary>
	static global::sylefen.ChangeClanMarkResult Read(global::sylefen.ChangeClanMarkResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMarkResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMarkResult();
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
						var __newObj = new global::sylefen.ChangeClanMarkResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeClanMarkResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// userName is a single length-delimited field: "ab" gives 0A 02 61 62, that is the tag, the
	/// UTF-8 byte count and the bytes; an empty name is not written.
	/// </summary>
	static void Write(global::sylefen.ChangeClanMaster obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeClanMaster))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeClanMaster), obj.GetType());
		string val1 = obj.userName;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes the single userName field; a second field 1 in the data replaces the name read
	/// before it.
	/// </summary>
	static global::sylefen.ChangeClanMaster Read(global::sylefen.ChangeClanMaster obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMaster();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.userName = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMaster();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeClanMaster();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes status as field 1 and message as field 2, each only when not at its default, then any
	/// kept unknown fields.
	/// </summary>
	static void Write(global::sylefen.ChangeClanMasterResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeClanMasterResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeClanMasterResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes ChangeClanMasterResult with the shared pattern: lazy creation, last value wins for
	/// repeated fields, and extension data for unknown numbers.
	/// </summary>
	static global::sylefen.ChangeClanMasterResult Read(global::sylefen.ChangeClanMasterResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMasterResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanMasterResult();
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
						var __newObj = new global::sylefen.ChangeClanMasterResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeClanMasterResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes name as field 1 (tag 0A) only when it has characters; an empty or null name sends a
	/// message with no fields of its own.
	/// </summary>
	static void Write(global::sylefen.ChangeClanName obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeClanName))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeClanName), obj.GetType());
		string val1 = obj.name;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes ChangeClanName; with no field 1 in the data, name keeps whatever the object already
	/// held.
	/// </summary>
	static global::sylefen.ChangeClanName Read(global::sylefen.ChangeClanName obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanName();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.name = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanName();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeClanName();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Adds a nested clan as field 3 (tag 1A) after status and message; a null clan is left out,
	/// not sent as an empty sub-message.
	/// </summary>
	static void Write(global::sylefen.ChangeClanNameResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeClanNameResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeClanNameResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		global::sylefen.TClan val3 = obj.clan;
		if (val3 != null)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok3 = ProtoWriter.StartSubItem(val3, dest);
			// The TClan overload writes the clan's own fields between the two sub-item tokens.
			Write(val3, dest);
			ProtoWriter.EndSubItem(tok3, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes ChangeClanNameResult; field 3 is read as a framed TClan, passing in the clan already
	/// on obj when there is one.
	/// </summary>
	static global::sylefen.ChangeClanNameResult Read(global::sylefen.ChangeClanNameResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanNameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanNameResult();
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
						var __newObj = new global::sylefen.ChangeClanNameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// The sub-item token confines the nested TClan Read to the clan's length, and
					// EndSubItem below moves the reader back out to this message.
					SubItemToken __tok3 = ProtoReader.StartSubItem(source);
					global::sylefen.TClan __newObj3 = Read(obj.clan, source);
					ProtoReader.EndSubItem(__tok3, source);
					if ((__newObj3) != null)
						obj.clan = (__newObj3);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeClanNameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeClanNameResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes name as field 1 only when it has characters, the same layout as ChangeClanName.
	/// </summary>
	static void Write(global::sylefen.ChangeCustomMapName obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeCustomMapName))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeCustomMapName), obj.GetType());
		string val1 = obj.name;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes ChangeCustomMapName's single name field, keeping unknown fields as extension data.
	/// </summary>
	static global::sylefen.ChangeCustomMapName Read(global::sylefen.ChangeCustomMapName obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeCustomMapName();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.name = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeCustomMapName();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeCustomMapName();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// status and message go out only when set, so a default result is empty apart from kept
	/// unknown fields.
	/// </summary>
	static void Write(global::sylefen.ChangeCustomMapNameResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangeCustomMapNameResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangeCustomMapNameResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes the result's status and message; repeated fields keep the last value read.
	/// </summary>
	static global::sylefen.ChangeCustomMapNameResult Read(global::sylefen.ChangeCustomMapNameResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeCustomMapNameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangeCustomMapNameResult();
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
						var __newObj = new global::sylefen.ChangeCustomMapNameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangeCustomMapNameResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// mode 0 is left out. Any negative int written as a varint takes ten bytes, since protocol
	/// buffers sign-extend it to 64 bits, so mode -1 gives 08 followed by nine FF bytes and then
	/// 01.
	/// </summary>
	static void Write(global::sylefen.ChangePlayerMode obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChangePlayerMode))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChangePlayerMode), obj.GetType());
		int val1 = obj.mode;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes mode from field 1; ReadInt32 narrows the varint back to 32 bits, so the ten-byte
	/// form of a negative mode returns to its original value.
	/// </summary>
	static global::sylefen.ChangePlayerMode Read(global::sylefen.ChangePlayerMode obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangePlayerMode();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.mode = source.ReadInt32();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChangePlayerMode();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChangePlayerMode();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// ChatReport writes myUserID, reportUserID and type every time, even at 0; message is skipped
	/// when null or empty, and each chats entry becomes a field-5 sub-message. IDs 1 and 2 with
	/// type 3 start the output with 08 01 10 02 18 03.
	/// </summary>
	static void Write(global::sylefen.ChatReport obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChatReport))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChatReport), obj.GetType());
		// The two user IDs are long and go through WriteInt64, so values beyond the 32-bit range
		// keep all their bits.
		long val1 = obj.myUserID;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(val1, dest);
		long val2 = obj.reportUserID;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
		int val3 = obj.type;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		string val4 = obj.message;
		if (val4 != null && val4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		// A null or empty chats list writes no field-5 header at all.
		System.Collections.Generic.List<global::sylefen.TChatReport> val5 = obj.chats;
		if (val5 != null)
		{
			for (int i = 0; i < val5.Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				SubItemToken tok = ProtoWriter.StartSubItem(val5[i], dest);
				Write(val5[i], dest);
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes ChatReport; type arrives as a plain int through ReadInt32, not through the
	/// ChatReport.Type overload, so any number is accepted for it here.
	/// </summary>
	static global::sylefen.ChatReport Read(global::sylefen.ChatReport obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReport();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.myUserID = source.ReadInt64();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReport();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.reportUserID = source.ReadInt64();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReport();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.type = source.ReadInt32();
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReport();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj4 = source.ReadString();
					if ((__newObj4) != null)
						obj.message = (__newObj4);
					break;
				case 5:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReport();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					var __lst_dest5 = obj.chats;
					if(__lst_dest5 == null)
						__lst_dest5 = new System.Collections.Generic.List<global::sylefen.TChatReport>();
					// The loop adds one TChatReport per header while the next header is field 5
					// again; each element is read with null passed in.
					int __lst_field5 = source.FieldNumber;
					do {
						// Each element's sub-item bounds keep its nested Read from consuming the
						// header of the element after it.
						SubItemToken __tok = ProtoReader.StartSubItem(source);
						__lst_dest5.Add(Read((global::sylefen.TChatReport)null, source));
						ProtoReader.EndSubItem(__tok, source);
					} while (source.TryReadFieldHeader(__lst_field5));
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReport();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChatReport();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a ChatReport.Type as field 1 together with its own header, mapping ChatViolence to 1
	/// through ETC to 6: PublicID gives 08 05. A value outside the six named members makes
	/// ThrowEnumException throw.
	/// </summary>
	static void Write(global::sylefen.ChatReport.Type obj, ProtoWriter dest) 
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case global::sylefen.ChatReport.Type.ChatViolence: ProtoWriter.WriteInt32(1, dest); break;
			case global::sylefen.ChatReport.Type.InvalidNickname: ProtoWriter.WriteInt32(2, dest); break;
			case global::sylefen.ChatReport.Type.InvalidAdvertisement: ProtoWriter.WriteInt32(3, dest); break;
			case global::sylefen.ChatReport.Type.GM: ProtoWriter.WriteInt32(4, dest); break;
			case global::sylefen.ChatReport.Type.PublicID: ProtoWriter.WriteInt32(5, dest); break;
			case global::sylefen.ChatReport.Type.ETC: ProtoWriter.WriteInt32(6, dest); break;
			default: ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}
	/// <summary>
	/// Reads the number for a header the caller has already consumed and maps 1 to 6 back to the
	/// members; 0, 7 or any other number throws, so the default placed in result is never returned.
	/// The obj argument does not affect the outcome.
	/// </summary>
	static global::sylefen.ChatReport.Type Read(global::sylefen.ChatReport.Type obj, ProtoReader source) 
	{
		global::sylefen.ChatReport.Type result = default(global::sylefen.ChatReport.Type);
		int num = source.ReadInt32();
		switch (num)
		{
			case 1: result = global::sylefen.ChatReport.Type.ChatViolence; break;
			case 2: result = global::sylefen.ChatReport.Type.InvalidNickname; break;
			case 3: result = global::sylefen.ChatReport.Type.InvalidAdvertisement; break;
			case 4: result = global::sylefen.ChatReport.Type.GM; break;
			case 5: result = global::sylefen.ChatReport.Type.PublicID; break;
			case 6: result = global::sylefen.ChatReport.Type.ETC; break;
			default: source.ThrowEnumException(typeof(global::sylefen.ChatReport.Type), num); break;
		}
		return result;
	}
	/// <summary>
	/// status is always written, as 08 00 when it is 0; message only when it has characters.
	/// </summary>
	static void Write(global::sylefen.ChatReportResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ChatReportResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ChatReportResult), obj.GetType());
		int val1 = obj.status;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes ChatReportResult's status and message, keeping unknown fields as extension data.
	/// </summary>
	static global::sylefen.ChatReportResult Read(global::sylefen.ChatReportResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReportResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ChatReportResult();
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
						var __newObj = new global::sylefen.ChatReportResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ChatReportResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// ClearItemTiles has no fields of its own: after the exact-type check only kept unknown fields
	/// are written.
	/// </summary>
	static void Write(global::sylefen.ClearItemTiles obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.ClearItemTiles))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.ClearItemTiles), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Every header of a ClearItemTiles goes to extension data; the method returns an instance even
	/// for empty input.
	/// </summary>
	static global::sylefen.ClearItemTiles Read(global::sylefen.ClearItemTiles obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.ClearItemTiles();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.ClearItemTiles();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes the seven CreateAccount fields, strings as fields 1 to 4 and 7 and ints as fields 5
	/// and 6, skipping defaults; accountType 2 and lang 1 with every string empty give 28 02 30 01.
	/// </summary>
	static void Write(global::sylefen.CreateAccount obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateAccount))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateAccount), obj.GetType());
		string val1 = obj.userID;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		string val2 = obj.password;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		string val3 = obj.name;
		if (val3 != null && val3 != "")
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
		}
		string val4 = obj.email;
		if (val4 != null && val4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		int val5 = obj.accountType;
		if (val5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
		}
		int val6 = obj.lang;
		if (val6 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
		}
		string val7 = obj.deviceID;
		if (val7 != null && val7 != "")
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CreateAccount fields 1 to 7; string fields absent from the data keep the object's
	/// current values.
	/// </summary>
	static global::sylefen.CreateAccount Read(global::sylefen.CreateAccount obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.userID = (__newObj1);
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.password = (__newObj2);
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.name = (__newObj3);
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj4 = source.ReadString();
					if ((__newObj4) != null)
						obj.email = (__newObj4);
					break;
				case 5:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.accountType = source.ReadInt32();
					break;
				case 6:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.lang = source.ReadInt32();
					break;
				case 7:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj7 = source.ReadString();
					if ((__newObj7) != null)
						obj.deviceID = (__newObj7);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccount();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateAccount();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes status, message and guestID (field 3, tag 1A, as a string), each only when set.
	/// </summary>
	static void Write(global::sylefen.CreateAccountResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateAccountResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateAccountResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		string val3 = obj.guestID;
		if (val3 != null && val3 != "")
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CreateAccountResult; guestID is taken from field 3 when present and non-null.
	/// </summary>
	static global::sylefen.CreateAccountResult Read(global::sylefen.CreateAccountResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccountResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccountResult();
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
						var __newObj = new global::sylefen.CreateAccountResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.guestID = (__newObj3);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateAccountResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateAccountResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes the clan name as field 1 when it has characters.
	/// </summary>
	static void Write(global::sylefen.CreateClan obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateClan))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateClan), obj.GetType());
		string val1 = obj.name;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CreateClan's name; other field numbers are kept as extension data.
	/// </summary>
	static global::sylefen.CreateClan Read(global::sylefen.CreateClan obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateClan();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.name = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateClan();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateClan();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes the usual status and message pair as fields 1 and 2, each omitted at its default.
	/// </summary>
	static void Write(global::sylefen.CreateClanResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateClanResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateClanResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CreateClanResult's status and message, creating the instance at the first field or
	/// at the end.
	/// </summary>
	static global::sylefen.CreateClanResult Read(global::sylefen.CreateClanResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateClanResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateClanResult();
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
						var __newObj = new global::sylefen.CreateClanResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateClanResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// CreateRoom carries no declared fields, so its bytes are only kept unknown fields.
	/// </summary>
	static void Write(global::sylefen.CreateRoom obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateRoom))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateRoom), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a CreateRoom whose every field goes to extension data; empty input yields a new
	/// instance.
	/// </summary>
	static global::sylefen.CreateRoom Read(global::sylefen.CreateRoom obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateRoom();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// CreateRoomResult also has no declared fields; only the exact-type check and kept unknown
	/// fields remain.
	/// </summary>
	static void Write(global::sylefen.CreateRoomResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateRoomResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateRoomResult), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CreateRoomResult in the same fieldless pattern.
	/// </summary>
	static global::sylefen.CreateRoomResult Read(global::sylefen.CreateRoomResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateRoomResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateRoomResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes CreateSubRoom's name, mode, playerLimit and secret as fields 1 to 4 (tags 0A, 10, 18,
	/// 22); playerLimit 0 is left out, so Read then leaves that member as the object had it.
	/// </summary>
	static void Write(global::sylefen.CreateSubRoom obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CreateSubRoom))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CreateSubRoom), obj.GetType());
		string val1 = obj.name;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		int val2 = obj.mode;
		if (val2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		int val3 = obj.playerLimit;
		if (val3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		}
		string val4 = obj.secret;
		if (val4 != null && val4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes CreateSubRoom fields 1 to 4 in any order; name and secret are assigned only from
	/// non-null strings.
	/// </summary>
	static global::sylefen.CreateSubRoom Read(global::sylefen.CreateSubRoom obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.name = (__newObj1);
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.mode = source.ReadInt32();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.playerLimit = source.ReadInt32();
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj4 = source.ReadString();
					if ((__newObj4) != null)
						obj.secret = (__newObj4);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CreateSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CreateSubRoom();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	static void Write(global::sylefen.CustomLobbyEvent obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.CustomLobbyEvent))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.CustomLobbyEvent), obj.GetType());
		int val1 = obj.type;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		System.Collections.Generic.List<int> val2 = obj.@params;
		if (val2 != null)
		{
			for (int i = 0; i < val2.Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(val2[i], dest);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	static global::sylefen.CustomLobbyEvent Read(global::sylefen.CustomLobbyEvent obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CustomLobbyEvent();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.type = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CustomLobbyEvent();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					var __lst_dest2 = obj.@params;
					if(__lst_dest2 == null)
						__lst_dest2 = new System.Collections.Generic.List<int>();
					int __lst_field2 = source.FieldNumber;
					// Adds one value per field-2 header and keeps reading while the next header is
					// field 2 as well; runs separated by other fields each come back through this
					// case.
					do {
						__lst_dest2.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(__lst_field2));
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.CustomLobbyEvent();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.CustomLobbyEvent();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// amount 0 is left out; amount 300 gives 08 AC 02, because 300 splits into the seven-bit
	/// groups 44 and 2, low group first, with the high bit set on every byte but the last.
	/// </summary>
	static void Write(global::sylefen.DepositClanGameMoney obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.DepositClanGameMoney))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.DepositClanGameMoney), obj.GetType());
		int val1 = obj.amount;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes the single amount field; a negative amount comes back from its ten-byte varint form.
	/// </summary>
	static global::sylefen.DepositClanGameMoney Read(global::sylefen.DepositClanGameMoney obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.DepositClanGameMoney();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.amount = source.ReadInt32();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.DepositClanGameMoney();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.DepositClanGameMoney();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes DepositClanGameMoneyResult's status and message, each left out at its default.
	/// </summary>
	static void Write(global::sylefen.DepositClanGameMoneyResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.DepositClanGameMoneyResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.DepositClanGameMoneyResult), obj.GetType());
		int val1 = obj.status;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Decodes the status and message pair; the result is never null.
	/// </summary>
	static global::sylefen.DepositClanGameMoneyResult Read(global::sylefen.DepositClanGameMoneyResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.DepositClanGameMoneyResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.DepositClanGameMoneyResult();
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
						var __newObj = new global::sylefen.DepositClanGameMoneyResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.DepositClanGameMoneyResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// DestroyClan has no declared fields: after the exact-type check, only unknown fields kept
	/// from an earlier Read are written.
	/// </summary>
	static void Write(global::sylefen.DestroyClan obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.DestroyClan))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.DestroyClan), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
}
