/*
 * Converts a set of sylefen message types to and from the protobuf wire format through paired
 * static Write and Read methods on the shared serializer model. Each Write first checks that the
 * instance is exactly the expected type. It then emits the set members under fixed field numbers,
 * and finally re-emits any unknown fields kept from an earlier read. Each Read loops over field
 * headers until the reader reports none left, creates the target object lazily on the first field,
 * and stores unrecognized fields as extension data. Nested TField and TCustomEvent messages are
 * handled by calling the overloads for those types inside a length-delimited sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using sylefen;
public sealed partial class SyleFenSerializer : TypeModel {
	/// <summary>
	/// DestroyClan has no known fields, so every field header found is handed to
	/// AppendExtensionData, which consumes that field and keeps it on the instance. With empty
	/// input the loop never runs and a fresh object is returned.
	/// </summary>
	private static sylefen.DestroyClan Read(sylefen.DestroyClan instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			// The object is created lazily and registered with the reader through NoteObject
			// before any data is attached, so a null instance argument still ends as a populated
			// object.
			if (instance == null) {
				sylefen.DestroyClan destroyClan = new sylefen.DestroyClan();
				ProtoReader.NoteObject(destroyClan, source);
				instance = destroyClan;
			}
			source.AppendExtensionData(instance);
		}
		// Reached with a null instance only when the input had no fields at all, so the caller
		// gets a new default object, never null.
		if (instance == null) {
			sylefen.DestroyClan destroyClan2 = new sylefen.DestroyClan();
			ProtoReader.NoteObject(destroyClan2, source);
			instance = destroyClan2;
		}
		return instance;
	}

	/// <summary>
	/// Writes status as field 1 and message as field 2, omitting a zero status and a null or empty
	/// message, so a reader leaves those members at whatever defaults the constructor gives.
	/// </summary>
	private static void Write(sylefen.DestroyClanResult instance, ProtoBuf.ProtoWriter dest) {
		// The type check is exact: a subclass instance throws rather than being written with only
		// the base fields.
		if ((object)instance.GetType() != typeof(sylefen.DestroyClanResult)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.DestroyClanResult), instance.GetType());
		}
		int num = instance.status;
		if (num != 0) {
			// Field 1 with Variant wire type gives the header byte (1 << 3) | 0 = 8, so a status
			// of 3 encodes as the bytes 08 03.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		string text = instance.message;
		if (text != null && text != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		// Unknown fields kept by an earlier Read are written back after the known ones, so a round
		// trip does not drop them.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields 1 and 2 map to status and message. A later duplicate of either field overwrites the
	/// earlier value, and any other field number falls through to extension data.
	/// </summary>
	private static sylefen.DestroyClanResult Read(sylefen.DestroyClanResult instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.DestroyClanResult destroyClanResult = new sylefen.DestroyClanResult();
					ProtoReader.NoteObject(destroyClanResult, source);
					instance = destroyClanResult;
				}
				instance.status = source.ReadInt32();
				continue;
			case 2: {
				if (instance == null) {
					sylefen.DestroyClanResult destroyClanResult2 = new sylefen.DestroyClanResult();
					ProtoReader.NoteObject(destroyClanResult2, source);
					instance = destroyClanResult2;
				}
				sylefen.DestroyClanResult destroyClanResult3 = instance;
				string text = source.ReadString();
				// A null string leaves message unchanged rather than clearing it.
				if (text != null) {
					destroyClanResult3.message = text;
				}
				continue;
			}
			}
			// Reached only for field numbers other than the handled ones, since every handled case
			// continues the loop.
			if (instance == null) {
				sylefen.DestroyClanResult destroyClanResult4 = new sylefen.DestroyClanResult();
				ProtoReader.NoteObject(destroyClanResult4, source);
				instance = destroyClanResult4;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.DestroyClanResult destroyClanResult5 = new sylefen.DestroyClanResult();
			ProtoReader.NoteObject(destroyClanResult5, source);
			instance = destroyClanResult5;
		}
		return instance;
	}

	/// <summary>
	/// Unlike name, content and image, type is written even when zero, so field 1 is always present
	/// on the wire for a Dialog.
	/// </summary>
	private static void Write(sylefen.Dialog instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.Dialog)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.Dialog), instance.GetType());
		}
		int num = instance.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		string text = instance.name;
		if (text != null && text != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = instance.content;
		if (text2 != null && text2 != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		List<string> selections = instance.selections;
		if (selections != null) {
			// Each selection is written as its own field-4 entry with its own header, so an empty
			// list writes nothing and strings are never packed together.
			foreach (string item in selections) {
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(item, dest);
			}
		}
		// A targetID of zero is skipped and reads back as the constructor default.
		int num2 = instance.targetID;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		string text3 = instance.image;
		if (text3 != null && text3 != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(text3, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads fields 1 to 6 into type, name, content, selections, targetID and image. The string
	/// fields only replace the current value when the reader returns non-null.
	/// </summary>
	private static sylefen.Dialog Read(sylefen.Dialog instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.Dialog dialog = new sylefen.Dialog();
					ProtoReader.NoteObject(dialog, source);
					instance = dialog;
				}
				instance.type = source.ReadInt32();
				continue;
			case 2: {
				if (instance == null) {
					sylefen.Dialog dialog2 = new sylefen.Dialog();
					ProtoReader.NoteObject(dialog2, source);
					instance = dialog2;
				}
				sylefen.Dialog dialog3 = instance;
				string text = source.ReadString();
				if (text != null) {
					dialog3.name = text;
				}
				continue;
			}
			case 3: {
				if (instance == null) {
					sylefen.Dialog dialog4 = new sylefen.Dialog();
					ProtoReader.NoteObject(dialog4, source);
					instance = dialog4;
				}
				sylefen.Dialog dialog5 = instance;
				string text2 = source.ReadString();
				if (text2 != null) {
					dialog5.content = text2;
				}
				continue;
			}
			case 4: {
				if (instance == null) {
					sylefen.Dialog dialog6 = new sylefen.Dialog();
					ProtoReader.NoteObject(dialog6, source);
					instance = dialog6;
				}
				// Selections are read as a run: after the first value, TryReadFieldHeader consumes
				// the next header only if it is field 4 again, so consecutive entries are gathered
				// in one pass and the outer loop resumes at the first different field.
				List<string> list = instance.selections;
				if (list == null) {
					list = new List<string>();
				}
				// FieldNumber is captured before reading the value because the header check after
				// each value compares against it.
				int fieldNumber = source.FieldNumber;
				do {
					list.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 5:
				if (instance == null) {
					sylefen.Dialog dialog2 = new sylefen.Dialog();
					ProtoReader.NoteObject(dialog2, source);
					instance = dialog2;
				}
				instance.targetID = source.ReadInt32();
				continue;
			case 6: {
				if (instance == null) {
					sylefen.Dialog dialog2 = new sylefen.Dialog();
					ProtoReader.NoteObject(dialog2, source);
					instance = dialog2;
				}
				sylefen.Dialog dialog7 = instance;
				string text3 = source.ReadString();
				if (text3 != null) {
					dialog7.image = text3;
				}
				continue;
			}
			}
			if (instance == null) {
				sylefen.Dialog dialog8 = new sylefen.Dialog();
				ProtoReader.NoteObject(dialog8, source);
				instance = dialog8;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.Dialog dialog9 = new sylefen.Dialog();
			ProtoReader.NoteObject(dialog9, source);
			instance = dialog9;
		}
		return instance;
	}

	/// <summary>
	/// answer is always written as field 1, even when zero, while selection is written as field 2
	/// only when non-zero.
	/// </summary>
	private static void Write(sylefen.DialogAnswer instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.DialogAnswer)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.DialogAnswer), instance.GetType());
		}
		int num = instance.answer;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int num2 = instance.selection;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Uses the same lazy-creation loop as the other readers, reading answer from field 1 and
	/// selection from field 2 as int32 values.
	/// </summary>
	private static sylefen.DialogAnswer Read(sylefen.DialogAnswer instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.DialogAnswer dialogAnswer = new sylefen.DialogAnswer();
					ProtoReader.NoteObject(dialogAnswer, source);
					instance = dialogAnswer;
				}
				instance.answer = source.ReadInt32();
				continue;
			case 2:
				if (instance == null) {
					sylefen.DialogAnswer dialogAnswer2 = new sylefen.DialogAnswer();
					ProtoReader.NoteObject(dialogAnswer2, source);
					instance = dialogAnswer2;
				}
				instance.selection = source.ReadInt32();
				continue;
			}
			if (instance == null) {
				sylefen.DialogAnswer dialogAnswer3 = new sylefen.DialogAnswer();
				ProtoReader.NoteObject(dialogAnswer3, source);
				instance = dialogAnswer3;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.DialogAnswer dialogAnswer4 = new sylefen.DialogAnswer();
			ProtoReader.NoteObject(dialogAnswer4, source);
			instance = dialogAnswer4;
		}
		return instance;
	}

	/// <summary>
	/// DialogEnd carries no known fields, so it serializes to only its kept extension data, which
	/// is zero bytes when none was read.
	/// </summary>
	private static void Write(sylefen.DialogEnd instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.DialogEnd)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.DialogEnd), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Every field present is stored as extension data, and the result is never null.
	/// </summary>
	private static sylefen.DialogEnd Read(sylefen.DialogEnd instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				sylefen.DialogEnd dialogEnd = new sylefen.DialogEnd();
				ProtoReader.NoteObject(dialogEnd, source);
				instance = dialogEnd;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.DialogEnd dialogEnd2 = new sylefen.DialogEnd();
			ProtoReader.NoteObject(dialogEnd2, source);
			instance = dialogEnd2;
		}
		return instance;
	}

	/// <summary>
	/// The enum is written as field 1 using an explicit member-to-number table: NORMAL is 1,
	/// ANDROID is 2 and IOS is 3. Any other value, such as an integer cast to the enum outside
	/// those members, goes to ThrowEnumException.
	/// </summary>
	private static void Write(sylefen.EAccountType instance, ProtoBuf.ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (instance) {
		case sylefen.EAccountType.NORMAL:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case sylefen.EAccountType.ANDROID:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case sylefen.EAccountType.IOS:
			ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, instance);
			break;
		}
	}

	/// <summary>
	/// Inverse of the table in Write: wire values 1, 2 and 3 map back to the members, and any other
	/// number, including 0, is reported through ThrowEnumException.
	/// </summary>
	private static sylefen.EAccountType Read(sylefen.EAccountType instance, ProtoBuf.ProtoReader source) {
		sylefen.EAccountType result = default(sylefen.EAccountType);
		int num = source.ReadInt32();
		switch (num) {
		case 1:
			result = sylefen.EAccountType.NORMAL;
			break;
		case 2:
			result = sylefen.EAccountType.ANDROID;
			break;
		case 3:
			result = sylefen.EAccountType.IOS;
			break;
		default:
			source.ThrowEnumException(typeof(sylefen.EAccountType), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// emblemID goes out as field 1 when non-zero and unequip as field 2 only when true, so a false
	/// flag is carried by its absence.
	/// </summary>
	private static void Write(sylefen.EquipEmblem instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.EquipEmblem)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.EquipEmblem), instance.GetType());
		}
		int num = instance.emblemID;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		bool flag = instance.unequip;
		if (flag) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// WriteBoolean encodes true as varint 1, so with the header (2 << 3) | 0 = 16 this
			// field costs two bytes, 10 01.
			ProtoWriter.WriteBoolean(flag, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads emblemID from field 1 and unequip from field 2. A message without field 2 leaves
	/// unequip at its default.
	/// </summary>
	private static sylefen.EquipEmblem Read(sylefen.EquipEmblem instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.EquipEmblem equipEmblem = new sylefen.EquipEmblem();
					ProtoReader.NoteObject(equipEmblem, source);
					instance = equipEmblem;
				}
				instance.emblemID = source.ReadInt32();
				continue;
			case 2:
				if (instance == null) {
					sylefen.EquipEmblem equipEmblem2 = new sylefen.EquipEmblem();
					ProtoReader.NoteObject(equipEmblem2, source);
					instance = equipEmblem2;
				}
				instance.unequip = source.ReadBoolean();
				continue;
			}
			if (instance == null) {
				sylefen.EquipEmblem equipEmblem3 = new sylefen.EquipEmblem();
				ProtoReader.NoteObject(equipEmblem3, source);
				instance = equipEmblem3;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.EquipEmblem equipEmblem4 = new sylefen.EquipEmblem();
			ProtoReader.NoteObject(equipEmblem4, source);
			instance = equipEmblem4;
		}
		return instance;
	}

	/// <summary>
	/// status is always written, even when zero, unlike the DestroyClanResult writer, which omits a
	/// zero status. message is still skipped when null or empty.
	/// </summary>
	private static void Write(sylefen.EquipEmblemResult instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.EquipEmblemResult)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.EquipEmblemResult), instance.GetType());
		}
		int num = instance.status;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		string text = instance.message;
		if (text != null && text != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the DestroyClanResult reader: field 1 is status, field 2 is message, and everything
	/// else is kept as extension data.
	/// </summary>
	private static sylefen.EquipEmblemResult Read(sylefen.EquipEmblemResult instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.EquipEmblemResult equipEmblemResult = new sylefen.EquipEmblemResult();
					ProtoReader.NoteObject(equipEmblemResult, source);
					instance = equipEmblemResult;
				}
				instance.status = source.ReadInt32();
				continue;
			case 2: {
				if (instance == null) {
					sylefen.EquipEmblemResult equipEmblemResult2 = new sylefen.EquipEmblemResult();
					ProtoReader.NoteObject(equipEmblemResult2, source);
					instance = equipEmblemResult2;
				}
				sylefen.EquipEmblemResult equipEmblemResult3 = instance;
				string text = source.ReadString();
				if (text != null) {
					equipEmblemResult3.message = text;
				}
				continue;
			}
			}
			if (instance == null) {
				sylefen.EquipEmblemResult equipEmblemResult4 = new sylefen.EquipEmblemResult();
				ProtoReader.NoteObject(equipEmblemResult4, source);
				instance = equipEmblemResult4;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.EquipEmblemResult equipEmblemResult5 = new sylefen.EquipEmblemResult();
			ProtoReader.NoteObject(equipEmblemResult5, source);
			instance = equipEmblemResult5;
		}
		return instance;
	}

	/// <summary>
	/// slot, skillID and count each go out as varint fields 1, 2 and 3 only when non-zero, so an
	/// instance with all three at zero writes only its extension data.
	/// </summary>
	private static void Write(sylefen.EquipOneShotSkill instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.EquipOneShotSkill)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.EquipOneShotSkill), instance.GetType());
		}
		int num = instance.slot;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = instance.skillID;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = instance.count;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each of the three int32 fields overwrites its member directly. Absent fields keep the value
	/// the instance already had, which for a reader-created instance is the constructor default.
	/// </summary>
	private static sylefen.EquipOneShotSkill Read(sylefen.EquipOneShotSkill instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.EquipOneShotSkill equipOneShotSkill = new sylefen.EquipOneShotSkill();
					ProtoReader.NoteObject(equipOneShotSkill, source);
					instance = equipOneShotSkill;
				}
				instance.slot = source.ReadInt32();
				continue;
			case 2:
				if (instance == null) {
					sylefen.EquipOneShotSkill equipOneShotSkill2 = new sylefen.EquipOneShotSkill();
					ProtoReader.NoteObject(equipOneShotSkill2, source);
					instance = equipOneShotSkill2;
				}
				instance.skillID = source.ReadInt32();
				continue;
			case 3:
				if (instance == null) {
					sylefen.EquipOneShotSkill equipOneShotSkill3 = new sylefen.EquipOneShotSkill();
					ProtoReader.NoteObject(equipOneShotSkill3, source);
					instance = equipOneShotSkill3;
				}
				instance.count = source.ReadInt32();
				continue;
			}
			if (instance == null) {
				sylefen.EquipOneShotSkill equipOneShotSkill4 = new sylefen.EquipOneShotSkill();
				ProtoReader.NoteObject(equipOneShotSkill4, source);
				instance = equipOneShotSkill4;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.EquipOneShotSkill equipOneShotSkill5 = new sylefen.EquipOneShotSkill();
			ProtoReader.NoteObject(equipOneShotSkill5, source);
			instance = equipOneShotSkill5;
		}
		return instance;
	}

	/// <summary>
	/// Writes name as field 1, each position element as a separate field-2 Fixed32 entry, and
	/// fieldID as field 3 when non-zero.
	/// </summary>
	private static void Write(sylefen.EventTouched instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.EventTouched)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.EventTouched), instance.GetType());
		}
		string text = instance.name;
		if (text != null && text != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		List<float> position = instance.position;
		if (position != null) {
			foreach (float item in position) {
				// Each float costs a header byte of (2 << 3) | 5 = 21 plus four little-endian
				// bytes, so a three-element position takes 15 bytes.
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(item, dest);
			}
		}
		int num = instance.fieldID;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads name, position and fieldID. For position it accepts both the packed and the
	/// one-header-per-value encodings of repeated floats.
	/// </summary>
	private static sylefen.EventTouched Read(sylefen.EventTouched instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					sylefen.EventTouched eventTouched = new sylefen.EventTouched();
					ProtoReader.NoteObject(eventTouched, source);
					instance = eventTouched;
				}
				sylefen.EventTouched eventTouched2 = instance;
				string text = source.ReadString();
				if (text != null) {
					eventTouched2.name = text;
				}
				continue;
			}
			case 2: {
				if (instance == null) {
					sylefen.EventTouched eventTouched2 = new sylefen.EventTouched();
					ProtoReader.NoteObject(eventTouched2, source);
					instance = eventTouched2;
				}
				List<float> list = instance.position;
				if (list == null) {
					list = new List<float>();
				}
				// WireType.String here marks a packed block: one length prefix followed by raw
				// four-byte floats, read until the sub-item's length is used up, so a 12-byte
				// block yields three values.
				if (source.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Fixed32, source)) {
						list.Add(source.ReadSingle());
					}
					ProtoReader.EndSubItem(token, source);
				}
				else {
					// Otherwise each float arrived with its own header, so values are read while
					// the following header is field 2 again, as in the selections reader.
					int fieldNumber = source.FieldNumber;
					do {
						list.Add(source.ReadSingle());
					} while (source.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			case 3:
				if (instance == null) {
					sylefen.EventTouched eventTouched2 = new sylefen.EventTouched();
					ProtoReader.NoteObject(eventTouched2, source);
					instance = eventTouched2;
				}
				instance.fieldID = source.ReadInt32();
				continue;
			}
			if (instance == null) {
				sylefen.EventTouched eventTouched2 = new sylefen.EventTouched();
				ProtoReader.NoteObject(eventTouched2, source);
				instance = eventTouched2;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.EventTouched eventTouched2 = new sylefen.EventTouched();
			ProtoReader.NoteObject(eventTouched2, source);
			instance = eventTouched2;
		}
		return instance;
	}

	private static void Write(sylefen.FieldUpdated instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.FieldUpdated)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.FieldUpdated), instance.GetType());
		}
		// A non-null field is written as length-delimited field 1. StartSubItem and EndSubItem
		// bracket the nested Write so the length prefix covers exactly the TField bytes, and the
		// two calls must stay paired.
		sylefen.TField @field = instance.field;
		if (@field != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(@field, dest);
			Write(@field, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field 1 is read as a nested TField message, and everything else is kept as extension data.
	/// </summary>
	private static sylefen.FieldUpdated Read(sylefen.FieldUpdated instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					sylefen.FieldUpdated fieldUpdated = new sylefen.FieldUpdated();
					ProtoReader.NoteObject(fieldUpdated, source);
					instance = fieldUpdated;
				}
				sylefen.FieldUpdated fieldUpdated2 = instance;
				// The current field object is handed to the TField reader as its starting
				// instance.
				sylefen.TField @field = instance.field;
				// StartSubItem limits the reader to this field's length prefix, so the nested
				// reader's header loop stops at the end of the TField bytes rather than at the end
				// of the outer message.
				SubItemToken token = ProtoReader.StartSubItem(source);
				sylefen.TField tField = Read(@field, source);
				ProtoReader.EndSubItem(token, source);
				// A null result leaves the current field untouched.
				if (tField != null) {
					fieldUpdated2.field = tField;
				}
				continue;
			}
			}
			if (instance == null) {
				sylefen.FieldUpdated fieldUpdated3 = new sylefen.FieldUpdated();
				ProtoReader.NoteObject(fieldUpdated3, source);
				instance = fieldUpdated3;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.FieldUpdated fieldUpdated4 = new sylefen.FieldUpdated();
			ProtoReader.NoteObject(fieldUpdated4, source);
			instance = fieldUpdated4;
		}
		return instance;
	}

	/// <summary>
	/// type is written as field 1 when non-zero. Each entry of params is written unpacked as its
	/// own field-2 varint, so params [5, 7] becomes the bytes 10 05 10 07.
	/// </summary>
	private static void Write(sylefen.FireCustomEvent instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.FireCustomEvent)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.FireCustomEvent), instance.GetType());
		}
		int num = instance.type;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		List<int> parameters = instance.@params;
		if (parameters != null) {
			foreach (int item in parameters) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads type from field 1 and params from field 2, accepting either packed or one-per-header
	/// int32 values.
	/// </summary>
	private static sylefen.FireCustomEvent Read(sylefen.FireCustomEvent instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (instance == null) {
					sylefen.FireCustomEvent fireCustomEvent = new sylefen.FireCustomEvent();
					ProtoReader.NoteObject(fireCustomEvent, source);
					instance = fireCustomEvent;
				}
				instance.type = source.ReadInt32();
				continue;
			case 2: {
				if (instance == null) {
					sylefen.FireCustomEvent fireCustomEvent2 = new sylefen.FireCustomEvent();
					ProtoReader.NoteObject(fireCustomEvent2, source);
					instance = fireCustomEvent2;
				}
				List<int> list = instance.@params;
				if (list == null) {
					list = new List<int>();
				}
				// Packed form: varints are read back to back inside the length-delimited block
				// until HasSubValue reports the block exhausted.
				if (source.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source)) {
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				else {
					int fieldNumber = source.FieldNumber;
					do {
						list.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			}
			if (instance == null) {
				sylefen.FireCustomEvent fireCustomEvent3 = new sylefen.FireCustomEvent();
				ProtoReader.NoteObject(fireCustomEvent3, source);
				instance = fireCustomEvent3;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.FireCustomEvent fireCustomEvent4 = new sylefen.FireCustomEvent();
			ProtoReader.NoteObject(fireCustomEvent4, source);
			instance = fireCustomEvent4;
		}
		return instance;
	}

	/// <summary>
	/// Each TCustomEvent in the list becomes its own length-delimited field-1 entry, written
	/// through the TCustomEvent overload inside a paired StartSubItem and EndSubItem.
	/// </summary>
	private static void Write(sylefen.FireMultiCustomEvent instance, ProtoBuf.ProtoWriter dest) {
		if ((object)instance.GetType() != typeof(sylefen.FireMultiCustomEvent)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.FireMultiCustomEvent), instance.GetType());
		}
		List<sylefen.TCustomEvent> customEvents = instance.customEvent;
		if (customEvents != null) {
			foreach (sylefen.TCustomEvent item in customEvents) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a run of field-1 entries, each one a separate TCustomEvent message.
	/// </summary>
	private static sylefen.FireMultiCustomEvent Read(sylefen.FireMultiCustomEvent instance, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1: {
				if (instance == null) {
					sylefen.FireMultiCustomEvent fireMultiCustomEvent = new sylefen.FireMultiCustomEvent();
					ProtoReader.NoteObject(fireMultiCustomEvent, source);
					instance = fireMultiCustomEvent;
				}
				List<sylefen.TCustomEvent> list = instance.customEvent;
				if (list == null) {
					list = new List<sylefen.TCustomEvent>();
				}
				int fieldNumber = source.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Null is passed so each element starts as a new object. Each element is read
					// within its own sub-item so its fields cannot run into the next element's.
					sylefen.TCustomEvent customEvent = Read((sylefen.TCustomEvent)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(customEvent);
				} while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (instance == null) {
				sylefen.FireMultiCustomEvent fireMultiCustomEvent2 = new sylefen.FireMultiCustomEvent();
				ProtoReader.NoteObject(fireMultiCustomEvent2, source);
				instance = fireMultiCustomEvent2;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null) {
			sylefen.FireMultiCustomEvent fireMultiCustomEvent3 = new sylefen.FireMultiCustomEvent();
			ProtoReader.NoteObject(fireMultiCustomEvent3, source);
			instance = fireMultiCustomEvent3;
		}
		return instance;
	}
}
