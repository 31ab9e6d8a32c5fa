/*
 * Dispatches each in-game server packet by type: units joining and leaving, movement, attacks,
 * skills, effects, labels, chat and kicks. Units are looked up by ID, and packets for units that
 * are not found do nothing to them. refreshPlayerList fills a fixed row of labels from the room's
 * players, hides the extra labels and shows kick or mute controls.
 */
using System.Collections.Generic;
using UnityEngine;
using sylefen;

public partial class Scene_Game : Scene_Base
{
	private void handlePacket(Packet p)
	{
		if (p.type == Packet.Type.WelcomeField)
		{
			WelcomeField welcomeField = Utility.GetExtensible<WelcomeField>(p);
			// Units must be cleared before the terrain loads and the new list is added, or the
			// previous field's units would remain.
			ClearUnits();
			terrain.load(welcomeField.field.dataID);
			if (welcomeField.me != null)
			{
				// The player's own unit takes its state with true, the same flag that UnitUpdated
				// passes as fixPosition.
				player.handleTUnit(welcomeField.me, true);
			}
			terrain.handleTField(welcomeField.field);
			for (int i = 0; i < welcomeField.units.Count; i++)
			{
				HandleUnitJoined(welcomeField.units[i]);
			}
		}
		else if (p.type == Packet.Type.UnitJoined)
		{
			HandleUnitJoined(Utility.GetExtensible<UnitJoined>(p).unit);
		}
		else if (p.type == Packet.Type.MultiUnitJoined)
		{
			List<TUnit> joined = Utility.GetExtensible<MultiUnitJoined>(p).units;
			for (int i = 0; i < joined.Count; i++)
			{
				HandleUnitJoined(joined[i]);
			}
		}
		else if (p.type == Packet.Type.UnitMove)
		{
			TUnit tUnit = Utility.GetExtensible<UnitMove>(p).unit;
			MovableUnit unit = GetUnitByID(tUnit.id);
			if (unit != null)
			{
				unit.handleUnitMove(tUnit);
			}
		}
		else if (p.type == Packet.Type.UnitMoveShort)
		{
			TMove move = Utility.GetExtensible<UnitMoveShort>(p).move;
			MovableUnit unit = GetUnitByID(move.id);
			if (unit != null)
			{
				// Carries only a TMove, handled by its own method instead of a full TUnit.
				unit.handleUnitMoveShort(move);
			}
		}
		else if (p.type == Packet.Type.UnitAttacked)
		{
			UnitAttacked unitAttacked = Utility.GetExtensible<UnitAttacked>(p);
			MovableUnit unit = GetUnitByID(unitAttacked.attackedID);
			if (unit != null)
			{
				// Only this packet passes the back-attack and critical flags; SkillAttacked and
				// SelfAttacked send just the skill.
				unit.handleUnitAttacked(unitAttacked.skillID, unitAttacked.backAttacked, unitAttacked.isCritical);
			}
		}
		else if (p.type == Packet.Type.SkillAttacked)
		{
			SkillAttacked skillAttacked = Utility.GetExtensible<SkillAttacked>(p);
			// One skill can hit many units, so each ID is looked up on its own and unknown IDs are
			// skipped.
			for (int i = 0; i < skillAttacked.unitIDs.Count; i++)
			{
				MovableUnit unit = GetUnitByID(skillAttacked.unitIDs[i]);
				if (unit != null)
				{
					unit.handleUnitAttacked(skillAttacked.skillID);
				}
			}
		}
		else if (p.type == Packet.Type.SelfAttacked)
		{
			SelfAttacked selfAttacked = Utility.GetExtensible<SelfAttacked>(p);
			MovableUnit unit = GetUnitByID(selfAttacked.AttackedID);
			if (unit != null)
			{
				unit.handleUnitAttacked(selfAttacked.skillID);
			}
		}
		else if (p.type == Packet.Type.ShowDamage)
		{
			ShowDamage showDamage = Utility.GetExtensible<ShowDamage>(p);
			MovableUnit unit = GetUnitByID(showDamage.unitID);
			if (unit != null)
			{
				// Each packet makes a new damage number, parented with local layout so it follows
				// the unit that was hit.
				GameObject damage = UnityEngine.Object.Instantiate(damagePrefab);
				damage.transform.SetParent(unit.transform, false);
				damage.GetComponent<DamageUnit>().value = showDamage.value;
				damage.SetActive(true);
			}
			// The critical effect shows even when the damaged unit is not found.
			if (showDamage.critical)
			{
				ShowCritical();
			}
		}
		else if (p.type == Packet.Type.ShotSkill)
		{
			ShotSkill shotSkill = Utility.GetExtensible<ShotSkill>(p);
			MovableUnit unit = GetUnitByID(shotSkill.unitID);
			// The player's own shots are skipped, and so are shots without at least x and y for
			// both position and direction.
			if (unit != null && unit != player && shotSkill.position.Count >= 2 && shotSkill.direction.Count >= 2)
			{
				// Only the first two components are used and z stays 0, so a position of [3,4,9]
				// becomes (3,4,0).
				unit.shootSkill(shotSkill.skillID, new Vector3(shotSkill.position[0], shotSkill.position[1]), new Vector3(shotSkill.direction[0], shotSkill.direction[1]), shotSkill.arrowSkinID, shotSkill.special);
			}
		}
		else if (p.type == Packet.Type.StopSkill)
		{
			StopSkill stopSkill = Utility.GetExtensible<StopSkill>(p);
			ShotSkillUnit shot;
			if (shotSkills.TryGetValue(stopSkill.unitID, out shot) && shot != null)
			{
				shot.OnStopSkill();
			}
		}
		else if (p.type == Packet.Type.SpecialAction)
		{
			SpecialAction specialAction = Utility.GetExtensible<SpecialAction>(p);
			MovableUnit unit = GetUnitByID(specialAction.unitID);
			if (unit != null)
			{
				unit.SpecialActionByItem(specialAction.actionItemID);
			}
		}
		else if (p.type == Packet.Type.ShowEffect)
		{
			// each effect at its field position, as the custom event 48 shows one
			ShowEffect showEffect = Utility.GetExtensible<ShowEffect>(p);
			for (int i = 0; i < showEffect.effects.Count; i++)
			{
				TEffect effect = showEffect.effects[i];
				ShowEffect(ResourceManager.Get().getSkillByID(effect.effectID), player, null, Utility.ToClientPos(new Vector3(effect.x, effect.y)));
			}
			if (!string.IsNullOrEmpty(showEffect.sound))
			{
				AudioController.Play(showEffect.sound);
			}
		}
		else if (p.type == Packet.Type.ShowCenterLabel)
		{
			ShowCenterLabel(Utility.GetExtensible<ShowCenterLabel>(p).text);
		}
		else if (p.type == Packet.Type.UnitLeft)
		{
			MovableUnit unit = GetUnitByID(Utility.GetExtensible<UnitLeft>(p).unit.id);
			// The player's own unit is never removed here.
			if (unit != null && unit != player)
			{
				RemoveUnit(unit);
				unit.destroy();
			}
		}
		else if (p.type == Packet.Type.UnitUpdated)
		{
			UnitUpdated unitUpdated = Utility.GetExtensible<UnitUpdated>(p);
			MovableUnit unit = GetUnitByID(unitUpdated.unit.id);
			if (unit != null)
			{
				unit.handleTUnit(unitUpdated.unit, unitUpdated.fixPosition);
			}
		}
		else if (p.type == Packet.Type.FIRE_CUSTOM_EVENT)
		{
			FireCustomEvent fireCustomEvent = Utility.GetExtensible<FireCustomEvent>(p);
			HandleFireCustomEvent(fireCustomEvent.type, fireCustomEvent.@params);
		}
		else if (p.type == Packet.Type.Say)
		{
			Say say = Utility.GetExtensible<Say>(p);
			// The packet's number is used directly as the chat type for the color and the report
			// entry.
			ChattingManager.Type chatType = (ChattingManager.Type)say.type;
			chattingManager.AddChat(new ChatObject(string.Format("{0} : {1}", say.unitName, say.text), ChattingManager.GetChatColor(chatType), chatType));
			// The report copy keeps the player ID and the packet time apart from the formatted
			// line.
			chattingManager.AddReportChat(new ReportChat(say.unitName, say.text, say.playerID, chatType, p.time));
		}
		else if (p.type == Packet.Type.KickedByRoom)
		{
			GameManager.Get().playerKicked = true;
			OnClickLeaveRoom();
		}
	}

