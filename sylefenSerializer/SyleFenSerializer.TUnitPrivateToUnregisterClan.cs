/*
 * Encodes and decodes a set of sylefen message types with protobuf-net, as typed Write and Read
 * overloads on the serializer model. Each Write checks the exact runtime type, writes its
 * non-default fields in field-number order with a tag and wire type, nests sub-messages between
 * StartSubItem and EndSubItem, and finally re-emits stored extension data. Each Read loops over
 * field headers until the current message or sub-item ends, creates its target lazily, assigns
 * known fields, and sends unknown field numbers to extension data so a later Write can put them
 * back. Nested messages are read by calling the nested type's Read inside a sub-item token,
 * passing the existing child so new data merges into it. Zero, false, null and empty values are
 * never written, so reading into a reused instance leaves those fields as they were.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SyleFenSerializer : TypeModel {
  /// <summary>
  /// Fills a TUnitPrivate from the reader, or creates one if instance is null, and returns it.
  /// Fields 1 to 5 map to skillPoint, statAtt, statDex, statInt and statVit, all read as varint
  /// int32. If a field appears twice, the later value overwrites the earlier one.
  /// </summary>
  private static sylefen.TUnitPrivate Read(sylefen.TUnitPrivate instance, global::ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, which ends
    // the loop. It consumes the tag, so each branch must consume that field's value before the
    // next iteration.
    while ((num = source.ReadFieldHeader()) > 0) {
      // The nested inequality tests act as a switch on the field number. Any number other than 1
      // to 5 falls through to the innermost branch and is kept as extension data.
      if (num != 1) {
        if (num != 2) {
          if (num != 3) {
            if (num != 4) {
              if (num != 5) {
                // The object is created only when the first field arrives. If the caller passed an
                // existing instance, fields are merged into it rather than into a fresh one.
                if (instance == null) {
                  sylefen.TUnitPrivate obj = new sylefen.TUnitPrivate();
                  // The new object is registered with the reader before any of its fields are
                  // read, so the reader knows about it while its contents are still being decoded.
                  global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                  instance = obj;
                }
                // The unknown field's bytes are stored on the instance instead of being dropped.
                // The matching Write can then emit them again, so round-tripping through this code
                // keeps fields it does not understand.
                source.AppendExtensionData(instance);
              }
              else {
                if (instance == null) {
                  sylefen.TUnitPrivate obj = new sylefen.TUnitPrivate();
                  global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                  instance = obj;
                }
                instance.statVit = source.ReadInt32();
              }
            }
            else {
              if (instance == null) {
                sylefen.TUnitPrivate obj = new sylefen.TUnitPrivate();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                instance = obj;
              }
              instance.statInt = source.ReadInt32();
            }
          }
          else {
            if (instance == null) {
              sylefen.TUnitPrivate obj = new sylefen.TUnitPrivate();
              global::ProtoBuf.ProtoReader.NoteObject(obj, source);
              instance = obj;
            }
            instance.statDex = source.ReadInt32();
          }
        }
        else {
          if (instance == null) {
            sylefen.TUnitPrivate obj = new sylefen.TUnitPrivate();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          }
          instance.statAtt = source.ReadInt32();
        }
      }
      else {
        if (instance == null) {
          sylefen.TUnitPrivate obj = new sylefen.TUnitPrivate();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        instance.skillPoint = source.ReadInt32();
      }
    }
    // An empty payload, such as a zero-length sub-item, skips the loop entirely. This fallback
    // still returns a default TUnitPrivate instead of null, so callers merging the result can rely
    // on a non-null value.
    if (instance == null) {
      global::sylefen.TUnitPrivate obj = new global::sylefen.TUnitPrivate();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes TUnitSettings as repeated field 1 holding quickSkillIDs, followed by any extension
  /// data.
  /// </summary>
  private static void Write(sylefen.TUnitSettings instance, global::ProtoBuf.ProtoWriter dest) {
    // Only the exact type is accepted. A subclass instance throws here, because this writer knows
    // only the base type's fields and would silently lose anything the subclass adds.
    if (instance.GetType() != typeof(global::sylefen.TUnitSettings)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.TUnitSettings), instance.GetType());
    }
    // A null list writes nothing and an empty list writes nothing, so on the wire the two cannot
    // be told apart.
    global::System.Collections.Generic.List<int> list = instance.quickSkillIDs;
    if (list != null) {
      global::System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
      while (enumerator.MoveNext()) {
        int current = enumerator.Current;
        // Elements are written unpacked, each with its own header. For example, the list [7, 9]
        // produces tag 8 (field 1 shifted left by 3, wire type 0), the varint 7, then tag 8 again
        // and the varint 9.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
      }
    }
    // Extension data goes last, after all known fields, so any unknown fields captured by Read
    // come back out after the fields this code does know.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads TUnitSettings, collecting field 1 values as int32 into a list, and keeps every other
  /// field as extension data.
  /// </summary>
  private static sylefen.TUnitSettings Read(sylefen.TUnitSettings instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.TUnitSettings obj = new sylefen.TUnitSettings();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.TUnitSettings obj = new sylefen.TUnitSettings();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // Each occurrence of field 1 appends to the list rather than replacing it, so repeated or
        // split runs of the field accumulate.
        global::System.Collections.Generic.List<int> list = instance.quickSkillIDs;
        if (list == null) {
          list = new global::System.Collections.Generic.List<int>();
        }
        // Wire type String means the sender packed the values: one length-prefixed block of
        // back-to-back varints. HasSubValue keeps returning true until that block is used up, and
        // EndSubItem then moves the reader past it.
        if (source.WireType == global::ProtoBuf.WireType.String) {
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
            list.Add(source.ReadInt32());
          }
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        }
        else {
          // This branch handles the unpacked form. The first value's header has already been
          // consumed by the outer loop.
          int fieldNumber = source.FieldNumber;
          // TryReadFieldHeader consumes the next header only if it carries the same field number,
          // so a run such as 1,1,1 is read here in one pass. Any other header is left for the
          // outer loop to read.
          do {
            list.Add(source.ReadInt32());
          }
          while (source.TryReadFieldHeader(fieldNumber));
        }
      }
    }
    // As with the other readers, a message with no fields still yields a non-null default object.
    if (instance == null) {
      global::sylefen.TUnitSettings obj = new global::sylefen.TUnitSettings();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnequipItem as field 1, dataID, followed by any extension data.
  /// </summary>
  private static void Write(sylefen.UnequipItem instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnequipItem)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnequipItem), instance.GetType());
    }
    int dataID = instance.dataID;
    // A dataID of 0 is skipped and never written. A reader that merges into an existing object
    // therefore keeps that object's previous dataID instead of resetting it to 0.
    if (dataID != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      // WriteInt32 uses the standard protobuf int32 varint, so a negative value such as -1 is
      // sign-extended and takes ten bytes on the wire.
      global::ProtoBuf.ProtoWriter.WriteInt32(dataID, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnequipItem: field 1 becomes dataID, and every other field number is stored as extension
  /// data.
  /// </summary>
  private static sylefen.UnequipItem Read(sylefen.UnequipItem instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.UnequipItem obj = new sylefen.UnequipItem();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.UnequipItem obj = new sylefen.UnequipItem();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // A repeated field 1 overwrites dataID, so the last occurrence on the wire wins.
        instance.dataID = source.ReadInt32();
      }
    }
    if (instance == null) {
      global::sylefen.UnequipItem obj = new global::sylefen.UnequipItem();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnequipItemResult as status (1, varint), message (2, length-delimited string) and
  /// player (3, nested message), each only when it is non-default.
  /// </summary>
  private static void Write(sylefen.UnequipItemResult instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnequipItemResult)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnequipItemResult), instance.GetType());
    }
    int status = instance.status;
    if (status != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(status, dest);
    }
    string message = instance.message;
    // Both null and empty message are skipped, so after a round trip an empty message is only
    // present if the receiving object already held one.
    if (message != null && message != "") {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(message, dest);
    }
    global::sylefen.TPlayer player = instance.player;
    if (player != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
      // The player's bytes go between StartSubItem and EndSubItem, which together produce the
      // length prefix for field 3. The overload chosen for player is selected by its static type,
      // TPlayer.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(player, dest);
      Write(player, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnequipItemResult, merging into instance when one is given. Fields 1, 2 and 3 map to
  /// status, message and player.
  /// </summary>
  private static sylefen.UnequipItemResult Read(sylefen.UnequipItemResult instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (num != 2) {
          if (num != 3) {
            if (instance == null) {
              sylefen.UnequipItemResult obj = new sylefen.UnequipItemResult();
              global::ProtoBuf.ProtoReader.NoteObject(obj, source);
              instance = obj;
            }
            source.AppendExtensionData(instance);
          }
          else {
            if (instance == null) {
              sylefen.UnequipItemResult obj = new sylefen.UnequipItemResult();
              global::ProtoBuf.ProtoReader.NoteObject(obj, source);
              instance = obj;
            }
            // target is a separate copy of the reference, taken after instance has been set, and
            // the nested Read receives the current player so its fields merge into that object.
            sylefen.UnequipItemResult target = instance;
            sylefen.TPlayer existingPlayer = instance.player;
            // StartSubItem limits the reader to player's length-prefixed bytes. The TPlayer Read
            // therefore sees its header loop end at the sub-item boundary rather than at the end
            // of the outer message.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::sylefen.TPlayer tPlayer = Read(existingPlayer, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            // player is replaced only when the nested Read returns a non-null object.
            if (tPlayer != null) {
              target.player = tPlayer;
            }
          }
        }
        else {
          if (instance == null) {
            sylefen.UnequipItemResult obj = new sylefen.UnequipItemResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          }
          sylefen.UnequipItemResult target = instance;
          // message is assigned only when ReadString gives a non-null string.
          string message = source.ReadString();
          if (message != null) {
            target.message = message;
          }
        }
      }
      else {
        if (instance == null) {
          sylefen.UnequipItemResult obj = new sylefen.UnequipItemResult();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        instance.status = source.ReadInt32();
      }
    }
    if (instance == null) {
      global::sylefen.UnequipItemResult obj = new global::sylefen.UnequipItemResult();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitAttacked as fields 1 to 8 in order: attackerID, knockback, position, attackedID,
  /// skillID, backAttacked, direction and isCritical. Each scalar is written only when it is
  /// non-zero or true.
  /// </summary>
  private static void Write(sylefen.UnitAttacked instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitAttacked)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitAttacked), instance.GetType());
    }
    int attackerID = instance.attackerID;
    if (attackerID != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(attackerID, dest);
    }
    bool knockback = instance.knockback;
    // A bool is written only when true. false is expressed by leaving the field out, and the
    // reader then keeps whatever value the target already held.
    if (knockback) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(knockback, dest);
    }
    global::System.Collections.Generic.List<float> list = instance.position;
    if (list != null) {
      global::System.Collections.Generic.List<float>.Enumerator enumerator = list.GetEnumerator();
      while (enumerator.MoveNext()) {
        float current = enumerator.Current;
        // Each float in position is written unpacked as field 3 with wire type Fixed32. For
        // example, [1.5, 2.0] produces tag 29 (3 shifted left by 3, plus 5) followed by four
        // bytes, then the same again for the second value, ten bytes in all.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(current, dest);
      }
    }
    int attackedID = instance.attackedID;
    if (attackedID != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(attackedID, dest);
    }
    int skillID = instance.skillID;
    if (skillID != 0) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(skillID, dest);
    }
    bool backAttacked = instance.backAttacked;
    if (backAttacked) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(backAttacked, dest);
    }
    // direction follows the same unpacked Fixed32 layout as position, under field 7 instead of
    // field 3.
    global::System.Collections.Generic.List<float> list2 = instance.direction;
    if (list2 != null) {
      global::System.Collections.Generic.List<float>.Enumerator enumerator2 = list2.GetEnumerator();
      while (enumerator2.MoveNext()) {
        float current2 = enumerator2.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(current2, dest);
      }
    }
    bool isCritical = instance.isCritical;
    if (isCritical) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(isCritical, dest);
    }
    // Extension data is appended after field 8, whatever field numbers it holds.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitAttacked, merging into instance if one is given. Fields 3 and 7 are float lists that
  /// accept both the packed and the unpacked encoding; every other known field is a scalar where
  /// the last occurrence wins.
  /// </summary>
  private static sylefen.UnitAttacked Read(sylefen.UnitAttacked instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (num != 2) {
          if (num != 3) {
            if (num != 4) {
              if (num != 5) {
                if (num != 6) {
                  if (num != 7) {
                    if (num != 8) {
                      if (instance == null) {
                        sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                      }
                      source.AppendExtensionData(instance);
                    }
                    else {
                      if (instance == null) {
                        sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                        instance = obj;
                      }
                      instance.isCritical = source.ReadBoolean();
                    }
                  }
                  else {
                    if (instance == null) {
                      sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
                      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                      instance = obj;
                    }
                    // Each occurrence of field 7 appends to the list, so values arriving in
                    // several packed blocks, or in a mix of packed and unpacked entries, all end
                    // up in the list in wire order.
                    global::System.Collections.Generic.List<float> list = instance.direction;
                    if (list == null) {
                      list = new global::System.Collections.Generic.List<float>();
                    }
                    // In the packed form, HasSubValue is told to expect Fixed32 entries, so each
                    // loop iteration reads exactly four bytes until the block's length is used up.
                    if (source.WireType == global::ProtoBuf.WireType.String) {
                      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                      while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, source)) {
                        list.Add(source.ReadSingle());
                      }
                      global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    else {
                      // In the unpacked form, the loop keeps reading while the next header is
                      // still field 7.
                      int fieldNumber = source.FieldNumber;
                      do {
                        list.Add(source.ReadSingle());
                      }
                      while (source.TryReadFieldHeader(fieldNumber));
                    }
                  }
                }
                else {
                  if (instance == null) {
                    sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
                    global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    instance = obj;
                  }
                  instance.backAttacked = source.ReadBoolean();
                }
              }
              else {
                if (instance == null) {
                  sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
                  global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                  instance = obj;
                }
                instance.skillID = source.ReadInt32();
              }
            }
            else {
              if (instance == null) {
                sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                instance = obj;
              }
              instance.attackedID = source.ReadInt32();
            }
          }
          else {
            if (instance == null) {
              sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
              global::ProtoBuf.ProtoReader.NoteObject(obj, source);
              instance = obj;
            }
            // position is decoded the same way as direction, with field 3 as the number that
            // TryReadFieldHeader matches.
            global::System.Collections.Generic.List<float> list2 = instance.position;
            if (list2 == null) {
              list2 = new global::System.Collections.Generic.List<float>();
            }
            if (source.WireType == global::ProtoBuf.WireType.String) {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, source)) {
                list2.Add(source.ReadSingle());
              }
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            else {
              int fieldNumber = source.FieldNumber;
              do {
                list2.Add(source.ReadSingle());
              }
              while (source.TryReadFieldHeader(fieldNumber));
            }
          }
        }
        else {
          if (instance == null) {
            sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          }
          instance.knockback = source.ReadBoolean();
        }
      }
      else {
        if (instance == null) {
          sylefen.UnitAttacked obj = new sylefen.UnitAttacked();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        instance.attackerID = source.ReadInt32();
      }
    }
    // A UnitAttacked with no fields on the wire comes back as a default object, not null.
    if (instance == null) {
      global::sylefen.UnitAttacked obj = new global::sylefen.UnitAttacked();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitJoined as one nested TUnit under field 1, length-delimited, followed by any
  /// extension data. A null unit writes only the extension data.
  /// </summary>
  private static void Write(sylefen.UnitJoined instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitJoined)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitJoined), instance.GetType());
    }
    global::sylefen.TUnit unit = instance.unit;
    if (unit != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unit, dest);
      Write(unit, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitJoined: field 1 is a nested TUnit that is merged into the existing unit, and every
  /// other field is stored as extension data.
  /// </summary>
  private static sylefen.UnitJoined Read(sylefen.UnitJoined instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.UnitJoined obj = new sylefen.UnitJoined();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.UnitJoined obj = new sylefen.UnitJoined();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // The existing unit is handed to the TUnit Read, so several field 1 occurrences merge into
        // one object. unit is replaced only when that Read returns a non-null result.
        sylefen.UnitJoined target = instance;
        sylefen.TUnit existingUnit = instance.unit;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::sylefen.TUnit tUnit = Read(existingUnit, source);
        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        if (tUnit != null) {
          target.unit = tUnit;
        }
      }
    }
    if (instance == null) {
      global::sylefen.UnitJoined obj = new global::sylefen.UnitJoined();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitLeft with the same layout as UnitJoined: the nested unit under field 1, then
  /// extension data.
  /// </summary>
  private static void Write(sylefen.UnitLeft instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitLeft)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitLeft), instance.GetType());
    }
    global::sylefen.TUnit unit = instance.unit;
    if (unit != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unit, dest);
      Write(unit, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitLeft with the same merge rules as UnitJoined: field 1 merges into unit, and anything
  /// else becomes extension data.
  /// </summary>
  private static sylefen.UnitLeft Read(sylefen.UnitLeft instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.UnitLeft obj = new sylefen.UnitLeft();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.UnitLeft obj = new sylefen.UnitLeft();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // The sub-item token must be closed by EndSubItem after the nested Read. That call moves
        // the reader past the nested bytes and restores the outer message's limit.
        sylefen.UnitLeft target = instance;
        sylefen.TUnit existingUnit = instance.unit;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::sylefen.TUnit tUnit = Read(existingUnit, source);
        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        if (tUnit != null) {
          target.unit = tUnit;
        }
      }
    }
    if (instance == null) {
      global::sylefen.UnitLeft obj = new global::sylefen.UnitLeft();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitMove as the nested unit under field 1, then extension data.
  /// </summary>
  private static void Write(sylefen.UnitMove instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitMove)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitMove), instance.GetType());
    }
    global::sylefen.TUnit unit = instance.unit;
    if (unit != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unit, dest);
      Write(unit, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitMove. Field 1 is merged into the existing unit, and other fields are kept as
  /// extension data.
  /// </summary>
  private static sylefen.UnitMove Read(sylefen.UnitMove instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.UnitMove obj = new sylefen.UnitMove();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.UnitMove obj = new sylefen.UnitMove();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // unit is replaced only when the nested Read returns a non-null object.
        sylefen.UnitMove target = instance;
        sylefen.TUnit existingUnit = instance.unit;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::sylefen.TUnit tUnit = Read(existingUnit, source);
        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        if (tUnit != null) {
          target.unit = tUnit;
        }
      }
    }
    if (instance == null) {
      global::sylefen.UnitMove obj = new global::sylefen.UnitMove();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitMoveShort. Unlike the unit messages, it nests a TMove under field 1 instead of a
  /// TUnit.
  /// </summary>
  private static void Write(sylefen.UnitMoveShort instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitMoveShort)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitMoveShort), instance.GetType());
    }
    global::sylefen.TMove move = instance.move;
    if (move != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(move, dest);
      Write(move, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitMoveShort, merging field 1 into the existing move through the TMove overload.
  /// </summary>
  private static sylefen.UnitMoveShort Read(sylefen.UnitMoveShort instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.UnitMoveShort obj = new sylefen.UnitMoveShort();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.UnitMoveShort obj = new sylefen.UnitMoveShort();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // move is passed in so the nested Read can merge into it, and the field is updated only
        // when that Read's result is non-null.
        sylefen.UnitMoveShort target = instance;
        sylefen.TMove existingMove = instance.move;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::sylefen.TMove tMove = Read(existingMove, source);
        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        if (tMove != null) {
          target.move = tMove;
        }
      }
    }
    if (instance == null) {
      global::sylefen.UnitMoveShort obj = new global::sylefen.UnitMoveShort();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitSpawned as the nested unit under field 1, then extension data.
  /// </summary>
  private static void Write(sylefen.UnitSpawned instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitSpawned)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitSpawned), instance.GetType());
    }
    global::sylefen.TUnit unit = instance.unit;
    if (unit != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unit, dest);
      Write(unit, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitSpawned. Field 1 merges into unit, and every other field is kept as extension data.
  /// </summary>
  private static sylefen.UnitSpawned Read(sylefen.UnitSpawned instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (instance == null) {
          sylefen.UnitSpawned obj = new sylefen.UnitSpawned();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        source.AppendExtensionData(instance);
      }
      else {
        if (instance == null) {
          sylefen.UnitSpawned obj = new sylefen.UnitSpawned();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // The nested read is bounded by the sub-item token, and unit is replaced only when the
        // nested Read returns a non-null result.
        sylefen.UnitSpawned target = instance;
        sylefen.TUnit existingUnit = instance.unit;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::sylefen.TUnit tUnit = Read(existingUnit, source);
        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        if (tUnit != null) {
          target.unit = tUnit;
        }
      }
    }
    if (instance == null) {
      global::sylefen.UnitSpawned obj = new global::sylefen.UnitSpawned();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// Writes UnitUpdated as the nested unit under field 1, plus fixPosition under field 2 when it is
  /// true.
  /// </summary>
  private static void Write(sylefen.UnitUpdated instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnitUpdated)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnitUpdated), instance.GetType());
    }
    global::sylefen.TUnit unit = instance.unit;
    if (unit != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unit, dest);
      Write(unit, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // fixPosition is written only when true, so a false value never appears on the wire.
    bool fixPosition = instance.fixPosition;
    if (fixPosition) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(fixPosition, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnitUpdated. Field 1 merges into unit, field 2 sets fixPosition, and any other field
  /// becomes extension data.
  /// </summary>
  private static sylefen.UnitUpdated Read(sylefen.UnitUpdated instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      if (num != 1) {
        if (num != 2) {
          if (instance == null) {
            sylefen.UnitUpdated obj = new sylefen.UnitUpdated();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          }
          source.AppendExtensionData(instance);
        }
        else {
          if (instance == null) {
            sylefen.UnitUpdated obj = new sylefen.UnitUpdated();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          }
          // An explicit false on the wire does reset fixPosition here, even though the matching
          // Write never sends false.
          instance.fixPosition = source.ReadBoolean();
        }
      }
      else {
        if (instance == null) {
          sylefen.UnitUpdated obj = new sylefen.UnitUpdated();
          global::ProtoBuf.ProtoReader.NoteObject(obj, source);
          instance = obj;
        }
        // The unit branch follows the same bounded merge as the other unit messages, replacing
        // unit only when the nested Read returns non-null.
        sylefen.UnitUpdated target = instance;
        sylefen.TUnit existingUnit = instance.unit;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::sylefen.TUnit tUnit = Read(existingUnit, source);
        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
        if (tUnit != null) {
          target.unit = tUnit;
        }
      }
    }
    if (instance == null) {
      global::sylefen.UnitUpdated obj = new global::sylefen.UnitUpdated();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
  /// <summary>
  /// UnregisterClan has no known fields, so its encoding consists only of whatever extension data
  /// it carries.
  /// </summary>
  private static void Write(sylefen.UnregisterClan instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::sylefen.UnregisterClan)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::sylefen.UnregisterClan), instance.GetType());
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads UnregisterClan. It recognises no field numbers, so every field present is stored as
  /// extension data.
  /// </summary>
  private static sylefen.UnregisterClan Read(sylefen.UnregisterClan instance, global::ProtoBuf.ProtoReader source) {
    int num;
    // Each header that arrives, whatever its number, goes straight to extension data. The first
    // one also creates the instance when none was given.
    while ((num = source.ReadFieldHeader()) > 0) {
      if (instance == null) {
        sylefen.UnregisterClan obj = new sylefen.UnregisterClan();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        instance = obj;
      }
      source.AppendExtensionData(instance);
    }
    // A message with no fields returns a new default UnregisterClan rather than null.
    if (instance == null) {
      global::sylefen.UnregisterClan obj = new global::sylefen.UnregisterClan();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    }
    return instance;
  }
}
