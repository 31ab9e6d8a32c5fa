// Stand-in for the game server (the real one is not available here): the settings screen's options, kept with the player.
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		void HandleToggleInviteRoomOption(Session session, ToggleInviteRoomOption toggle)
		{
			if (session.player != null)
			{
				session.player.inviteRoomOption = toggle.enabled;
			}
		}

		void HandleToggleAddFriendOption(Session session, ToggleAddFriendOption toggle)
		{
			if (session.player != null)
			{
				session.player.addFriendOption = toggle.enabled;
			}
		}
	}
}
