/*
 * Keeps a unit's state as a bit mask and mirrors server unit records onto it. handleTUnit replaces
 * the mask wholesale and fires the added or removed callback for each bit that changed, while Add
 * and Remove flip single bits. Update counts down the slow, attacked and HP-bar timers, then
 * advances either a push or a move. Both raise moveRatio from 0 toward 1 and commit one whole tile
 * on reaching it. updateLayout and setTitle refresh labels and overlays from the current mask and
 * record.
 */
using System;
using System.Collections.Generic;
using sylefen;
using UnityEngine;

public partial class MovableUnit : UnitBase
{
	/// <summary>
	/// Every declared UnitState value, cached once so handleTUnit can compare masks without calling
	/// Enum.GetValues on each snapshot.
	/// </summary>
	private static readonly UnitState[] ALL_STATES = (UnitState[])Enum.GetValues(typeof(UnitState));

	/// <summary>
	/// True if any bit of s is set. A value of 0 always gives false, and a multi-bit s matches when
	/// just one of its bits is set.
	/// </summary>
	public bool Contains(UnitState s)
	{
		return ((int)state & (int)s) != 0;
	}

	/// <summary>
	/// Tests a bit of the server record's flag field; false while unitInfo is still null, before
	/// the first handleTUnit.
	/// </summary>
	public bool Contains(UnitFlag f)
	{
		return unitInfo != null && (unitInfo.flag & (int)f) != 0;
	}

	/// <summary>
	/// Bits already set return early, so OnStateAdded fires only on a real transition. Passing
	/// notify false changes the mask without the callback.
	/// </summary>
	public void Add(UnitState s, bool notify = true)
	{
		if (Contains(s))
			return;

		state = (int)state | (int)s;

		if (notify)
			OnStateAdded(s);
	}

	/// <summary>
	/// Clears the bit with AND NOT: for example, state 6 minus bit 4 gives 2. Update's slow timer
	/// calls this with notify false, so an expired slow raises no OnStateRemoved.
	/// </summary>
	public void Remove(UnitState s, bool notify = true)
	{
		if (!Contains(s))
			return;

		state = (int)state & ~(int)s;

		if (notify)
			OnStateRemoved(s);
	}

	/// <summary>
	/// Applies a server snapshot. It replaces unitInfo and the mask, and keeps the old resourceUnit
	/// when the base is missing or its dataID is 0.
	/// </summary>
	public virtual void handleTUnit(TUnit unit, bool applyPosition = true)
	{
		// Saved before the overwrite so the loop below can compare old and new bits.
		int oldState = state;

		unitInfo = unit;
		if (unit.@base != null && unit.@base.dataID != 0)
			resourceUnit = unit.@base.dataID;

		state = unit.state;

		// Fires a callback for each changed bit directly, without going through Add and Remove. If
		// the enum holds the single-bit values 1, 2 and 4, an old mask of 3 and a new mask of 6
		// fire removed for 1 and added for 4; bit 2 stays quiet.
		for (int i = 0; i < ALL_STATES.Length; i++)
		{
			UnitState s = ALL_STATES[i];
			bool had = (oldState & (int)s) != 0;
			if (!had && Contains(s))
				OnStateAdded(s);
			else if (had && !Contains(s))
				OnStateRemoved(s);
		}

		// A list shorter than two leaves the current value untouched. Direction is applied even
		// when applyPosition is false.
		if (applyPosition && unit.position.Count >= 2)
			gamePosition = new Vector2(unit.position[0], unit.position[1]);
		if (unit.direction.Count >= 2)
			gameDirection = new Vector2(unit.direction[0], unit.direction[1]);

		// setTitle runs here and again inside updateLayout, because updateLabels is passed as
		// true.
		setTitle();
		updateLayout(false, true);
	}

