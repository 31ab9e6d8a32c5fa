// Stand-in for the game server (the real one is not available here): the accounts, players and rooms it holds in memory.
using System;
using System.Collections.Generic;
using System.IO;
using sylefen;

namespace GameServer
{
	public class Player
	{
		public long id;
		public string userID;
		public string password;
		public string name;
		public string email;
		public int accountType;
		public int scene;
		public bool inviteRoomOption = true;
		public bool addFriendOption = true;
		public TLab lab;
		public int dayContinued = 1;
		public List<string> joinedEvents = new List<string>();
		public Session session;
		public Room room;
		public List<Player> friends = new List<Player>();
		public List<Player> incoming = new List<Player>();
		public Player recommended;
		public string comment = string.Empty;
		public int level = 1;
		public int gameMoney;
		public int cashMoney;
		public List<TItem> items = new List<TItem>();
		public List<TPost> posts = new List<TPost>();
		public Clan clan;
		public int clanDeposit;
		public int humanAvatarID;
		public int oniAvatarID;
		public List<TPet> pets = new List<TPet>();
		public TEmblem emblem = new TEmblem { dataID = -1, createdAt = -1 };
		public string bestFriendName = string.Empty;
		public string coupleName = string.Empty;

		public TPlayer ToTPlayer()
		{
			TPlayer player = new TPlayer();
			player.id = id;
			player.@public = new TPlayerPublic();
			player.@public.name = name;
			player.@public.userID = userID;
			player.@public.level = level;
			player.@public.nowAccess = session != null;
			player.@public.clanID = clan != null ? clan.id : 0;
			player.@public.clanName = clan != null ? clan.name : string.Empty;
			player.@private = new TPlayerPrivate();
			player.@private.gameMoney = gameMoney;
			player.@private.cashMoney = cashMoney;
			player.@private.humanAvatarID = player.@public.humanAvatarID = humanAvatarID;
			player.@private.oniAvatarID = player.@public.oniAvatarID = oniAvatarID;
			player.@private.items.AddRange(items);
			player.@private.pets.AddRange(pets);
			player.@private.currentEmblem = emblem;
			player.@private.bestFriendName = bestFriendName;
			player.@public.coupleName = coupleName;
			player.game = new TPlayerGame();
			return player;
		}
	}

	public class Room
	{
		public long id;
		public string name;
		public string secret;
		public int mode;
		public int maxPlayers;
		public int state;
		// when the running round ends: RoomStateChanged carries what is left of it
		public DateTime roundEndsAt;
		public long masterPlayerID;
		public bool isSubRoom;
		public List<Player> players = new List<Player>();
		// the player a kick vote is open against, and who has voted
		public long kickTarget;
		public HashSet<long> kickVoters = new HashSet<long>();

		public TRoom ToTRoom()
		{
			TRoom room = new TRoom();
			room.id = id;
			room.name = name;
			room.secret = secret;
			room.mode = mode;
			room.maxPlayers = maxPlayers;
			room.state = state;
			room.timer = (int)Math.Ceiling(Math.Max(0, (roundEndsAt - DateTime.UtcNow).TotalSeconds));
			room.masterPlayerID = masterPlayerID;
			room.creatorID = masterPlayerID;
			room.isSubRoom = isSubRoom;
			room.curPlayersCount = players.Count;
			foreach (Player p in players)
			{
				room.players.Add(p.ToTPlayer());
			}
			return room;
		}

		public TRoomStub ToStub()
		{
			TRoomStub stub = new TRoomStub();
			stub.id = id;
			stub.name = name;
			stub.hasSecret = !string.IsNullOrEmpty(secret);
			stub.players = players.Count;
			stub.maxPlayers = maxPlayers;
			stub.mode = mode;
			return stub;
		}
	}

	// Everything here is guarded by the World's lock (the sessions run on their own threads).
	public class World
	{
		// The channels the server list offers, each on its own port (--port + index): server id = index + 1; the lowest level each lets in.
		public static readonly string[] ChannelNames = { "LOCAL", "LOCAL 2", "LOCAL 3" };
		public static readonly int[] ChannelMinLevels = { 0, 0, 10 };

