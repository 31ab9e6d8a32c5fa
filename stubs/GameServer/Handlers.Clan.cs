// Stand-in for the game server (the real one is not available here): clans, their members, comment, money, marks and name.
using System.Collections.Generic;
using sylefen;

namespace GameServer
{
	public class Clan
	{
		public long id;
		public string name;
		public Player owner;
		public List<Player> members = new List<Player>();
		public List<long> subOwnerIDs = new List<long>();
		public string comment = string.Empty;
		public int gameMoney;
		public int mark0ID = -1;
		public long mark0Color;
		public int mark1ID = -1;
		public long mark1Color;

		public TClan ToTClan()
		{
			TClan clan = new TClan { id = id, name = name, ownerID = owner.id, maxPlayers = 30, comment = comment, rank = -1, level = 1,
				gameMoney = gameMoney, nextGameMoney = 10000, mark0ID = mark0ID, mark0Color = mark0Color, mark1ID = mark1ID, mark1Color = mark1Color };
			clan.subOwnerIDs.AddRange(subOwnerIDs);
			foreach (Player member in members)
			{
				TPlayer player = member.ToTPlayer();
				player.clan = new TPlayerClan { depositGameMoney = member.clanDeposit, role = member == owner ? 2 : subOwnerIDs.Contains(member.id) ? 1 : 0 };
				clan.players.Add(player);
			}
			return clan;
		}
	}

	public partial class Handlers
	{
		// Each clan request: the player's clan (or none), and the result with its status and message.
		void HandleClan(Session session, Packet.Type type, object request)
		{
			Player player = session.player;
			if (player == null)
			{
				return;
			}
			Clan clan = player.clan;
			string refusal = null;
			string done = string.Empty;
			switch (type)
			{
			case Packet.Type.GetClan:
				session.Send(Packet.Type.GetClanResult, new GetClanResult { status = SUCCESS, message = string.Empty, clan = clan != null ? clan.ToTClan() : null });
				return;
			case Packet.Type.CreateClan:
			{
				string name = ((CreateClan)request).name;
				if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
					refusal = "Please enter a clan name.";
				else if (clan != null)
					refusal = "You are in a clan already.";
				else if (world.clans.Exists(c => c.name == name))
					refusal = "This clan name is already in use.";
				else
				{
					clan = new Clan { id = world.nextClanID++, name = name, owner = player };
					world.clans.Add(clan);
					Join(player, clan);
					done = "The clan " + name + " has been created.";
				}
				break;
			}
			case Packet.Type.InviteClan:
			{
				Player target = world.FindByName(((InviteClan)request).userName);
				if (clan == null)
					refusal = "You are not in a clan.";
				else if (target == null)
					refusal = "There is no such player.";
				else if (target.clan != null)
					refusal = target.name + " is in a clan already.";
				else
					done = "An invitation was sent to " + target.name + ".";
				break;
			}
			case Packet.Type.AcceptClanInvite:
			{
				Clan invited = world.clans.Find(c => c.id == ((AcceptClanInvite)request).clanID);
				if (invited == null)
					refusal = "There is no such clan.";
				else if (clan != null)
					refusal = "You are in a clan already.";
				else
				{
					Join(player, invited);
					done = "You joined the clan " + invited.name + ".";
				}
				break;
			}
			default:
				if (clan == null)
				{
					refusal = "You are not in a clan.";
					break;
				}
				done = ClanChange(player, clan, type, request, out refusal);
				break;
			}

			int status = refusal == null ? SUCCESS : FAILED;
			string message = refusal ?? done;
			switch (type)
			{
			case Packet.Type.CreateClan: session.Send(Packet.Type.CreateClanResult, new CreateClanResult { status = status, message = message }); break;
			case Packet.Type.InviteClan: session.Send(Packet.Type.InviteClanResult, new InviteClanResult { status = status, message = message }); break;
			case Packet.Type.AcceptClanInvite: session.Send(Packet.Type.AcceptClanInviteResult, new AcceptClanInviteResult { status = status, message = message }); break;
			case Packet.Type.UnregisterClan: session.Send(Packet.Type.UnregisterClanResult, new UnregisterClanResult { status = status, message = message }); break;
			case Packet.Type.DestroyClan: session.Send(Packet.Type.DestroyClanResult, new DestroyClanResult { status = status, message = message }); break;
			case Packet.Type.SetClanComment: session.Send(Packet.Type.SetClanCommentResult, new SetClanCommentResult { status = status, message = message }); break;
			case Packet.Type.DepositClanGameMoney:
				session.Send(Packet.Type.DepositClanGameMoneyResult, new DepositClanGameMoneyResult { status = status, message = message });
				// the minerals taken, as the post box and the lab send them
				if (refusal == null)
					session.Send(Packet.Type.PlayerUpdated, new PlayerUpdated { player = player.ToTPlayer() });
				break;
			case Packet.Type.BanClanMember: session.Send(Packet.Type.BanClanMemberResult, new BanClanMemberResult { status = status, message = message }); break;
			case Packet.Type.SetClanMemberAs: session.Send(Packet.Type.SetClanMemberAsResult, new SetClanMemberAsResult { status = status, message = message }); break;
			case Packet.Type.ChangeClanMaster: session.Send(Packet.Type.ChangeClanMasterResult, new ChangeClanMasterResult { status = status, message = message }); break;
			case Packet.Type.ChangeClanMark: session.Send(Packet.Type.ChangeClanMarkResult, new ChangeClanMarkResult { status = status, message = message }); break;
			case Packet.Type.ChangeClanName: session.Send(Packet.Type.ChangeClanNameResult, new ChangeClanNameResult { status = status, message = message, clan = player.clan != null ? player.clan.ToTClan() : null }); break;
			}
		}