	/// <summary>
	/// Each timer treats -1 as idle. It counts down only while non-negative and snaps to -1 once it
	/// passes zero, so later frames skip it.
	/// </summary>
	public virtual void Update()
	{
		float dt = Time.deltaTime;

		if ((float)slowTimer >= 0f)
		{
			slowTimer -= dt;
			if ((float)slowTimer < 0f)
			{
				slowTimer = -1f;
				Remove(UnitState.UNIT_STATE_SLOW, false);
			}
		}

		if ((float)attackedIn >= 0f)
		{
			attackedIn -= dt;
			if ((float)attackedIn < 0f)
				attackedIn = -1f;
		}

		// When the HP-bar timer expires, the bar stays visible only if showHPBarAlways is set.
		if ((float)_hpBarTime >= 0f)
		{
			_hpBarTime -= dt;
			if ((float)_hpBarTime < 0f)
			{
				_hpBarTime = -1f;
				Utility.SetActive(_hpBar, showHPBarAlways);
			}
		}

		// Pushing takes priority: a unit flagged both pushing and moving only advances its push
		// this frame.
		if (isPushing)
			UpdatePush(dt);
		else if (isMoving)
			UpdateMove(dt);
	}

	/// <summary>
	/// Blocking is checked only at moveRatio 0, before a step starts, so a step already under way
	/// always finishes.
	/// </summary>
	private void UpdateMove(float dt)
	{
		Terrain2D terrain = Scene_Game.Get().terrain;
		Vector2 dir = gameDirection;

		if (moveRatio == 0 && terrain != null && terrain.isCollideWith(this, (int)(gridPos.x + dir.x), (int)(gridPos.y + dir.y)))
		{
			isMoving = false;
			// Assigns the position to itself so the property's setter runs again with the
			// unchanged value.
			gamePosition = gamePosition;
			return;
		}

		float speed = unitInfo != null ? unitInfo.moveSpeed : 0;
		// Adds the fraction of a tile covered this frame. Taking TILE_SIZE as 32, moveSpeed 64, a
		// dash ratio of 1 and dt 0.25 add 0.5, so the step takes two such frames. A null unitInfo
		// gives speed 0, and the unit never arrives.
		moveRatio += dt * speed * _dashVelocityRatio / Constants.TILE_SIZE;

		// Any overshoot past 1 is dropped rather than carried into the next step. The position
		// jumps by one whole tile along dir.
		if (moveRatio >= 1f)
		{
			moveRatio = 0;
			isMoving = false;
			Remove(UnitState.UNIT_STATE_MOVING);
			_lastMoveAt = currentTime;
			gamePosition = gamePosition + dir * Constants.TILE_SIZE;
		}
		else
		{
			gamePosition = gamePosition;
		}
	}

	/// <summary>
	/// Ends when no tiles remain or the next tile collides, checked only between tiles. After the
	/// last tile pushRemain reaches 0, and isPushing is cleared on the following frame's check.
	/// </summary>
	private void UpdatePush(float dt)
	{
		Terrain2D terrain = Scene_Game.Get().terrain;
		// Converting through Vector3 keeps x and y and drops z.
		Vector2 dir = (Vector2)(Vector3)pushingDirection;

		if (moveRatio == 0 && ((int)pushRemain <= 0 || (terrain != null && terrain.isCollideWith(this, (int)(gridPos.x + dir.x), (int)(gridPos.y + dir.y)))))
		{
			isPushing = false;
			gamePosition = gamePosition;
			return;
		}

		// Unlike a move, no dash ratio applies, and the speed comes from pushSpeed, not from
		// unitInfo.
		moveRatio += dt * (float)pushSpeed / Constants.TILE_SIZE;

		if (moveRatio >= 1f)
		{
			moveRatio = 0;
			pushRemain = (int)pushRemain - 1;
			gamePosition = gamePosition + dir * Constants.TILE_SIZE;
		}
		else
		{
			gamePosition = gamePosition;
		}
	}

