// Stand-in for the game server (the real one is not available here): the lobby's rooms, channels and chat answered as the client waits for them.
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		const int ROOM_STATE_START = 3;

		static string JoinRefusal(Room room)
		{
			if (room == null)
			{
				return "The room no longer exists.";
			}
			return room.players.Count >= room.maxPlayers ? "The room is full." : "The password is wrong.";
		}

		void HandleChatReport(Session session)
		{
			session.Send(Packet.Type.ChatReportResult, new ChatReportResult { status = SUCCESS, message = "Your report has been received." });
		}

		// The room's owner starts its game: every player of the room hears the room's new state.
		void HandleStartGame(Session session)
		{
			Player player = session.player;
			if (player == null || player.room == null || player.room.masterPlayerID != player.id)
			{
				return;
			}
			player.room.state = ROOM_STATE_START;
			SendToRoom(player, Packet.Type.RoomStateChanged, new RoomStateChanged { room = player.room.ToTRoom() }, true);
		}
	}
}
