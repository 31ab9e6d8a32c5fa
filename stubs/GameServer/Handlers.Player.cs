// Stand-in for the game server (the real one is not available here): the player's own info: its emblem, its best friend and its couple.
using System;
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		// The emblem the player puts on (or takes off) is kept as its current emblem.
		void HandleEquipEmblem(Session session, EquipEmblem request)
		{
			Player player = session.player;
			if (player == null)
			{
				return;
			}
			player.emblem = request.unequip ? new TEmblem { dataID = -1, createdAt = -1 } : new TEmblem { dataID = request.emblemID, createdAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
			session.Send(Packet.Type.EquipEmblemResult, new EquipEmblemResult { status = SUCCESS, message = string.Empty });
		}

		// A best-friend request or a confession goes to the other player as a post, which the post box answers.
		void HandleAskPlayer(Session session, Packet.Type type, long playerID)
		{
			Player player = session.player;
			Player target = world.FindByID(playerID);
			string refusal = player == null || target == null ? "There is no such player." : null;
			if (refusal == null)
			{
				bool confession = type == Packet.Type.SendConfession;
				world.AddPost(target, new TPost { type = (int)(confession ? TPost.Type.CONFESSION : TPost.Type.BEST_FRIEND_REQUEST), fromPlayerID = player.id, fromPlayerName = player.name,
					message = player.name + (confession ? " confesses to you." : " asks you to be best friends.") });
			}
			int status = refusal == null ? SUCCESS : FAILED;
			if (type == Packet.Type.SendConfession)
				session.Send(Packet.Type.SendConfessionResult, new SendConfessionResult { status = status, message = refusal ?? string.Empty });
			else
				session.Send(Packet.Type.SendSelectBestFriendResult, new SendSelectBestFriendResult { status = status, message = refusal ?? string.Empty });
		}

		// An accepted answer makes the two best friends (or a couple); each connected one gets its player again.
		void HandleAnswerPlayer(Session session, Packet.Type type, long playerID, bool accept)
		{
			Player player = session.player;
			Player asker = world.FindByID(playerID);
			if (player != null && asker != null && accept)
			{
				if (type == Packet.Type.AnswerConfession)
				{
					player.coupleName = asker.name;
					asker.coupleName = player.name;
				}
				else
				{
					player.bestFriendName = asker.name;
					asker.bestFriendName = player.name;
				}
				foreach (Player one in new[] { player, asker })
					if (one.session != null)
						one.session.Send(Packet.Type.PlayerUpdated, new PlayerUpdated { player = one.ToTPlayer() });
			}
			if (type == Packet.Type.AnswerConfession)
				session.Send(Packet.Type.AnswerConfessionResult, new AnswerConfessionResult { status = SUCCESS, message = string.Empty });
			else
				session.Send(Packet.Type.AnswerBestFriendResult, new AnswerBestFriendResult { status = SUCCESS, message = string.Empty });
		}
	}
}