	/// <summary>
	/// The name, clan, lover and emblem labels share one visibility test. A corpse, a defense death
	/// or cloaking hides the labels and the shadow.
	/// </summary>
	public void updateLayout(bool forceUpdate, bool updateLabels)
	{
		bool hidden = isCorpse || isDefense2Die || Contains(UnitState.UNIT_STATE_CLOAKING);
		bool showLabels = _showName && !isTransparent && !hidden;

		Utility.SetActive(_nameLabel, showLabels);
		Utility.SetActive(_clanLabel, showLabels && _hasClan);
		Utility.SetActive(_loverLabel, showLabels && _isCoupleRingEquiped);
		if (_emblem != null)
			Utility.SetActive(_emblem.gameObject, showLabels && isShowEmblem);

		Utility.SetActive(_wing, showWing && !isTransparent);
		Utility.SetActive(_aura, showAura);
		if (_shadowSprite != null)
			_shadowSprite.SetActive(showShadow && !hidden && !GameManager.Get().HideShadow && !(_resourceUnit != null && _resourceUnit.disableShadow));

		// This only ever turns the bar on; hiding it is left to the HP-bar timer in Update.
		if (showHPBarAlways && !hidden)
			Utility.SetActive(_hpBar, true);

		if (updateLabels)
			setTitle();

		updateLabelPosition(forceUpdate);
	}

	public void setTitle()
	{
		// Leaves the label as it is while there is no record, label or name.
		if (unitInfo == null || _nameLabel == null || unitInfo.name == null)
			return;

		_nameLabel.text = unitInfo.name;
	}

	/// <summary>
	/// Stops the current animation first. A null or empty name hides the balloon; otherwise the
	/// named action plays with loopTime.
	/// </summary>
	public void Emoticon(string emoticonName, int loopTime)
	{
		if (_balloonSprite == null)
			return;

		_balloonSprite.Stop();

		if (string.IsNullOrEmpty(emoticonName))
		{
			Utility.SetActive(_balloonSprite, false);
			return;
		}

		Utility.SetActive(_balloonSprite, true);
		_balloonSprite.actionName = emoticonName;
		_balloonSprite.Play(loopTime);
	}

	/// <summary>
	/// Creates the balloon on first use and does nothing if spawning leaves it null. Empty text
	/// hides the balloon rather than showing a blank one.
	/// </summary>
	public void Say(string text)
	{
		if (_chatBalloon == null)
			SpawnChatBalloon();

		if (_chatBalloon != null)
		{
			_chatBalloon.chat.text = text;
			Utility.SetActive(_chatBalloon, !string.IsNullOrEmpty(text));
		}
	}

	/// <summary>
	/// Gives the wing queue 3005 and the sprite 3006, so the sprite draws after the wing. Both are
	/// above Unity's transparent base queue of 3000.
	/// </summary>
	protected void UpdateRenderQueue()
	{
		if (_transparentWing != null)
			_transparentWing.renderQueue = 3005;
		if (_transparentSprite != null)
			_transparentSprite.renderQueue = 3006;
	}

	/// <summary>
	/// Returns Utility.getTime() modulo max, or -1 when max is not positive. For example, time 1234
	/// and max 10 give 4, and calls made at the same time value agree.
	/// </summary>
	private int serverTimeRand(int max)
	{
		if (max <= 0)
			return -1;

		return (int)(Utility.getTime() % max);
	}

	// obfuscated accessors of the decompiled build (Scripts/Units/MovableUnit.cs)
	private static bool lbf(UnityEngine.Object a, UnityEngine.Object b) { return a != b; }
	private static void lbx(GameObject go, bool active) { Utility.SetActive(go, active); }
	private static Transform lcj(GameObject go) { return go.transform; }
	/// <summary>
	/// One-line pass-throughs to single fields of TUnit or TMove; lcu is the only one of them that
	/// writes.
	/// </summary>
	private static int lca(TUnit unit) { return unit.state; }
	private static int lbt(TUnit unit) { return unit.enemyTag; }
	private static int lct(TUnit unit) { return unit.moveSpeed; }
	private static void lcu(TUnit unit, int moveSpeed) { unit.moveSpeed = moveSpeed; }
	private static List<float> ldm(TUnit unit) { return unit.position; }
	private static int ldn(TMove move) { return move.state; }
	private static int ldo(TMove move) { return move.moveSpeed; }
	private static float ldp(TMove move) { return move.positionX; }
	private static float ldq(TMove move) { return move.positionY; }
	private static T no<T>(uint id) { return Module1.no<T>(id); }
	private static T np<T>(uint id) { return Module1.np<T>(id); }
	private static T nq<T>(uint id) { return Module1.nq<T>(id); }
	private static T nr<T>(uint id) { return Module1.nr<T>(id); }
	private static T ns<T>(uint id) { return Module1.ns<T>(id); }
}
