// Stand-in for the game server (the real one is not available here): the post box, and taking a post into the player's money and items.
using System.Collections.Generic;
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		void HandleRequestPostbox(Session session)
		{
			RequestPostboxResult result = new RequestPostboxResult { status = SUCCESS, message = string.Empty };
			if (session.player != null)
			{
				result.posts.AddRange(session.player.posts);
			}
			session.Send(Packet.Type.RequestPostboxResult, result);
		}

		// One post by its id, or (-1) every post that holds something.
		void HandleRequestGetPost(Session session, RequestGetPost get)
		{
			Player player = session.player;
			List<TPost> taken = player == null ? new List<TPost>()
				: player.posts.FindAll(p => get.postID == -1 ? p.type == (int)TPost.Type.NORMAL : p.postID == get.postID);
			RequestGetPostResult result = new RequestGetPostResult { postID = get.postID };
			if (taken.Count == 0)
			{
				result.status = FAILED;
				result.message = "This post has been taken already.";
				session.Send(Packet.Type.RequestGetPostResult, result);
				return;
			}
			foreach (TPost post in taken)
			{
				player.posts.Remove(post);
				player.gameMoney += post.gold;
				player.cashMoney += post.cash;
				if (post.itemID != 0)
				{
					player.items.Add(new TItem { id = post.postID, dataID = post.itemID, count = post.itemCount });
				}
			}
			// a capsule or a chat balloon box gives the skin it holds, for the days it holds it
			if (taken.Count == 1 && (taken[0].type == (int)TPost.Type.NAMETAG_CAPSULE || taken[0].type == (int)TPost.Type.CHAT_BALLOON_BOX))
			{
				result.gachaSkinID = taken[0].itemID;
				result.gachaSkinDayCount = taken[0].itemCount;
			}
			result.status = SUCCESS;
			result.message = taken.Count == 1 ? "You got what the post held: " + taken[0].message : "You got what the posts held.";
			session.Send(Packet.Type.RequestGetPostResult, result);
			session.Send(Packet.Type.PlayerUpdated, new PlayerUpdated { player = player.ToTPlayer() });
		}
	}
}
