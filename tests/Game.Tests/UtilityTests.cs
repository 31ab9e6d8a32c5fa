/*
 * Unit tests for packet serialization, the byte order of frame lengths and the XML child readers.
 * They run no player loop, so the class sits outside the PlayerLoop collection.
 */
using System.IO;
using System.Xml;
using sylefen;
using Xunit;

namespace Game.Tests
{
	public class UtilityTests
	{
		[Fact]
		public void LoginResultSurvivesThePacketRoundTrip()
		{
			Packet packet = new Packet();
			packet.type = Packet.Type.LoginResult;
			packet.time = 1234L;
			LoginResult result = new LoginResult();
			result.status = -8;
			result.message = "version";
			result.xigncodeSeed = "seed";
			result.keyValues.Add(new TKeyValue { key = "Pet_Enabled", value = "true" });
			// The result rides on the packet as its payload, and GetExtensible reads it back after
			// the round trip.
			Utility.AppendValue(packet, result);

			Packet read = Utility.DeserializePacket(Utility.SerializePacket(packet));
			LoginResult readResult = Utility.GetExtensible<LoginResult>(read);

			Assert.Equal(Packet.Type.LoginResult, read.type);
			Assert.Equal(1234L, read.time);
			Assert.NotNull(readResult);
			Assert.Equal(-8, readResult.status);
			Assert.Equal("version", readResult.message);
			Assert.Equal("seed", readResult.xigncodeSeed);
			// The key-value list is turned into a map, and the "true" string reads back as a
			// boolean.
			Assert.True(readResult.keyValues.ToMap()["Pet_Enabled"].BoolValue());
		}

		[Fact]
		public void PacketWithoutPayloadGivesNoMessage()
		{
			Packet packet = new Packet();
			packet.type = Packet.Type.Ping;

			Packet read = Utility.DeserializePacket(Utility.SerializePacket(packet));

			// A packet sent with no payload gives null when a payload type is asked for.
			Assert.Null(Utility.GetExtensible<SyncPing>(read));
		}

		[Fact]
		public void FrameLengthIsWrittenBigEndian()
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			// BinaryWriter writes little-endian, so the swapped value comes out as bytes 1, 2, 3,
			// 4; swapping what is read back restores 0x01020304.
			writer.Write(Utility.convertEndian(0x01020304));
			writer.Flush();

			Assert.Equal(new byte[] { 1, 2, 3, 4 }, stream.ToArray());
			Assert.Equal(0x01020304, Utility.convertEndian(new BinaryReader(new MemoryStream(stream.ToArray())).ReadInt32()));
		}

		[Fact]
		public void ChildReadersParseValuesAndFallBackToDefaults()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml("<Data><Unit id=\"7\"><name>Oni</name><hp>120</hp><scale>1.5</scale><isBoss>true</isBoss><visible>N</visible><bad>x</bad></Unit></Data>");
			XmlNode node = document.SelectSingleNode(Constants.XML_PATH);

			Assert.Equal("Oni", Utility.GetChildText(node, "name"));
			Assert.Null(Utility.GetChildText(node, "prefab"));
			Assert.Equal("Idle", Utility.GetChildText(node, "actionName", "Idle"));
			Assert.Equal(120, Utility.GetChildInt(node, "hp"));
			Assert.Equal(-1, Utility.GetChildInt(node, "exp", -1));
			// A missing child and one that does not parse as a number ("x") both give the default
			// −1.
			Assert.Equal(-1, Utility.GetChildInt(node, "bad", -1));
			Assert.Equal(1.5f, Utility.GetChildFloat(node, "scale"));
			Assert.Equal(1f, Utility.GetChildFloat(node, "YScaleRatio", 1f));
			Assert.True(Utility.GetChildBoolean(node, "isBoss"));
			// "N" reads as false even when the default is true, while a missing child gives the
			// default.
			Assert.False(Utility.GetChildBoolean(node, "visible", true));
			Assert.True(Utility.GetChildBoolean(node, "useUnitEffect", true));
			Assert.Equal(7, Utility.GetAttributeInt(node, "id", -1));
		}
	}
}
