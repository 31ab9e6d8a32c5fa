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
			ClearUnits();
			terrain.handleTField(welcomeField.field);
			if (welcomeField.me != null)
			{
				player.handleTUnit(welcomeField.me, true);
			}
			for (int i = 0; i < welcomeField.units.Count; i++)
			{
				HandleUnitJoined(welcomeField.units[i]);
			}
		}
		else if (p.type == Packet.Type.UnitJoined)
		{
			HandleUnitJoined(Utility.GetExtensible<UnitJoined>(p).unit);
		}
		else if (p.type == Packet.Type.UnitLeft)
		{
			MovableUnit unit = GetUnitByID(Utility.GetExtensible<UnitLeft>(p).unit.id);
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
	}

	public void refreshPlayerList(bool inGame)
	{
		List<TPlayer> players = room.troom.players;
		long myID = GameManager.Get().myPlayer.id;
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
			Utility.SetActive(label.kickButton, tPlayer.id != myID && (inGame || room.troom.masterPlayerID == myID));
			if (inGame)
			{
				label.kickButtonSprite.spriteName = _playerMute[i] ? "Button_Unmute" : "Button_Mute";
			}
			Utility.SetActive(label.observeIcon, (_observerMode || _observeAtDead) && i == _observeTargetIndex);
		}

		refreshPings();
	}
}
