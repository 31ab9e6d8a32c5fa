// Stand-in for Kernys.Bson's SimpleBSON reader (BSONValue, BSONObject, BSONArray; not available here): reads a BSON document.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Kernys.Bson
{
	public class BSONValue
	{
		internal enum ValueType { None, Double, String, Object, Array, Binary, Boolean, Null, Int32, Int64 }

		readonly ValueType valueType;
		readonly object mValue;

		internal BSONValue(ValueType type, object value)
		{
			valueType = type;
			mValue = value;
		}

		public bool isNone { get { return valueType == ValueType.None; } }

		public virtual BSONValue this[string key] { get { return None; } }
		public virtual BSONValue this[int index] { get { return None; } }

		public string stringValue { get { return mValue as string; } }
		public byte[] binaryValue { get { return mValue as byte[]; } }
		public bool boolValue { get { return mValue is bool && (bool)mValue; } }

		public int int32Value
		{
			get
			{
				if (mValue is int) return (int)mValue;
				if (mValue is long) return (int)(long)mValue;
				if (mValue is double) return (int)(double)mValue;
				return 0;
			}
		}

		public double doubleValue
		{
			get
			{
				if (mValue is double) return (double)mValue;
				if (mValue is int) return (int)mValue;
				if (mValue is long) return (long)mValue;
				return 0.0;
			}
		}

		internal static BSONValue None { get { return new BSONValue(ValueType.None, null); } }
	}

	public class BSONObject : BSONValue
	{
		internal readonly Dictionary<string, BSONValue> items = new Dictionary<string, BSONValue>();

		internal BSONObject() : base(ValueType.Object, null) { }

		public override BSONValue this[string key]
		{
			get
			{
				BSONValue v;
				return items.TryGetValue(key, out v) ? v : None;
			}
		}
	}

	public class BSONArray : BSONValue
	{
		internal readonly List<BSONValue> items = new List<BSONValue>();

		internal BSONArray() : base(ValueType.Array, null) { }

		public int Count { get { return items.Count; } }

		public override BSONValue this[int index] { get { return items[index]; } }
	}

	public static class SimpleBSON
	{
		/// <summary>
		/// Only loading is offered here; Kernys.Bson's SimpleBSON can also write a BSONObject back
		/// to bytes with Dump.
		/// </summary>
		public static BSONObject Load(byte[] buf)
		{
			using (BinaryReader reader = new BinaryReader(new MemoryStream(buf)))
				return (BSONObject)ReadDocument(reader, false);
		}

		static BSONValue ReadDocument(BinaryReader reader, bool isArray)
		{
			BSONObject obj = isArray ? null : new BSONObject();
			BSONArray arr = isArray ? new BSONArray() : null;
			long end = reader.BaseStream.Position + reader.ReadInt32();
			while (reader.BaseStream.Position < end - 1)
			{
				byte type = reader.ReadByte();
				if (type == 0) break;
				string name = ReadCString(reader);
				BSONValue v = ReadElement(reader, type);
				if (isArray) arr.items.Add(v);
				else obj.items[name] = v;
			}
			reader.BaseStream.Position = end;
			return isArray ? (BSONValue)arr : obj;
		}

		static BSONValue ReadElement(BinaryReader reader, byte type)
		{
			switch (type)
			{
				case 0x01: return new BSONValue(BSONValue.ValueType.Double, reader.ReadDouble());
				case 0x02:
					int len = reader.ReadInt32();
					string s = Encoding.UTF8.GetString(reader.ReadBytes(len), 0, len - 1);
					return new BSONValue(BSONValue.ValueType.String, s);
				case 0x03: return ReadDocument(reader, false);
				case 0x04: return ReadDocument(reader, true);
				case 0x05:
					int blen = reader.ReadInt32();
					reader.ReadByte();
					return new BSONValue(BSONValue.ValueType.Binary, reader.ReadBytes(blen));
				case 0x08: return new BSONValue(BSONValue.ValueType.Boolean, reader.ReadByte() != 0);
				// Type 0x09 is BSON's UTC datetime, milliseconds since the Unix epoch; this stub
				// stores it as an Int64 value and builds no DateTime from it, so callers reach it
				// only through int32Value or doubleValue.
				case 0x09: return new BSONValue(BSONValue.ValueType.Int64, reader.ReadInt64());
				case 0x0A: return new BSONValue(BSONValue.ValueType.Null, null);
				case 0x10: return new BSONValue(BSONValue.ValueType.Int32, reader.ReadInt32());
				case 0x12: return new BSONValue(BSONValue.ValueType.Int64, reader.ReadInt64());
				default: throw new InvalidDataException("BSON element type " + type + " is not supported");
			}
		}

		static string ReadCString(BinaryReader reader)
		{
			List<byte> bytes = new List<byte>();
			byte b;
			while ((b = reader.ReadByte()) != 0) bytes.Add(b);
			return Encoding.UTF8.GetString(bytes.ToArray());
		}
	}
}