		// A change to the player's own clan; null, or the refusal.
		string ClanChange(Player player, Clan clan, Packet.Type type, object request, out string refusal)
		{
			refusal = null;
			switch (type)
			{
			case Packet.Type.UnregisterClan:
				Leave(player);
				return "You left the clan " + clan.name + ".";
			case Packet.Type.DestroyClan:
				if (clan.owner != player)
				{
					refusal = "Only the clan master can destroy the clan.";
					return null;
				}
				foreach (Player member in clan.members.ToArray())
				{
					Leave(member);
				}
				return "The clan " + clan.name + " has been destroyed.";
			case Packet.Type.SetClanComment:
				clan.comment = ((SetClanComment)request).comment ?? string.Empty;
				return "The clan comment has been saved.";
			case Packet.Type.DepositClanGameMoney:
			{
				int amount = ((DepositClanGameMoney)request).amount;
				if (amount <= 0 || amount > player.gameMoney)
				{
					refusal = "Not enough minerals.";
					return null;
				}
				player.gameMoney -= amount;
				player.clanDeposit += amount;
				clan.gameMoney += amount;
				return amount + " minerals have been deposited.";
			}
			case Packet.Type.BanClanMember:
			{
				Player target = clan.members.Find(m => m.id == ((BanClanMember)request).playerID);
				if (target == null || target == clan.owner)
				{
					refusal = "There is no such member.";
					return null;
				}
				Leave(target);
				return target.name + " has been banned from the clan.";
			}
			case Packet.Type.SetClanMemberAs:
			{
				SetClanMemberAs set = (SetClanMemberAs)request;
				Player target = clan.members.Find(m => m.userID == set.userID || m.name == set.userID || m.name == set.userName);
				if (target == null)
				{
					refusal = "There is no such member.";
					return null;
				}
				clan.subOwnerIDs.Remove(target.id);
				if (set.permission == 1)
				{
					clan.subOwnerIDs.Add(target.id);
				}
				return target.name + "'s rank has been changed.";
			}
			case Packet.Type.ChangeClanMaster:
			{
				Player target = clan.members.Find(m => m.name == ((ChangeClanMaster)request).userName);
				if (target == null)
				{
					refusal = "There is no such member.";
					return null;
				}
				clan.owner = target;
				return target.name + " is the clan master now.";
			}
			case Packet.Type.ChangeClanMark:
			{
				ChangeClanMark mark = (ChangeClanMark)request;
				clan.mark0ID = mark.mark0ID;
				clan.mark0Color = mark.mark0Color;
				clan.mark1ID = mark.mark1ID;
				clan.mark1Color = mark.mark1Color;
				return "The clan mark has been changed.";
			}
			case Packet.Type.ChangeClanName:
			{
				string name = ((ChangeClanName)request).name;
				if (string.IsNullOrEmpty(name) || world.clans.Exists(c => c.name == name))
				{
					refusal = "This clan name is already in use.";
					return null;
				}
				clan.name = name;
				return "The clan name has been changed.";
			}
			}
			return null;
		}

		static void Join(Player player, Clan clan)
		{
			clan.members.Add(player);
			player.clan = clan;
			player.clanDeposit = 0;
		}

		// The player leaves; a clan left empty is gone, a clan that loses its master gets the next member as master.
		void Leave(Player player)
		{
			Clan clan = player.clan;
			clan.members.Remove(player);
			clan.subOwnerIDs.Remove(player.id);
			player.clan = null;
			if (clan.members.Count == 0)
			{
				world.clans.Remove(clan);
			}
			else if (clan.owner == player)
			{
				clan.owner = clan.members[0];
			}
		}
	}
}
