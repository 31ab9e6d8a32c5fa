// Stand-in for the game server (the real one is not available here): the wire format shared with the client's GameClient.
using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using sylefen;

namespace GameServer
{
	// One frame = 4-byte big-endian length of the body, then the body with every byte XOR 0x78.
	// The body is a protobuf sylefen.Packet whose message rides as an extension field of the Packet.
	public static class PacketCodec
	{
		public const byte XOR_KEY = 0x78;

		static readonly TypeModel model = new SyleFenSerializer();

		public static TypeModel Model { get { return model; } }

		public static int ExtensionTag(Packet packet)
		{
			return (int)packet.type;
		}

		public static Packet Make(Packet.Type type, IExtensible message, long time)
		{
			Packet packet = new Packet();
			packet.type = type;
			packet.time = time;
			if (message != null)
			{
				Extensible.AppendValue(model, packet, ExtensionTag(packet), DataFormat.Default, message);
			}
			return packet;
		}

		public static object GetMessage(Packet packet, Type messageType)
		{
			object value;
			if (Extensible.TryGetValue(model, messageType, packet, ExtensionTag(packet), DataFormat.Default, true, out value))
			{
				return value;
			}
			return null;
		}

		public static T GetMessage<T>(Packet packet) where T : class
		{
			return GetMessage(packet, typeof(T)) as T;
		}

		public static byte[] Encode(Packet packet)
		{
			byte[] body;
			using (MemoryStream stream = new MemoryStream())
			{
				model.Serialize(stream, packet);
				body = stream.ToArray();
			}

			byte[] frame = new byte[body.Length + 4];
			frame[0] = (byte)(body.Length >> 24);
			frame[1] = (byte)(body.Length >> 16);
			frame[2] = (byte)(body.Length >> 8);
			frame[3] = (byte)body.Length;
			for (int i = 0; i < body.Length; i++)
			{
				frame[i + 4] = (byte)(body[i] ^ XOR_KEY);
			}
			return frame;
		}

		// Reads one frame; null at the end of the stream.
		public static Packet Read(Stream stream)
		{
			byte[] header = ReadExactly(stream, 4);
			if (header == null)
			{
				return null;
			}

			int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
			byte[] body = ReadExactly(stream, length);
			if (body == null)
			{
				return null;
			}

			for (int i = 0; i < body.Length; i++)
			{
				body[i] ^= XOR_KEY;
			}

			using (MemoryStream ms = new MemoryStream(body))
			{
				return (Packet)model.Deserialize(ms, null, typeof(Packet));
			}
		}

		static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			int offset = 0;
			while (offset < count)
			{
				int read = stream.Read(buffer, offset, count - offset);
				if (read <= 0)
				{
					return null;
				}
				offset += read;
			}
			return buffer;
		}
	}
}
