// Stand-in for the game server (the real one is not available here): the player's own info, its emblem.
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
	}
}
