// Stand-in for the game server (the real one is not available here): a room's game, its field, its players' units and the round's end.
using System.Collections.Generic;
using System.Threading;
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		// Room.State of the client: START while the round runs, GAME_END when it has ended.
		const int ROOM_STATE_START = 3;
		const int ROOM_STATE_GAME_END = 6;
		const int FIELD_ID = 1;
		const int FIELD_MAP_ID = 1;
		// The unit of the basic human skin (item 200 of the item data, whose id the unit data repeats).
		const int UNIT_DATA_ID = 200;
		const int UNIT_HP = 100;
		const int UNIT_MOVE_SPEED = 150;
		// What one hit takes (the stand-in keeps no skill data).
		const int HIT_DAMAGE = 10;

		// The round's length in seconds; the round ends then, or when the room empties.
		public int roundSeconds = 60;

		readonly Dictionary<Room, Timer> roundTimers = new Dictionary<Room, Timer>();

		void HandleStartGame(Session session)
		{
			Player player = session.player;
			if (player == null || player.room == null || player.room.masterPlayerID != player.id)
			{
				return;
			}
			Room room = player.room;
			room.state = ROOM_STATE_START;
			room.roundEndsAt = System.DateTime.UtcNow.AddSeconds(roundSeconds);
			StopRoundTimer(room);
			roundTimers[room] = new Timer(_ => EndRound(room), null, roundSeconds * 1000, Timeout.Infinite);
			SendToRoom(player, Packet.Type.RoomStateChanged, new RoomStateChanged { room = room.ToTRoom() }, true);
			foreach (Player p in room.players)
			{
				SendWelcomeField(p);
			}
		}

		// The field and the units of the room's players, the player's own as "me".
		void SendWelcomeField(Player player)
		{
			if (player.session == null)
			{
				return;
			}
			WelcomeField welcome = new WelcomeField();
			welcome.field = new TField { id = FIELD_ID, name = player.room.name, dataID = FIELD_MAP_ID };
			welcome.me = ToTUnit(player);
			foreach (Player other in player.room.players)
			{
				if (other != player)
				{
					welcome.units.Add(ToTUnit(other));
				}
			}
			player.session.Send(Packet.Type.WelcomeField, welcome);
		}

		// A player's unit: the unit's id is the player's.
		TUnit ToTUnit(Player player)
		{
			TUnit unit = new TUnit();
			unit.id = player.id;
			unit.type = 0;
			unit.name = player.name;
			unit.playerID = player.id;
			unit.hp = UNIT_HP;
			unit.maxHP = UNIT_HP;
			unit.moveSpeed = UNIT_MOVE_SPEED;
			unit.fieldID = FIELD_ID;
			unit.@base = new TUnitBase { dataID = UNIT_DATA_ID };
			unit.position.Add(64 + 32 * player.room.players.IndexOf(player));
			unit.position.Add(64);
			unit.direction.Add(0);
			unit.direction.Add(1);
			return unit;
		}

		// A player who comes into a room: the room's field for them (the game scene reads their unit from the start, the
		// round's or the wait's), their unit for the others.
		void JoinField(Player player)
		{
			SendWelcomeField(player);
			SendToRoom(player, Packet.Type.UnitJoined, new UnitJoined { unit = ToTUnit(player) }, false);
		}

		// A player who leaves a room: their unit leaves the others' field; an empty room's round ends.
		void LeaveField(Player player, Room room)
		{
			SendToRoom(player, Packet.Type.UnitLeft, new UnitLeft { unit = new TUnit { id = player.id } }, false);
			if (room.players.Count <= 1)
			{
				StopRoundTimer(room);
			}
		}

		void EndRound(Room room)
		{
			lock (world.sync)
			{
				StopRoundTimer(room);
				if (room.state != ROOM_STATE_START || room.players.Count == 0)
				{
					return;
				}
				room.state = ROOM_STATE_GAME_END;
				room.roundEndsAt = System.DateTime.UtcNow;
				// each player's result: the rank in the room's order, nothing won
				TRoom ended = room.ToTRoom();
				for (int i = 0; i < ended.players.Count; i++)
				{
					ended.players[i].gameResult = new TPlayerGameResult { rank = i + 1 };
				}
				SendToRoom(room.players[0], Packet.Type.RoomStateChanged, new RoomStateChanged { room = ended }, true);
			}
		}

		void StopRoundTimer(Room room)
		{
			Timer timer;
			if (roundTimers.TryGetValue(room, out timer))
			{
				timer.Dispose();
				roundTimers.Remove(room);
			}
		}

		// Moves go to everyone in the room, the mover too, with the mover's unit id.
		void HandleUnitMove(Session session, UnitMove move)
		{
			if (session.player == null || move == null || move.unit == null)
			{
				return;
			}
			move.unit.id = session.player.id;
			SendToRoom(session.player, Packet.Type.UnitMove, move, true);
		}

		void HandleUnitMoveShort(Session session, UnitMoveShort move)
		{
			if (session.player == null || move == null || move.move == null)
			{
				return;
			}
			move.move.id = session.player.id;
			SendToRoom(session.player, Packet.Type.UnitMoveShort, move, true);
		}

		// A skill shot goes to the others in the room with the shooter's unit id.
		void HandleShotSkill(Session session, ShotSkill shot)
		{
			if (session.player == null || shot == null)
			{
				return;
			}
			shot.unitID = session.player.id;
			SendToRoom(session.player, Packet.Type.ShotSkill, shot, false);
		}

		// A hit goes to everyone in the room with the damage it shows; a hit with no unit named is on the sender's own unit.
		void HandleUnitAttacked(Session session, UnitAttacked attacked)
		{
			if (session.player == null || attacked == null)
			{
				return;
			}
			if (attacked.attackedID == 0)
			{
				attacked.attackedID = (int)session.player.id;
			}
			SendToRoom(session.player, Packet.Type.UnitAttacked, attacked, true);
			SendToRoom(session.player, Packet.Type.ShowDamage, new ShowDamage { unitID = attacked.attackedID, value = HIT_DAMAGE, critical = attacked.isCritical }, true);
		}
	}
}