		public readonly object sync = new object();
		readonly List<Player> accounts = new List<Player>();
		readonly Dictionary<long, Room> rooms = new Dictionary<long, Room>();
		long nextPlayerID = 1000;
		// What a new account starts with (the level: --player-level).
		public int newPlayerLevel = 1;
		public const int NEW_PLAYER_MINERALS = 1000;
		// the notices every login reply carries
		public readonly List<TNotice> notices = new List<TNotice> {
			new TNotice { noticeType = (int)TNotice.Type.TEXT, text = "Welcome\nThis notice comes from the stand-in server.", linkUrl = string.Empty }
		};
		long nextRoomID = 1;
		int nextPostID = 1;

		public readonly List<Clan> clans = new List<Clan>();
		public long nextClanID = 1;

		public int PlayerCount
		{
			get { lock (sync) { return Online().Count; } }
		}

		public List<Player> Accounts
		{
			get { return accounts; }
		}

		public List<Player> Online()
		{
			List<Player> online = new List<Player>();
			foreach (Player p in accounts)
			{
				if (p.session != null)
				{
					online.Add(p);
				}
			}
			return online;
		}

		public Player FindByUserID(string userID, int accountType)
		{
			return accounts.Find(p => p.userID == userID && p.accountType == accountType);
		}

		public Player FindByName(string name)
		{
			return accounts.Find(p => !string.IsNullOrEmpty(name) && p.name == name);
		}

		// The client's own list of words that no name may hold (Resources/loadData/badword), comma separated.
		static readonly string[] badWords = File.Exists(Path.Combine(AppContext.BaseDirectory, "badword.txt"))
			? File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "badword.txt")).ToLowerInvariant().Split(',') : new string[0];

		public static bool IsBadName(string name)
		{
			string lower = (name ?? string.Empty).ToLowerInvariant();
			return Array.Exists(badWords, word => word.Trim().Length > 0 && lower.Contains(word.Trim()));
		}

		public Player FindByID(long id)
		{
			return accounts.Find(p => p.id == id);
		}

		public Player AddAccount(string userID, string password, string name, string email, int accountType)
		{
			Player player = new Player();
			player.id = nextPlayerID++;
			player.userID = string.IsNullOrEmpty(userID) ? "guest" + player.id : userID;
			player.password = password;
			player.name = string.IsNullOrEmpty(name) ? "Player" + player.id : name;
			player.email = email;
			player.accountType = accountType;
			player.level = newPlayerLevel;
			player.gameMoney = NEW_PLAYER_MINERALS;
			accounts.Add(player);
			AddPost(player, new TPost { type = (int)TPost.Type.NORMAL, message = "Welcome! 1000 minerals.", gold = 1000 });
			return player;
		}

		// A post for the player, kept 30 days.
		public TPost AddPost(Player player, TPost post)
		{
			post.postID = nextPostID++;
			post.untilAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 30 * 24 * 3600;
			player.posts.Add(post);
			return post;
		}

		public ICollection<Room> Rooms
		{
			get { return rooms.Values; }
		}

		public Room FindRoom(long id)
		{
			Room room;
			return rooms.TryGetValue(id, out room) ? room : null;
		}

		public Room AddRoom(string name, int mode, int maxPlayers, string secret, long masterPlayerID, bool isSubRoom)
		{
			Room room = new Room();
			room.id = nextRoomID++;
			room.name = name;
			room.mode = mode;
			room.maxPlayers = maxPlayers > 0 ? maxPlayers : 8;
			room.secret = secret ?? string.Empty;
			room.masterPlayerID = masterPlayerID;
			room.isSubRoom = isSubRoom;
			rooms.Add(room.id, room);
			return room;
		}

		public void RemoveRoom(Room room)
		{
			rooms.Remove(room.id);
		}
	}
}
