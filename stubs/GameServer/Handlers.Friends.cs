// Stand-in for the game server (the real one is not available here): the friends list, friend requests and the friend comment.
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		void HandleGetFriends(Session session)
		{
			Player player = session.player;
			if (player == null)
			{
				return;
			}
			GetFriendsResult result = new GetFriendsResult { status = SUCCESS, message = string.Empty, myComment = player.comment,
				recommended = player.recommended != null ? player.recommended.ToTPlayer() : null, showRecommendFriend = player.recommended == null };
			foreach (Player friend in player.friends)
			{
				result.players.Add(friend.ToTPlayer());
			}
			foreach (Player from in player.incoming)
			{
				result.incomingPlayers.Add(from.ToTPlayer());
			}
			session.Send(Packet.Type.GetFriendsResult, result);
		}

		// Following a friend into the room they are in; one who is in none is refused.
		void HandleFollowFriend(Session session, FollowFriend follow)
		{
			Player player = session.player;
			Player friend = world.FindByID(follow.playerID);
			if (player == null || friend == null || friend.session == null || friend.room == null)
			{
				session.Send(Packet.Type.FollowFriendResult, new FollowFriendResult { status = FAILED, message = "Your friend is not in a room." });
				return;
			}
			HandleJoinRoom(session, friend.room.id, friend.room.secret);
		}

		// By user id, by name, or by player id (accepting a request): a request, or a friendship when the other has asked already.
		void HandleAddFriend(Session session, AddFriend add)
		{
			Player player = session.player;
			Player target = add.playerID != 0 ? world.FindByID(add.playerID)
				: !string.IsNullOrEmpty(add.name) ? world.FindByName(add.name) : world.Accounts.Find(p => p.userID == add.userID);
			AddFriendResult result = new AddFriendResult { status = FAILED };
			if (player == null || target == null)
			{
				result.message = "There is no such player.";
			}
			else if (target == player)
			{
				result.message = "You cannot add yourself.";
			}
			else if (player.friends.Contains(target))
			{
				result.message = target.name + " is your friend already.";
			}
			else if (player.incoming.Remove(target))
			{
				target.incoming.Remove(player);
				player.friends.Add(target);
				target.friends.Add(player);
				result.status = SUCCESS;
				result.message = target.name + " is now your friend.";
			}
			else
			{
				if (!target.incoming.Contains(player))
				{
					target.incoming.Add(player);
				}
				result.status = SUCCESS;
				result.message = "A friend request was sent to " + target.name + ".";
			}
			session.Send(Packet.Type.AddFriendResult, result);
			// the other player, when connected, gets the request or the new friend in a fresh list
			if (result.status == SUCCESS && target.session != null)
			{
				HandleGetFriends(target.session);
			}
		}

		// Removes a friend, or turns down a friend's request.
		void HandleRemoveFriend(Session session, RemoveFriend remove)
		{
			Player player = session.player;
			Player target = world.FindByID(remove.playerID);
			RemoveFriendResult result = new RemoveFriendResult { status = FAILED, message = "There is no such friend." };
			if (player != null && target != null && (player.friends.Remove(target) | player.incoming.Remove(target)))
			{
				target.friends.Remove(player);
				result.status = SUCCESS;
				result.message = string.Empty;
			}
			session.Send(Packet.Type.RemoveFriendResult, result);
		}

		// The player who brought this one to the game, by user id, named once.
		void HandleSetRecommendFriend(Session session, SetRecommendFriend recommend)
		{
			Player player = session.player;
			Player target = world.Accounts.Find(p => p.userID == recommend.userID);
			SetRecommendFriendResult result = new SetRecommendFriendResult { status = FAILED };
			if (player == null || target == null || target == player)
			{
				result.message = "There is no such player.";
			}
			else if (player.recommended != null)
			{
				result.message = "You have named who recommended the game already.";
			}
			else
			{
				player.recommended = target;
				result.status = SUCCESS;
				result.message = string.Empty;
			}
			session.Send(Packet.Type.SetRecommendFriendResult, result);
		}

		void HandleSetFriendComment(Session session, SetFriendComment comment)
		{
			if (session.player != null)
			{
				session.player.comment = comment.text;
			}
			session.Send(Packet.Type.SetFriendCommentResult, new SetFriendCommentResult { status = SUCCESS, message = string.Empty });
		}
	}
}
