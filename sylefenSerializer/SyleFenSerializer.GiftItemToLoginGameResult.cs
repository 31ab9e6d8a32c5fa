/*
 * Converts a family of message classes in the sylefen namespace to and from the protocol-buffers
 * wire format, as static Write and Read overloads on a protobuf-net TypeModel subclass. Each Write
 * confirms the object's exact runtime type, then writes each field that differs from its default
 * as a numbered header followed by its value. Nested messages are written by the Write overload
 * for their type, between StartSubItem and EndSubItem. Each Read walks field headers until none
 * remain, creates its target object on first need, and merges values into it. Unrecognised fields
 * are kept as extension data so that a later Write sends them out again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SyleFenSerializer : TypeModel
{
	/// <summary>
	/// Builds or fills a GiftItem from the reader's current message. When the caller passes an
	/// existing instance, incoming fields overwrite its members and members absent from the stream
	/// keep their prior values. For a repeated scalar field, the last occurrence wins: two field-1
	/// entries carrying 5 and then 9 leave dataID at 9.
	/// </summary>
	static global::sylefen.GiftItem Read(global::sylefen.GiftItem obj, ProtoReader source) 
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item's length
		// window, which ends the loop; any positive value is the field number from the header.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					// The target is created lazily, on the first field of any number, so a
					// caller-supplied instance is reused and never replaced.
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						// Registers the freshly built instance with the reader before any field is
						// stored in it, so the reader knows about the object while it is still
						// being filled.
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.dataID = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.param1 = source.ReadInt32();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// The string is stored only when the reader hands back a non-null value; an
					// empty string is stored as is.
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.signedData = (__newObj3);
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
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
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.option = source.ReadInt32();
					break;
				case 6:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Field 6 is a repeated int32. The list is taken from setItemID, or a fresh
					// list when that member is null.
					var __lst_dest6 = obj.setItemID;
					if(__lst_dest6 == null)
						__lst_dest6 = new System.Collections.Generic.List<int>();
					// Remembers the current field number so the loop below consumes every directly
					// following entry with the same number in one pass.
					int __lst_field6 = source.FieldNumber;
					// The first value's header was already consumed by the outer loop, so the body
					// runs before TryReadFieldHeader is checked. For entries tagged 6, 6, 6, 7 the
					// three values are added here and the outer loop then sees field 7. Entries of
					// field 6 that appear again after other fields re-enter this case.
					do {
						__lst_dest6.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(__lst_field6));
					break;
				case 7:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Field 7 uses the 64-bit varint reader, so the full long range of targetID is
					// kept.
					obj.targetID = source.ReadInt64();
					break;
				case 8:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// A varint is decoded as a boolean here, with zero meaning false.
					obj.onestore = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItem();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Any field number without a case, including numbers a newer peer may send, is
					// stored as extension data on the object rather than dropped, which keeps the
					// stream position correct as well.
					source.AppendExtensionData(obj);
					break;
			}
		// An empty payload never enters the switch, so this final check guarantees a non-null
		// return; a zero-length GiftItem yields a new instance with default members.
		if(obj == null)
		{
			var __newObj = new global::sylefen.GiftItem();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a GiftItemResult: status as field 1, message as field 2 and itemID as field 3, each
	/// only when it holds a non-default value.
	/// </summary>
	static void Write(global::sylefen.GiftItemResult obj, ProtoWriter dest) 
	{
		// This overload only knows the fields of GiftItemResult itself, so an instance of a
		// derived class is rejected instead of being written with its extra members silently lost.
		if(obj.GetType() != typeof(global::sylefen.GiftItemResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GiftItemResult), obj.GetType());
		int val1 = obj.status;
		// A zero status is not written at all. The reader then leaves status at the value the
		// target already had, which for a fresh instance is 0, so the round trip is unchanged.
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		string val2 = obj.message;
		// Both null and empty messages are skipped, so the two cannot be told apart after a round
		// trip.
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		int val3 = obj.itemID;
		if (val3 != 0)
		{
			// The header combines the field number and wire type as (3 << 3) | 0, giving the
			// single byte 24 before the varint for itemID.
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		}
		// Extension data captured by an earlier Read is written last, after the known fields, so
		// unknown fields are passed on unchanged.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a GiftItemResult from fields 1 to 3, merging into the supplied instance when there is
	/// one. Any other field number goes to extension data.
	/// </summary>
	static global::sylefen.GiftItemResult Read(global::sylefen.GiftItemResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItemResult();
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
						var __newObj = new global::sylefen.GiftItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.itemID = source.ReadInt32();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GiftItemResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.GiftItemResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a GotQuest, whose only known member is a nested TQuest sent as field 1 when it is not
	/// null.
	/// </summary>
	static void Write(global::sylefen.GotQuest obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.GotQuest))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GotQuest), obj.GetType());
		global::sylefen.TQuest val1 = obj.quest;
		if (val1 != null)
		{
			// Nested messages travel as length-delimited data, so the header for field 1 is (1 <<
			// 3) | 2, that is 10.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// StartSubItem opens a length-prefixed region for the nested message. The returned
			// token must be passed to EndSubItem on the same writer, so the nested length is
			// recorded for exactly the bytes written in between.
			SubItemToken tok1 = ProtoWriter.StartSubItem(val1, dest);
			// Overload resolution on the static type TQuest picks the Write method for that type,
			// declared elsewhere in this partial class.
			Write(val1, dest);
			ProtoWriter.EndSubItem(tok1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a GotQuest, decoding field 1 as a nested TQuest. Any other field number is kept as
	/// extension data.
	/// </summary>
	static global::sylefen.GotQuest Read(global::sylefen.GotQuest obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GotQuest();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Narrows the reader to the nested message's declared length, so the nested
					// Read stops at its end instead of consuming the parent's later fields.
					SubItemToken __tok1 = ProtoReader.StartSubItem(source);
					// Passing the current quest lets a repeated field 1 merge into the TQuest
					// already held, rather than replacing it.
					global::sylefen.TQuest __newObj1 = Read(obj.quest, source);
					// Closes the window opened above and returns the reader to the parent
					// message's bounds. It must pair with the token from StartSubItem.
					ProtoReader.EndSubItem(__tok1, source);
					// The nested Read creates an instance even for an empty sub-message, so this
					// check only guards against a null result.
					if ((__newObj1) != null)
						obj.quest = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GotQuest();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.GotQuest();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a GotSkill; field 1 carries a nested TSkill, written with the same sub-item framing
	/// used for GotQuest.
	/// </summary>
	static void Write(global::sylefen.GotSkill obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.GotSkill))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.GotSkill), obj.GetType());
		global::sylefen.TSkill val1 = obj.skill;
		if (val1 != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok1 = ProtoWriter.StartSubItem(val1, dest);
			Write(val1, dest);
			ProtoWriter.EndSubItem(tok1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a GotSkill, merging field 1 into any TSkill already on the object.
	/// </summary>
	static global::sylefen.GotSkill Read(global::sylefen.GotSkill obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GotSkill();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// The sub-item window keeps the nested TSkill read from running past its
					// length prefix.
					SubItemToken __tok1 = ProtoReader.StartSubItem(source);
					global::sylefen.TSkill __newObj1 = Read(obj.skill, source);
					ProtoReader.EndSubItem(__tok1, source);
					if ((__newObj1) != null)
						obj.skill = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.GotSkill();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.GotSkill();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// HitByUnit has no known fields, so only its extension data is written. A plain new instance
	/// produces zero bytes.
	/// </summary>
	static void Write(global::sylefen.HitByUnit obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.HitByUnit))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.HitByUnit), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// With no known fields, every header read here goes to the default branch and into extension
	/// data, and an empty payload still returns a new instance.
	/// </summary>
	static global::sylefen.HitByUnit Read(global::sylefen.HitByUnit obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.HitByUnit();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.HitByUnit();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// IncreaseClanMaxPlayers carries no known fields, so the output consists solely of previously
	/// captured extension data.
	/// </summary>
	static void Write(global::sylefen.IncreaseClanMaxPlayers obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.IncreaseClanMaxPlayers))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.IncreaseClanMaxPlayers), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads an IncreaseClanMaxPlayers; every field becomes extension data on the returned
	/// instance.
	/// </summary>
	static global::sylefen.IncreaseClanMaxPlayers Read(global::sylefen.IncreaseClanMaxPlayers obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.IncreaseClanMaxPlayers();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.IncreaseClanMaxPlayers();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// IncreaseClanMaxPlayersResult likewise writes nothing but extension data.
	/// </summary>
	static void Write(global::sylefen.IncreaseClanMaxPlayersResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.IncreaseClanMaxPlayersResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.IncreaseClanMaxPlayersResult), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads an IncreaseClanMaxPlayersResult, keeping every field as extension data.
	/// </summary>
	static global::sylefen.IncreaseClanMaxPlayersResult Read(global::sylefen.IncreaseClanMaxPlayersResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.IncreaseClanMaxPlayersResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.IncreaseClanMaxPlayersResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes an IncreaseCustomMapSize with a single boolean flag as field 1.
	/// </summary>
	static void Write(global::sylefen.IncreaseCustomMapSize obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.IncreaseCustomMapSize))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.IncreaseCustomMapSize), obj.GetType());
		bool val1 = obj.increase;
		// False is the default and is omitted, so a false flag adds no bytes and a reader keeps
		// whatever value its target already had.
		if (val1 != false)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads an IncreaseCustomMapSize; field 1 is decoded as a boolean and everything else goes to
	/// extension data.
	/// </summary>
	static global::sylefen.IncreaseCustomMapSize Read(global::sylefen.IncreaseCustomMapSize obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.IncreaseCustomMapSize();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.increase = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.IncreaseCustomMapSize();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.IncreaseCustomMapSize();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes an IncreaseCustomMapSizeResult with status as field 1 and message as field 2, each
	/// skipped when it holds its default.
	/// </summary>
	static void Write(global::sylefen.IncreaseCustomMapSizeResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.IncreaseCustomMapSizeResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.IncreaseCustomMapSizeResult), obj.GetType());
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
	/// Reads an IncreaseCustomMapSizeResult, using the same status and message layout as the other
	/// result messages in this class.
	/// </summary>
	static global::sylefen.IncreaseCustomMapSizeResult Read(global::sylefen.IncreaseCustomMapSizeResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.IncreaseCustomMapSizeResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.IncreaseCustomMapSizeResult();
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
						var __newObj = new global::sylefen.IncreaseCustomMapSizeResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.IncreaseCustomMapSizeResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes an InputCoupon; couponID goes out as field 1 only when it is neither null nor empty.
	/// </summary>
	static void Write(global::sylefen.InputCoupon obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.InputCoupon))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.InputCoupon), obj.GetType());
		string val1 = obj.couponID;
		// Because an empty couponID is not written, a receiver reading into a fresh instance sees
		// the default value for the member instead of an empty string.
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads an InputCoupon; field 1 is taken as couponID and other field numbers go to extension
	/// data.
	/// </summary>
	static global::sylefen.InputCoupon Read(global::sylefen.InputCoupon obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InputCoupon();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj1 = source.ReadString();
					if ((__newObj1) != null)
						obj.couponID = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InputCoupon();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.InputCoupon();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes an InputCouponResult as status and message, fields 1 and 2.
	/// </summary>
	static void Write(global::sylefen.InputCouponResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.InputCouponResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.InputCouponResult), obj.GetType());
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
	/// Reads an InputCouponResult, merging status and message into the target.
	/// </summary>
	static global::sylefen.InputCouponResult Read(global::sylefen.InputCouponResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InputCouponResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InputCouponResult();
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
						var __newObj = new global::sylefen.InputCouponResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.InputCouponResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes an InviteClan; userName is field 1 and is skipped when null or empty.
	/// </summary>
	static void Write(global::sylefen.InviteClan obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.InviteClan))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.InviteClan), obj.GetType());
		string val1 = obj.userName;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads an InviteClan, storing field 1 in userName.
	/// </summary>
	static global::sylefen.InviteClan Read(global::sylefen.InviteClan obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InviteClan();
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
						var __newObj = new global::sylefen.InviteClan();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.InviteClan();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes an InviteClanResult with the shared status-and-message layout.
	/// </summary>
	static void Write(global::sylefen.InviteClanResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.InviteClanResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.InviteClanResult), obj.GetType());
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
	/// Reads an InviteClanResult with fields 1 and 2 as status and message.
	/// </summary>
	static global::sylefen.InviteClanResult Read(global::sylefen.InviteClanResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InviteClanResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.InviteClanResult();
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
						var __newObj = new global::sylefen.InviteClanResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.InviteClanResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a JoinEvent: name as field 1 and deviceID as field 2, both length-delimited strings
	/// omitted when null or empty.
	/// </summary>
	static void Write(global::sylefen.JoinEvent obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.JoinEvent))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.JoinEvent), obj.GetType());
		string val1 = obj.name;
		if (val1 != null && val1 != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		string val2 = obj.deviceID;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a JoinEvent; the order of fields in the stream does not matter, since each header is
	/// dispatched independently.
	/// </summary>
	static global::sylefen.JoinEvent Read(global::sylefen.JoinEvent obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinEvent();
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
						var __newObj = new global::sylefen.JoinEvent();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.deviceID = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinEvent();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.JoinEvent();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// JoinEventResult has no known fields; only extension data is written.
	/// </summary>
	static void Write(global::sylefen.JoinEventResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.JoinEventResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.JoinEventResult), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a JoinEventResult, with every field going to extension data.
	/// </summary>
	static global::sylefen.JoinEventResult Read(global::sylefen.JoinEventResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinEventResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.JoinEventResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a JoinRoom: roomID as a 64-bit varint in field 1, secret as a string in field 2 and
	/// joinByInvite as a boolean in field 3.
	/// </summary>
	static void Write(global::sylefen.JoinRoom obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.JoinRoom))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.JoinRoom), obj.GetType());
		long val1 = obj.roomID;
		// A roomID of 0 is omitted, so a reader cannot tell an explicit 0 from an absent field.
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(val1, dest);
		}
		string val2 = obj.secret;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		bool val3 = obj.joinByInvite;
		if (val3 != false)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val3, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a JoinRoom; field 1 uses the 64-bit reader to match the long written by the Write
	/// overload.
	/// </summary>
	static global::sylefen.JoinRoom Read(global::sylefen.JoinRoom obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.roomID = source.ReadInt64();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.secret = (__newObj2);
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.joinByInvite = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.JoinRoom();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// JoinRoomResult writes only extension data.
	/// </summary>
	static void Write(global::sylefen.JoinRoomResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.JoinRoomResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.JoinRoomResult), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a JoinRoomResult; all fields are kept as extension data.
	/// </summary>
	static global::sylefen.JoinRoomResult Read(global::sylefen.JoinRoomResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinRoomResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.JoinRoomResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a JoinSecretSubRoom with id as a 64-bit field 1 and secret as string field 2.
	/// </summary>
	static void Write(global::sylefen.JoinSecretSubRoom obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.JoinSecretSubRoom))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.JoinSecretSubRoom), obj.GetType());
		long val1 = obj.id;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(val1, dest);
		}
		string val2 = obj.secret;
		if (val2 != null && val2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a JoinSecretSubRoom using the same field numbers as its Write overload.
	/// </summary>
	static global::sylefen.JoinSecretSubRoom Read(global::sylefen.JoinSecretSubRoom obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinSecretSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.id = source.ReadInt64();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinSecretSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj2 = source.ReadString();
					if ((__newObj2) != null)
						obj.secret = (__newObj2);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.JoinSecretSubRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.JoinSecretSubRoom();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// KickedByRoom has no known fields and writes only extension data.
	/// </summary>
	static void Write(global::sylefen.KickedByRoom obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.KickedByRoom))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.KickedByRoom), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a KickedByRoom, sending every field to extension data.
	/// </summary>
	static global::sylefen.KickedByRoom Read(global::sylefen.KickedByRoom obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.KickedByRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.KickedByRoom();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// KickPlayerVoteStart writes only extension data.
	/// </summary>
	static void Write(global::sylefen.KickPlayerVoteStart obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.KickPlayerVoteStart))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.KickPlayerVoteStart), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a KickPlayerVoteStart; all fields become extension data.
	/// </summary>
	static global::sylefen.KickPlayerVoteStart Read(global::sylefen.KickPlayerVoteStart obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.KickPlayerVoteStart();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.KickPlayerVoteStart();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// LabQueryInfo writes only extension data.
	/// </summary>
	static void Write(global::sylefen.LabQueryInfo obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LabQueryInfo))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LabQueryInfo), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a LabQueryInfo; all fields become extension data.
	/// </summary>
	static global::sylefen.LabQueryInfo Read(global::sylefen.LabQueryInfo obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabQueryInfo();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.LabQueryInfo();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a LabQueryInfoResult whose field 1 is a nested TLab, framed as a length-delimited
	/// sub-item.
	/// </summary>
	static void Write(global::sylefen.LabQueryInfoResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LabQueryInfoResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LabQueryInfoResult), obj.GetType());
		global::sylefen.TLab val1 = obj.lab;
		if (val1 != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok1 = ProtoWriter.StartSubItem(val1, dest);
			// Dispatches to the TLab overload of Write, chosen by the static type of val1.
			Write(val1, dest);
			ProtoWriter.EndSubItem(tok1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a LabQueryInfoResult, merging a nested TLab from field 1 into any lab already present.
	/// </summary>
	static global::sylefen.LabQueryInfoResult Read(global::sylefen.LabQueryInfoResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabQueryInfoResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// The sub-item token bounds the nested TLab read to its length prefix, and
					// EndSubItem below restores the outer bounds.
					SubItemToken __tok1 = ProtoReader.StartSubItem(source);
					global::sylefen.TLab __newObj1 = Read(obj.lab, source);
					ProtoReader.EndSubItem(__tok1, source);
					if ((__newObj1) != null)
						obj.lab = (__newObj1);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabQueryInfoResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.LabQueryInfoResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a LabRequest. Its type member is an int, not the nested Type enum, so it goes out as
	/// a plain int32 varint in field 1 and is omitted when 0.
	/// </summary>
	static void Write(global::sylefen.LabRequest obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LabRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LabRequest), obj.GetType());
		int val1 = obj.type;
		if (val1 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a LabRequest; field 1 is read as a raw int32 with no check against the Type enum's
	/// members.
	/// </summary>
	static global::sylefen.LabRequest Read(global::sylefen.LabRequest obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabRequest();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.type = source.ReadInt32();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabRequest();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.LabRequest();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a LabRequest.Type value as field 1, mapping each named member to a fixed wire number
	/// from 1 to 6, so the numbers sent do not depend on the enum's underlying values.
	/// </summary>
	static void Write(global::sylefen.LabRequest.Type obj, ProtoWriter dest) 
	{
		// The header is written before the value is checked, so an unmapped value fails only after
		// the header has gone out.
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case global::sylefen.LabRequest.Type.RESEARCH: ProtoWriter.WriteInt32(1, dest); break;
			case global::sylefen.LabRequest.Type.RESEARCH_IMMEDIATE: ProtoWriter.WriteInt32(2, dest); break;
			case global::sylefen.LabRequest.Type.LEVEL_UP: ProtoWriter.WriteInt32(3, dest); break;
			case global::sylefen.LabRequest.Type.LEVEL_UP_IMMEDIATE: ProtoWriter.WriteInt32(4, dest); break;
			case global::sylefen.LabRequest.Type.REDUCE_RESEARCH_TIME: ProtoWriter.WriteInt32(5, dest); break;
			case global::sylefen.LabRequest.Type.BUY_INF: ProtoWriter.WriteInt32(6, dest); break;
			// A value outside the six named members has no wire number, so an exception is raised
			// through the writer instead of an arbitrary number being sent.
			default: ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}
	/// <summary>
	/// Maps a wire number back to a LabRequest.Type; the incoming obj parameter is not used.
	/// </summary>
	static global::sylefen.LabRequest.Type Read(global::sylefen.LabRequest.Type obj, ProtoReader source) 
	{
		// Starts at the enum's default; a wire number from 1 to 6 replaces it before the return.
		global::sylefen.LabRequest.Type result = default(global::sylefen.LabRequest.Type);
		// For example, a wire value of 5 selects REDUCE_RESEARCH_TIME below, and 6 selects
		// BUY_INF.
		int num = source.ReadInt32();
		switch (num)
		{
			case 1: result = global::sylefen.LabRequest.Type.RESEARCH; break;
			case 2: result = global::sylefen.LabRequest.Type.RESEARCH_IMMEDIATE; break;
			case 3: result = global::sylefen.LabRequest.Type.LEVEL_UP; break;
			case 4: result = global::sylefen.LabRequest.Type.LEVEL_UP_IMMEDIATE; break;
			case 5: result = global::sylefen.LabRequest.Type.REDUCE_RESEARCH_TIME; break;
			case 6: result = global::sylefen.LabRequest.Type.BUY_INF; break;
			// A number outside 1 to 6, such as 0 or 7, has no matching member, so the enum
			// exception is raised through the reader.
			default: source.ThrowEnumException(typeof(global::sylefen.LabRequest.Type), num); break;
		}
		return result;
	}
	/// <summary>
	/// Writes a LabResult: status as field 1, message as field 2 and a nested TLab as field 3, each
	/// only when set.
	/// </summary>
	static void Write(global::sylefen.LabResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LabResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LabResult), obj.GetType());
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
		global::sylefen.TLab val3 = obj.lab;
		if (val3 != null)
		{
			// For field 3 the header byte is (3 << 3) | 2, that is 26, followed by the nested
			// TLab's length and bytes.
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok3 = ProtoWriter.StartSubItem(val3, dest);
			Write(val3, dest);
			ProtoWriter.EndSubItem(tok3, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a LabResult, merging status, message and the nested lab. A lab sent twice is merged
	/// into a single TLab.
	/// </summary>
	static global::sylefen.LabResult Read(global::sylefen.LabResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabResult();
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
						var __newObj = new global::sylefen.LabResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Restricts the reader to the nested TLab's bytes so fields after it in the
					// LabResult are not consumed by the nested Read.
					SubItemToken __tok3 = ProtoReader.StartSubItem(source);
					global::sylefen.TLab __newObj3 = Read(obj.lab, source);
					ProtoReader.EndSubItem(__tok3, source);
					if ((__newObj3) != null)
						obj.lab = (__newObj3);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LabResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.LabResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// LeaveRoom writes only extension data.
	/// </summary>
	static void Write(global::sylefen.LeaveRoom obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LeaveRoom))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LeaveRoom), obj.GetType());
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a LeaveRoom, keeping every field as extension data.
	/// </summary>
	static global::sylefen.LeaveRoom Read(global::sylefen.LeaveRoom obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LeaveRoom();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.LeaveRoom();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a Login message with eighteen known fields. Unlike most writers in this class, it
	/// sends some fields even when they hold default values.
	/// </summary>
	static void Write(global::sylefen.Login obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.Login))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.Login), obj.GetType());
		string val1 = obj.userID;
		// userID is skipped only when null, so an empty string is still written as field 1 with
		// length 0 and reaches the reader as an empty string.
		if (val1 != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		string val2 = obj.password;
		// password follows the same null-only rule as userID, so an empty value still produces a
		// header and a zero length.
		if (val2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		// clientVersion is written without a default check, so field 3 is always present, even
		// when the value is 0.
		int val3 = obj.clientVersion;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		string val4 = obj.deviceID;
		if (val4 != null && val4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		// cheats is a repeated string. Each entry gets its own field-5 header, and a null or empty
		// list writes nothing.
		System.Collections.Generic.List<string> val5 = obj.cheats;
		if (val5 != null)
		{
			// Entries are written in list order, and the reader appends them in the same order.
			for (int i = 0; i < val5.Count; ++i)
			{
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val5[i], dest);
			}
		}
		int val6 = obj.clientOS;
		// A clientOS of 0 is omitted, unlike clientVersion above.
		if (val6 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
		}
		bool val7 = obj.loginByInvite;
		if (val7 != false)
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val7, dest);
		}
		string val8 = obj.xigncodeCookie;
		if (val8 != null && val8 != "")
		{
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val8, dest);
		}
		bool val9 = obj.registerLadderID;
		if (val9 != false)
		{
			ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val9, dest);
		}
		int val10 = obj.accountType;
		if (val10 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val10, dest);
		}
		int val11 = obj.patchVersion;
		if (val11 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val11, dest);
		}
		// The options member is nested as field 12. Its header byte is (12 << 3) | 2, that is 98,
		// followed by a length prefix covering the TGameOptions bytes.
		global::sylefen.TGameOptions val12 = obj.options;
		if (val12 != null)
		{
			ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
			SubItemToken tok12 = ProtoWriter.StartSubItem(val12, dest);
			// Calls the TGameOptions overload of Write, which must write only the nested fields;
			// the framing is handled by the surrounding StartSubItem and EndSubItem.
			Write(val12, dest);
			ProtoWriter.EndSubItem(tok12, dest);
		}
		string val13 = obj.email;
		if (val13 != null && val13 != "")
		{
			ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val13, dest);
		}
		int val14 = obj.loginServerStep;
		if (val14 != 0)
		{
			// Field 14 as a varint has the header value (14 << 3) | 0, that is 112, which still
			// fits in one byte.
			ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val14, dest);
		}
		int val15 = obj.loginServerID;
		if (val15 != 0)
		{
			ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val15, dest);
		}
		string val16 = obj.loginAuthenToken;
		if (val16 != null && val16 != "")
		{
			ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val16, dest);
		}
		bool val17 = obj.changeChannel;
		if (val17 != false)
		{
			// From field 16 on, headers exceed 127 and take two bytes: field 17 as a varint is
			// 136, sent as bytes 0x88 0x01.
			ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val17, dest);
		}
		bool val18 = obj.please;
		if (val18 != false)
		{
			// Field 18's header value is (18 << 3) | 0, that is 144, encoded as 0x90 0x01 before
			// the boolean byte.
			ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val18, dest);
		}
		// Extension data is appended after all eighteen known fields, so unknown fields received
		// earlier are passed on after them.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a Login, dispatching on all eighteen field numbers. It merges into the supplied
	/// instance and keeps any other field as extension data.
	/// </summary>
	static global::sylefen.Login Read(global::sylefen.Login obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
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
						var __newObj = new global::sylefen.Login();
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
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.clientVersion = source.ReadInt32();
					break;
				case 4:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj4 = source.ReadString();
					if ((__newObj4) != null)
						obj.deviceID = (__newObj4);
					break;
				case 5:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Field 5 takes its list from cheats, or a fresh list when that member is
					// null.
					var __lst_dest5 = obj.cheats;
					if(__lst_dest5 == null)
						__lst_dest5 = new System.Collections.Generic.List<string>();
					// Consecutive field-5 entries are consumed together by the loop below; entries
					// separated by other fields re-enter this case later.
					int __lst_field5 = source.FieldNumber;
					// The first string's header has already been read by the outer loop, so the
					// value is added before any further header is checked.
					do {
						__lst_dest5.Add(source.ReadString());
					} while (source.TryReadFieldHeader(__lst_field5));
					break;
				case 6:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.clientOS = source.ReadInt32();
					break;
				case 7:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.loginByInvite = source.ReadBoolean();
					break;
				case 8:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj8 = source.ReadString();
					if ((__newObj8) != null)
						obj.xigncodeCookie = (__newObj8);
					break;
				case 9:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.registerLadderID = source.ReadBoolean();
					break;
				case 10:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.accountType = source.ReadInt32();
					break;
				case 11:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.patchVersion = source.ReadInt32();
					break;
				case 12:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					// Bounds the nested TGameOptions read to its length prefix; the token must be
					// handed back to EndSubItem on the same reader.
					SubItemToken __tok12 = ProtoReader.StartSubItem(source);
					// Passes the current options so that a second field 12 in the stream merges
					// into the existing TGameOptions.
					global::sylefen.TGameOptions __newObj12 = Read(obj.options, source);
					ProtoReader.EndSubItem(__tok12, source);
					if ((__newObj12) != null)
						obj.options = (__newObj12);
					break;
				case 13:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj13 = source.ReadString();
					if ((__newObj13) != null)
						obj.email = (__newObj13);
					break;
				case 14:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.loginServerStep = source.ReadInt32();
					break;
				case 15:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.loginServerID = source.ReadInt32();
					break;
				case 16:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj16 = source.ReadString();
					if ((__newObj16) != null)
						obj.loginAuthenToken = (__newObj16);
					break;
				case 17:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.changeChannel = source.ReadBoolean();
					break;
				case 18:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.please = source.ReadBoolean();
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.Login();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.Login();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a LoginGame: playerID and roomID as 64-bit fields 1 and 2, and a token string as
	/// field 3.
	/// </summary>
	static void Write(global::sylefen.LoginGame obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LoginGame))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LoginGame), obj.GetType());
		// playerID is always written, even when 0, so field 1 is present in every LoginGame
		// written here.
		long val1 = obj.playerID;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(val1, dest);
		// roomID is likewise written without a default check; a value of 0 still costs a header
		// byte and a one-byte varint.
		long val2 = obj.roomID;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
		string val3 = obj.token;
		// token is skipped only when null; an empty token is written as field 3 with length 0.
		if (val3 != null)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads a LoginGame; fields 1 and 2 use the 64-bit reader to match the long values written by
	/// the Write overload.
	/// </summary>
	static global::sylefen.LoginGame Read(global::sylefen.LoginGame obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LoginGame();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.playerID = source.ReadInt64();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LoginGame();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.roomID = source.ReadInt64();
					break;
				case 3:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LoginGame();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					string __newObj3 = source.ReadString();
					if ((__newObj3) != null)
						obj.token = (__newObj3);
					break;
				default:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LoginGame();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		if(obj == null)
		{
			var __newObj = new global::sylefen.LoginGame();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
	/// <summary>
	/// Writes a LoginGameResult: status as field 1 and message as field 2.
	/// </summary>
	static void Write(global::sylefen.LoginGameResult obj, ProtoWriter dest) 
	{
		if(obj.GetType() != typeof(global::sylefen.LoginGameResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.LoginGameResult), obj.GetType());
		// status is written unconditionally, so a status of 0 still appears as field 1. Other
		// result writers in this class omit a zero status.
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
	/// Reads a LoginGameResult. status and message are merged into the target, and other field
	/// numbers become extension data.
	/// </summary>
	static global::sylefen.LoginGameResult Read(global::sylefen.LoginGameResult obj, ProtoReader source) 
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LoginGameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					obj.status = source.ReadInt32();
					break;
				case 2:
					if(obj == null)
					{
						var __newObj = new global::sylefen.LoginGameResult();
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
						var __newObj = new global::sylefen.LoginGameResult();
						ProtoReader.NoteObject(__newObj, source);
						obj = __newObj;
					}
					source.AppendExtensionData(obj);
					break;
			}
		// A zero-length LoginGameResult reaches this point with obj still null, and returns a new
		// instance with default members.
		if(obj == null)
		{
			var __newObj = new global::sylefen.LoginGameResult();
			ProtoReader.NoteObject(__newObj, source);
			obj = __newObj;
		}
		return obj;
	}
}
