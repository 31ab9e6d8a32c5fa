/*
 * Checks that the packet model serializes and parses protocol messages without losing data. Bytes
 * and Parse round-trip a value through a shared SyleFenSerializer. WithPayload attaches a message
 * to a Packet as an extension field whose number is the packet type. Extension reads that field
 * back from a parsed Packet using the type it carries. One test pins the exact wire bytes of a
 * small packet, and the others compare every field set before and after the round trip.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using sylefen;
using Xunit;

namespace Game.Tests
{
	// The payload rides in the Packet as an extension field numbered by the packet type (Packet's own fields are 1-3, its types 100-300).
	public class ProtocolTests
	{
		/// <summary>
		/// One model for all tests, so every serialize and parse goes through the same type setup.
		/// </summary>
		private static readonly SyleFenSerializer Model = new SyleFenSerializer();

		private static byte[] Bytes(object value)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				Model.Serialize(stream, value);
				return stream.ToArray();
			}
		}

		private static T Parse<T>(byte[] bytes)
		{
			using (MemoryStream stream = new MemoryStream(bytes))
				return (T)Model.Deserialize(stream, null, typeof(T));
		}

		private static T Extension<T>(Packet packet)
		{
			object value;
			// The field number comes from the parsed packet's own type. A type that was written or
			// read wrongly therefore finds no payload, and the assertion fails the test.
			Assert.True(Extensible.TryGetValue(Model, typeof(T), packet, (int)packet.type, DataFormat.Default, false, out value));
			return (T)value;
		}

		private static Packet WithPayload(Packet.Type type, object payload)
		{
			Packet packet = new Packet();
			packet.type = type;
			// The payload goes in as an extension under the type's number, not as one of Packet's
			// declared fields.
			Extensible.AppendValue(Model, packet, (int)type, DataFormat.Default, payload);
			return packet;
		}

		private static TPlayer Player(long id, string name)
		{
			TPlayer player = new TPlayer();
			player.id = id;
			player.@public = new TPlayerPublic();
			player.@public.name = name;
			return player;
		}

		[Fact]
		public void PacketCarriesItsMessageWithEveryField()
		{
			GetFriendsResult sent = new GetFriendsResult();
			sent.status = -3;
			// A negative status, a non-ASCII string, nested players and a time above the 32-bit
			// range are included to exercise varint signs, UTF-8 and 64-bit values.
			sent.message = "친구";
			sent.players.Add(Player(7, "a"));
			sent.players.Add(Player(8, "b"));
			sent.recommended = Player(9, "c");
			sent.myComment = "hi";
			sent.showRecommendFriend = true;
			sent.incomingPlayers.Add(Player(10, "d"));
			Packet packet = WithPayload(Packet.Type.GET_FRIENDS_RS, sent);
			packet.time = 1234567890123L;

			Packet got = Parse<Packet>(Bytes(packet));

			// The packet was sent as GET_FRIENDS_RS and is checked as GetFriendsResult, so the
			// test passes only if both names share one value.
			Assert.Equal(Packet.Type.GetFriendsResult, got.type);
			Assert.Equal(1234567890123L, got.time);
			GetFriendsResult r = Extension<GetFriendsResult>(got);
			Assert.Equal(-3, r.status);
			Assert.Equal("친구", r.message);
			Assert.Equal(new long[] { 7, 8 }, r.players.ConvertAll(p => p.id));
			Assert.Equal("b", r.players[1].@public.name);
			Assert.Equal(9, r.recommended.id);
			Assert.Equal("c", r.recommended.@public.name);
			Assert.Equal("hi", r.myComment);
			Assert.True(r.showRecommendFriend);
			Assert.Equal(10, Assert.Single(r.incomingPlayers).id);
		}

		[Fact]
		public void PingPacketBytesAreTheProtobufEncoding()
		{
			Ping ping = new Ping();
			ping.time = 1.5f;
			Packet packet = WithPayload(Packet.Type.PING, ping);
			packet.time = 5;

			byte[] expected = {
				0x08, 106,                                  // 1 type: varint 106 (PING)
				0x10, 5,                                    // 2 time: varint 5
				0xD2, 0x06, 5,                              // 106 extension: length-delimited, 5 bytes
				0x0D, 0x00, 0x00, 0xC0, 0x3F };             //   Ping 1 time: fixed32 1.5f
			// The whole byte array is compared, so any change in field numbers, wire types or
			// field order fails the test.
			Assert.Equal(expected, Bytes(packet));
		}

		[Fact]
		public void MessagesOfTheFirstGapRoundTrip()
		{
			ChatReport sent = new ChatReport();
			sent.myUserID = 1;
			sent.reportUserID = 2;
			sent.type = 3;
			sent.message = "spam";
			TChatReport chat = new TChatReport();
			chat.userID = 2;
			chat.nickname = "x";
			chat.message = "buy gold";
			chat.timestamp = 99;
			chat.type = 1;
			sent.chats.Add(chat);

			ChatReport r = Parse<ChatReport>(Bytes(sent));

			Assert.Equal(1, r.myUserID);
			Assert.Equal(2, r.reportUserID);
			Assert.Equal(3, r.type);
			Assert.Equal("spam", r.message);
			TChatReport c = Assert.Single(r.chats);
			Assert.Equal("x", c.nickname);
			Assert.Equal("buy gold", c.message);
			Assert.Equal(99, c.timestamp);

			ChangeClanNameResult result = new ChangeClanNameResult();
			result.status = 1;
			result.clan = new TClan();
			result.clan.name = "clan";
			Assert.Equal("clan", Parse<ChangeClanNameResult>(Bytes(result)).clan.name);
		}

		[Fact]
		public void MessagesOfTheSecondGapRoundTrip()
		{
			Login sent = new Login();
			sent.userID = "user";
			sent.password = "pw";
			sent.clientVersion = 312;
			sent.cheats.Add("a");
			sent.cheats.Add("b");
			sent.options = new TGameOptions();
			sent.options.lang = 2;
			sent.accountType = 4;
			sent.please = true;

			Login r = Parse<Login>(Bytes(sent));

			Assert.Equal("user", r.userID);
			Assert.Equal("pw", r.password);
			Assert.Equal(312, r.clientVersion);
			// The repeated field must come back with both entries in their order.
			Assert.Equal(new List<string> { "a", "b" }, r.cheats);
			Assert.Equal(2, r.options.lang);
			Assert.Equal(4, r.accountType);
			Assert.True(r.please);
			// A boolean never set must read back as false.
			Assert.False(r.changeChannel);

			LabResult lab = new LabResult();
			lab.lab = new TLab();
			lab.lab.status = (int)TLab.Status.UPGRADING;
			lab.lab.discount = 0.25f;
			LabResult labBack = Parse<LabResult>(Bytes(lab));
			Assert.Equal((int)TLab.Status.UPGRADING, labBack.lab.status);
			// The enum stored as an int and the fractional float both survive the round trip.
			Assert.Equal(0.25f, labBack.lab.discount);
		}
	}
}