	public void refreshPlayerList(bool inGame)
	{
		List<TPlayer> players = room.troom.players;
		long myID = GameManager.Get().myPlayer.id;
		// Label slots beyond the room's player count are hidden, and players beyond the label
		// count are not shown.
		for (int i = 0; i < roomPlayerLabels.Length; i++)
		{
			RoomPlayerLabel label = roomPlayerLabels[i];
			if (i >= players.Count)
			{
				Utility.SetActive(label, false);
				continue;
			}

			TPlayer tPlayer = players[i];
			Utility.SetActive(label, true);
			label.label.text = Utility.ToSafeString(tPlayer.@public.name);
			// Kick shows for every row but your own: in game for all, and outside a game only when
			// you are room master, so a non-master before the game sees none.
			Utility.SetActive(label.kickButton, tPlayer.id != myID && (inGame || room.troom.masterPlayerID == myID));
			if (inGame)
			{
				// In game the same button mutes, and its sprite shows that row's mute state by
				// index.
				label.kickButtonSprite.spriteName = _playerMute[i] ? "Button_Unmute" : "Button_Mute";
			}
			// The observe icon marks the target row only while observing or watching after death.
			Utility.SetActive(label.observeIcon, (_observerMode || _observeAtDead) && i == _observeTargetIndex);
		}

		refreshPings();
	}
}
