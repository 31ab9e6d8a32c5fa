// Stand-in for the game server (the real one is not available here): kicking a room's player by the votes of the others.
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		// FireCustomEvent types of the client: 16 asks to kick the player whose id it carries (the asker's vote),
		// 15 answers the room's open vote (0: yes).
		const int CUSTOM_KICK_VOTE_ANSWER = 15;
		const int CUSTOM_KICK_PLAYER = 16;
		// sent to the room when its players change (join, leave, kick): the game scene refreshes its player labels
		const int CUSTOM_PLAYERS_CHANGED = 33;

		// A kick request or vote answer; false for other custom events, which go on to the room.
		bool HandleKickEvent(Session session, FireCustomEvent custom)
		{
			Player player = session.player;
			if (player == null || player.room == null || custom == null || custom.@params.Count == 0)
			{
				return false;
			}
			if (custom.type == CUSTOM_KICK_PLAYER)
			{
				VoteKick(player, custom.@params[0]);
				return true;
			}
			if (custom.type == CUSTOM_KICK_VOTE_ANSWER)
			{
				if (custom.@params[0] == 0 && player.room.kickTarget != 0)
				{
					VoteKick(player, player.room.kickTarget);
				}
				return true;
			}
			return false;
		}

		// The player's vote against the target; a vote for another target starts a new one, which the others are told of.
		// The target leaves the room when more than half of the room's other players have voted.
		void VoteKick(Player player, long targetID)
		{
			Room room = player.room;
			Player target = room.players.Find(p => p.id == targetID);
			if (target == null || target == player)
			{
				return;
			}
			if (room.kickTarget != targetID)
			{
				room.kickTarget = targetID;
				room.kickVoters.Clear();
				SendToRoom(player, Packet.Type.KickPlayerVoteStart, new KickPlayerVoteStart(), false);
			}
			room.kickVoters.Add(player.id);
			if (room.kickVoters.Count * 2 <= room.players.Count - 1)
			{
				return;
			}
			room.kickTarget = 0;
			room.kickVoters.Clear();
			if (target.session != null)
			{
				target.session.Send(Packet.Type.KickedByRoom, new KickedByRoom());
			}
			LeaveRoom(target);
		}
	}
}
