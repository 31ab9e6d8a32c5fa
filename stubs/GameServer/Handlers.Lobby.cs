// Stand-in for the game server (the real one is not available here): the lobby's rooms, channels and chat answered as the client waits for them.
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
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
	}
}
