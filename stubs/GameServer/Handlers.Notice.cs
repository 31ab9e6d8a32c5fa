// Stand-in for the game server (the real one is not available here): the notices, events and attendance of the login reply.
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		// The attendance the client draws (g_ko_attendance.xml's id), handed on in the login reply's key values.
		const string CURRENT_ATTENDANCE = "1";

		void AddNotices(LoginResult result, Player player)
		{
			result.notices.AddRange(world.notices);
			result.dayContinued = player.dayContinued;
			result.joinedEvents.AddRange(player.joinedEvents);
			result.keyValues.Add(new TKeyValue { key = "CurrentAttendance", value = CURRENT_ATTENDANCE });
		}

		void HandleJoinEvent(Session session, JoinEvent join)
		{
			if (session.player == null)
			{
				return;
			}
			if (!session.player.joinedEvents.Contains(join.name))
			{
				session.player.joinedEvents.Add(join.name);
			}
			session.Send(Packet.Type.JoinEventResult, new JoinEventResult());
		}
	}
}
