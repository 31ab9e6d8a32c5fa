/*
 * Handles the in-game scene's input, event dispatch and unit bookkeeping. Touch and button
 * handlers write a direction index into the shared controller's clickingKey, and handleEvent
 * forwards each event to the player and the room before refreshing skill buttons, layouts and the
 * result panel. CreateUnit builds player and NPC units from server data, and the GetUnitBy lookups
 * search the local player, the dicUnits map or the units list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;
using sylefen;

public partial class Scene_Game : Scene_Base
{
	/// <summary>
	/// Registers one pool per chat balloon prefab: id 0 plus each resource item whose avatarIndex
	/// is 2. Ids with no matching "UI/Avatar/balloonUnit_&lt;id&gt;" resource are skipped.
	/// </summary>
	private void InitChatBalloonPool(SpawnPool pool)
	{
		List<ResourceItem> list = new List<ResourceItem>(ResourceManager.get().items.Values);
		List<int> list2 = new List<int>();
		list2.Add(0);
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].avatarIndex == 2)
			{
				list2.Add(list[i].id);
			}
		}
		for (int j = 0; j < list2.Count; j++)
		{
			int avatarID = list2[j];
			GameObject gameObject = Utility.LoadResource("UI/Avatar/balloonUnit_" + avatarID, typeof(GameObject), true) as GameObject;
			if (gameObject != null)
			{
				pool.CreatePrefabPool(gameObject.transform);
			}
		}
	}

	/// <summary>
	/// Returns true when the touch steers the d-pad. A touch must start within 0.9 of the pad's
	/// width from its centre, but once inCircle is set it keeps steering out to twice that
	/// distance.
	/// </summary>
	private bool handleTouchMove(Vector2 pt)
	{
		pt = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(pt.x, pt.y, 0f));
		Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(dpadSprite.transform);
		Vector2 vector = bounds.center;
		Bounds bounds2 = NGUIMath.CalculateAbsoluteWidgetBounds(dpadSprite.transform);
		Vector3 size = bounds2.size;
		float num = size.x * 0.9f;
		if (!inCircle)
		{
			Vector2 vector2 = pt - vector;
			if (vector2.magnitude >= num)
			{
				return false;
			}
		}
		Vector2 vector3 = pt - vector;
		if (vector3.magnitude >= num * 2f)
		{
			return false;
		}
		inCircle = true;
		Vector2 vector4 = pt - vector;
		GameManager.Controller controller = GameManager.Get().controller;
		// Converts to degrees measured counterclockwise from the right in screen space: right
		// gives 360, up 90, left 180, down 270.
		int num2 = (int)(Math.Atan2((double)(-vector4.y), (double)vector4.x) * 57.29577951308232);
		if (num2 < 0)
		{
			num2 *= -1;
		}
		else
		{
			num2 = 360 - num2;
		}
		Quaternion rotation = Quaternion.AngleAxis((float)num2, Vector3.forward);
		// The knob moves out along the touch angle, by at most 0.6 of the radius.
		Vector2 offset = rotation * new Vector3(Math.Min(num * 0.6f, vector4.sqrMagnitude * 2f), 0f);
		this.dpadCtrlSprite.cachedTransform.position = vector + offset;
		// Sectors are tested in order, so the shared borders 135 and 225 go to key 0, and 45 goes
		// to key 1.
		if (num2 >= 135 && num2 <= 225)
		{
			controller.clickingKey = 0;
			dpadSprite.spriteName = "d-pad_raw";
		}
		else if (num2 >= 45 && num2 <= 135)
		{
			controller.clickingKey = 1;
			dpadSprite.spriteName = "d-pad_bat_left";
		}
		else if (num2 <= 45 || num2 >= 315)
		{
			controller.clickingKey = 2;
			dpadSprite.spriteName = "d-pad_reverse";
		}
		else if (num2 >= 225 && num2 <= 315)
		{
			controller.clickingKey = 3;
			dpadSprite.spriteName = "d-pad_bat_right";
		}
		// In mode 34 with buff 18 the chosen key is swapped for the opposite one: 0 with 2, and 1
		// with 3.
		if (room.mode == 34 && player.hasBuff(18))
		{
			if (controller.clickingKey == 0)
			{
				controller.clickingKey = 2;
				dpadSprite.spriteName = "d-pad_reverse";
			}
			else if (controller.clickingKey == 1)
			{
				controller.clickingKey = 3;
				dpadSprite.spriteName = "d-pad_bat_right";
			}
			else if (controller.clickingKey == 2)
			{
				controller.clickingKey = 0;
				dpadSprite.spriteName = "d-pad_raw";
			}
			else if (controller.clickingKey == 3)
			{
				controller.clickingKey = 1;
				dpadSprite.spriteName = "d-pad_bat_left";
			}
		}
		return true;
	}

	public void OnPressWayButton(int index)
	{
		GameManager.Controller controller = GameManager.Get().controller;
		Utility.Log("[OnPressWayButton]" + index);
		controller.clickingKey = index;
	}

	/// <summary>
	/// -1 means no direction is held.
	/// </summary>
	public void OnReleaseWayButton(int index)
	{
		GameManager.Controller controller = GameManager.Get().controller;
		controller.clickingKey = -1;
		Utility.Log("[OnReleaseWayButton]");
	}

	public override void handleEvent(GameEvent e)
	{
		// The room is read before any handler runs, so the branches below use that same instance.
		Room room = this.room;
		base.handleEvent(e);
		if (player != null)
		{
			player.handleEvent(e);
		}
		room.handleEvent(e);
		if (e.type == GameEventType.MY_PLAYER_UNIT_UPDATED)
		{
			if (player.unitInfo != null)
			{
				UpdateSkillButtons();
			}
		}
		else if (e.type == GameEventType.QUICK_SKILLS_UPDATED)
		{
			UpdateSkillButtons();
		}
		else if (e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			object obj = e.args[0];
			Packet e2 = obj as Packet;
			handlePacket(e2);
		}
		else if (e.type == GameEventType.ROOM_STATE_CHANGED)
		{
			// State 6 shows the result panel once and frees the camera, except while credits are
			// running. State 0 may leave the room first.
			if (room.state == 6)
			{
				if (duringCredits)
				{
					return;
				}
				if (!Utility.IsActive(gameResultPanel))
				{
					gameResultPanel.show(this, true);
					followCamera.SetTarget(null);
					if (room.mode == 25)
					{
						Utility.SetActive(_occupationPanel, false);
					}
				}
			}
			else if (room.state == 0)
			{
				if (mustLeaveAtResult)
				{
					OnClickLeaveRoom();
				}
				followCamera.SetTarget(null);
			}
			UpdateSkillButtons();
			UpdateUnitLayouts(false, false);
		}
		else if (e.type == GameEventType.ROOM_MODE_CHANGED)
		{
			UpdateSkillButtons();
			UpdateUnitLayouts(false, false);
		}
	}

	/// <summary>
	/// Returns null for unit types other than player, NPC and monster.
	/// </summary>
	private MovableUnit CreateUnit(UnitType unitType, TUnit tUnit)
	{
		Room room = GameManager.Get().room;
		switch (unitType)
		{
		case UnitType.PLAYER:
		{
			// Stage 1 of this map draws the three listed player data ids with the
			// "PlayerOtherUnit" instance from the "UnitDraw" pool instead of a new instance.
			if (Constants.Defense2Map.Ep3.IsStage1(terrain.dataID) && (tUnit.@base.dataID == 2600 || tUnit.@base.dataID == 2599 || tUnit.@base.dataID == 2598))
			{
				Transform transform = PoolManager.Pools["UnitDraw"]["PlayerOtherUnit"];
				PlayerUnit component = transform.GetComponent<PlayerUnit>();
				transform.gameObject.SetActive(true);
				component.handleTUnit(tUnit, true);
				component.CacheTransform();
				return component;
			}
			GameObject gameObject2 = UnityEngine.Object.Instantiate(playerPrefab);
			PlayerUnit playerUnit = gameObject2.GetComponent<PlayerUnit>();
			gameObject2.transform.SetParent(this.worldCanvas.transform);
			gameObject2.SetActive(true);
			playerUnit.handleTUnit(tUnit, true);
			playerUnit.CacheTransform();
			return playerUnit;
		}
		case UnitType.NPC:
		case UnitType.MONSTER:
		{
			int ing = tUnit.@base.dataID;
			// Tiny fish get their own prefab and, unlike other NPCs, are not reported to the room
			// through HandleUnitJoined.
			if (ResourceUnit.IsTinyFish(ing))
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(tinyFishPrefab);
				NpcUnit component2 = gameObject.GetComponent<NpcUnit>();
				gameObject.transform.SetParent(this.worldCanvas.transform);
				gameObject.SetActive(true);
				component2.handleTUnit(tUnit, true);
				component2.CacheTransform();
				return component2;
			}
			GameObject gameObject3 = UnityEngine.Object.Instantiate(npcPrefab);
			NpcUnit npcUnit = gameObject3.GetComponent<NpcUnit>();
			gameObject3.transform.SetParent(this.worldCanvas.transform);
			gameObject3.SetActive(true);
			npcUnit.handleTUnit(tUnit, true);
			npcUnit.CacheTransform();
			room.HandleUnitJoined(npcUnit);
			return npcUnit;
		}
		}
		return null;
	}

	/// <summary>
	/// Checks the local player first, then dicUnits. TryGetValue leaves result null when the id is
	/// missing.
	/// </summary>
	public MovableUnit GetUnitByID(long id)
	{
		if (player != null && id == player.id)
		{
			return player;
		}
		MovableUnit result;
		dicUnits.TryGetValue(id, out result);
		return result;
	}

	/// <summary>
	/// A linear scan that returns the first unit whose resourceUnit equals id. Null entries are
	/// skipped.
	/// </summary>
	public MovableUnit GetUnitByDataID(long id)
	{
		int count = units.Count;
		for (int i = 0; i < count; i++)
		{
			MovableUnit movableUnit = units[i];
			if (!(movableUnit == null) && movableUnit.resourceUnit == id)
			{
				return movableUnit;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first unit in the list whose playerID matches, or null.
	/// </summary>
	public MovableUnit GetUnitByPlayerID(long id)
	{
		int count = units.Count;
		for (int i = 0; i < count; i++)
		{
			MovableUnit movableUnit = units[i];
			if (!(movableUnit == null) && movableUnit.unitInfo.playerID == id)
			{
				return movableUnit;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first unit in the list whose tag matches, or null.
	/// </summary>
	public MovableUnit GetUnitByTag(int tag)
	{
		int count = units.Count;
		for (int i = 0; i < count; i++)
		{
			MovableUnit movableUnit = units[i];
			if (!(movableUnit == null) && movableUnit.unitInfo.tag == tag)
			{
				return movableUnit;
			}
		}
		return null;
	}

	/// <summary>
	/// Updates the listed units first and the player last, so player must already be set.
	/// </summary>
	public void UpdateUnitLayouts(bool forceUpdate = false, bool updateLabels = false)
	{
		int i = 0;
		while (i < units.Count)
		{
			units[i].updateLayout(forceUpdate, updateLabels);
			i++;
		}
		player.updateLayout(forceUpdate, updateLabels);
	}

	/// <summary>
	/// Closes the client only when the login result turns on the detector.
	/// </summary>
	public void OnDetectHack()
	{
		if (GameManager.Get().loginResult.turnHackDetector)
		{
			ClientManager.Close();
		}
	}

	public void ShowAds()
	{
		AndroidManager.ShowUnityAds();
	}

	/// <summary>
	/// Calls the same ad routine as ShowAds.
	/// </summary>
	public void ShowAdsReward()
	{
		AndroidManager.ShowUnityAds();
	}
}
