/*
 * Chooses which animation action a movable unit's body sprite and wing show, and re-applies sprite
 * resource, scale, collider and offsets when the unit's resource changes. handleStatusUpdated
 * picks an action from the special-action state or the game direction, asks GetActionName for a
 * standing or moving name, and pushes it through SetSpriteAction and setWingAction to the main and
 * transparent copies. GetActionName also writes the shared isMovingDelay and _lastMoveAt fields,
 * which handleStatusUpdated then reads to set the wing's height.
 */
using sylefen;
using UnityEngine;

public partial class MovableUnit : UnitBase
{
	protected override void handleStatusUpdated()
	{
		base.handleStatusUpdated();
		if (_sprite == null || _shadowSprite == null)
		{
			return;
		}
		PetUnit pet = this as PetUnit;
		// A pet standing still in any non-default pet state keeps its current action.
		if (pet != null && !isMoving && pet.petState != default(PetUnit.PetState))
		{
			return;
		}
		// Both mirroring flags are cleared here; only the rightward branch sets them again.
		makeRightSpriteWithLeft = false;
		makeRightWingWithLeft = false;
		// Boxed or iced units show one fixed action and return early, skipping wing actions and
		// the wing offset below.
		if (Contains(UnitState.UNIT_STATE_BOX) || Contains(UnitState.UNIT_STATE_ICE))
		{
			SetSpriteAction(Module1.no<string>(3602720956u));
			return;
		}
		// Vertical checks run first, so a diagonal such as (0.7, 0.7) picks Down rather than
		// Right.
		Vector2 direction = gameDirection;
		if (duringSpecialAction)
		{
			isMovingDelay = false;
			// A special action the sprite lacks is replaced by a fallback name.
			if (!sprite.HasAction(_specialActionName))
			{
				_specialActionName = Module1.nq<string>(4285966443u);
			}
			if (_specialActionName == Module1.np<string>(3553391739u))
			{
				if (!sprite.HasAction(Module1.np<string>(3553391739u)))
				{
					_specialActionName = Module1.nr<string>(1847409959u);
				}
			}
			else if (effectAction)
			{
				// playOnce is set only on the first pass; once it reads false on a later update,
				// the special action and effect flags end.
				if (!isEffectActionStart)
				{
					_sprite.playOnce = true;
					isEffectActionStart = true;
				}
				_sprite.Play(1);
				if (_transparentSprite != null)
				{
					_transparentSprite.Play(1);
				}
				if (!_sprite.playOnce)
				{
					duringSpecialAction = false;
					effectAction = false;
				}
			}
			else
			{
				_sprite.Play(-1);
				if (_transparentSprite != null)
				{
					_transparentSprite.Play(-1);
				}
			}
			SetSpriteAction(_specialActionName);
			if (_wing != null && _wing.resourceSprite != null && showWing)
			{
				// During a special action the wing always takes its Down action.
				setWingAction(GetActionName(_wing, ActionDirection.Down));
			}
		}
		else if (direction.y < -0.5f)
		{
			SetSpriteAction(GetActionName(_sprite, ActionDirection.Up));
			if (_wing != null && _wing.resourceSprite != null && showWing)
			{
				setWingAction(GetActionName(_wing, ActionDirection.Up));
			}
		}
		else if (direction.y > 0.5f)
		{
			SetSpriteAction(GetActionName(_sprite, ActionDirection.Down));
			if (_wing != null && _wing.resourceSprite != null && showWing)
			{
				setWingAction(GetActionName(_wing, ActionDirection.Down));
			}
		}
		else if (direction.x < -0.5f)
		{
			SetSpriteAction(GetActionName(_sprite, ActionDirection.Left));
			if (_wing != null && _wing.resourceSprite != null && showWing)
			{
				setWingAction(GetActionName(_wing, ActionDirection.Left));
			}
		}
		else if (direction.x > 0.5f)
		{
			// When the checked action is missing, the left action is used and the flag marks that
			// left frames stand in for right.
			if (_sprite.HasAction(Module1.np<string>(1374431u)))
			{
				SetSpriteAction(GetActionName(_sprite, ActionDirection.Right));
			}
			else
			{
				SetSpriteAction(GetActionName(_sprite, ActionDirection.Left));
				makeRightSpriteWithLeft = true;
			}
			if (_wing != null && _wing.resourceSprite != null && showWing)
			{
				if (_wing.HasAction(Module1.nq<string>(119947663u)))
				{
					setWingAction(GetActionName(_wing, ActionDirection.Right));
				}
				else
				{
					setWingAction(GetActionName(_wing, ActionDirection.Left));
					makeRightWingWithLeft = true;
				}
			}
		}
		if (_wing != null && _resourceUnit != null)
		{
			Transform wingTransform = _wing.transform;
			// The wing height depends on isMovingDelay, which the GetActionName calls above may
			// have just changed.
			float y = (isMoving || isMovingDelay) ? _resourceUnit.wingOffsetMovingY : _resourceUnit.wingOffsetStopY;
			wingTransform.localPosition = new Vector3(0f, y, 1f);
		}
		if (_transparentWing != null)
		{
			_transparentWing.transform.localPosition = _wing.transform.localPosition;
		}
	}

	/// <summary>
	/// The main sprite is updated only while active; the transparent copy is updated whenever it
	/// exists.
	/// </summary>
	protected void SetSpriteAction(string actionName)
	{
		if (Utility.IsActive(_sprite))
		{
			_sprite.actionName = actionName;
		}
		if (_transparentSprite != null)
		{
			_transparentSprite.actionName = actionName;
		}
	}

	protected void setWingAction(string actionName)
	{
		if (Utility.IsActive(_wing))
		{
			_wing.actionName = actionName;
			_wing.Play(-1);
		}
		if (_transparentWing != null)
		{
			_transparentWing.actionName = actionName;
			_transparentWing.Play(-1);
		}
	}

	/// <summary>
	/// term is 0.35 by default, SPIN_TERM for the own unit or a pet, and 1 when playerID is -1.
	/// With _lastMoveAt 10.0, currentTime 10.2 and term 0.35, isMovingDelay is true, so a stopped
	/// unit still gets the moving name.
	/// </summary>
	private string GetActionName(GameSprite sprite, ActionDirection dir)
	{
		float term = 0.35f;
		if (_isMe || isPet)
		{
			term = SPIN_TERM;
		}
		else if (unitInfo.playerID == -1L)
		{
			term = 1f;
		}
		isMovingDelay = base.currentTime - _lastMoveAt < term;
		string actionName = null;
		// A standing name is returned only after the delay window has passed and the sprite has
		// that action; otherwise it falls through to the moving names.
		if (!isMoving)
		{
			switch (dir)
			{
			case ActionDirection.Up:
				actionName = Module1.nq<string>(3420383648u);
				break;
			case ActionDirection.Down:
				actionName = Module1.no<string>(3703934932u);
				break;
			case ActionDirection.Right:
				actionName = Module1.nq<string>(4068736137u);
				break;
			case ActionDirection.Left:
			default:
				actionName = Module1.ns<string>(4101935360u);
				break;
			}
			if (!isMovingDelay && sprite.HasAction(actionName))
			{
				return actionName;
			}
		}
		if (!isMovingDelay)
		{
			// Outside the delay window the timestamp is refreshed, so the window after stopping
			// counts from the last refresh.
			_lastMoveAt = base.currentTime;
		}
		switch (dir)
		{
		case ActionDirection.Up:
			actionName = Module1.ns<string>(2500446456u);
			break;
		case ActionDirection.Down:
			actionName = Module1.np<string>(561948115u);
			break;
		case ActionDirection.Left:
			actionName = Module1.nr<string>(2638488843u);
			break;
		case ActionDirection.Right:
			actionName = Module1.no<string>(3775939304u);
			break;
		}
		return actionName;
	}

	protected override void handleResourceUpdated()
	{
		base.handleResourceUpdated();
		if (_sprite == null || _shadowSprite == null || _resourceUnit == null)
		{
			return;
		}
		_sprite.resourceSprite = _resourceUnit.sprite;
		if (_transparentSprite != null)
		{
			_transparentSprite.resourceSprite = _resourceUnit.sprite;
		}
		// A sprite that is not idle is stopped; an idle one is played again with the new resource.
		if (!_sprite.isIdle)
		{
			stop();
		}
		else
		{
			_sprite.Play(-1);
			if (_transparentSprite != null)
			{
				_transparentSprite.Play(-1);
			}
		}
		// A host zombie is drawn at 1.5; other units at 1 plus addScale.
		float scale = isHostZombie ? 1.5f : (1f + addScale);
		if (_boxCollider != null)
		{
			_boxCollider.enabled = true;
		}
		if (_unitColliderComponent != null)
		{
			// With colliderWidth 64 the parent's x scale is about 45.25. With height 64 and
			// colliderHeight 20 it sits at -32 + 32/2 = -16, since a height under 32 counts as 32.
			_unitColliderComponent.GetParent().localScale = new Vector3(_resourceUnit.colliderWidth / Mathf.Sqrt(2f), _resourceUnit.colliderHeight / Mathf.Sqrt(2f));
			_unitColliderComponent.GetParent().localPosition = new Vector2(0f, -height / 2f + Mathf.Max(_resourceUnit.colliderHeight, 32f) / 2f);
		}
		_sprite.transform.localScale = Vector2.one;
		_sprite.SetFixedScale(scale > 1f, new Vector2(scale, scale));
		if (_resourceUnit.scale != 1f)
		{
			// A resource scale other than 1 overrides the fixed scale set just before.
			_sprite.SetFixedScale(true, new Vector2(_resourceUnit.scale, _resourceUnit.scale));
		}
		// _addY lifts the sprite by half its extra height: height 64 at scale 1.5 gives 16.
		_addY = height * (scale - 1f) / 2f;
		_sprite.transform.localPosition = new Vector2(0f, _addY);
		if (_transparentSprite != null)
		{
			_transparentSprite.SetFixedScale(scale > 1f, new Vector2(scale, scale));
			_transparentSprite.transform.localPosition = new Vector2(0f, _addY);
		}
		zOffset = _resourceUnit.zOffset;
		if (_corpse != null)
		{
			_corpse.transform.position = groundPosition + new Vector3(0f, 24f);
		}
		updateLabelPosition(scale > 1f);
		for (int i = 0; i < _skillEffects.Count; i++)
		{
			ResourceSkill skill = ResourceManager.Get().getSkillByID(_skillEffects[i].id);
			if (skill.effectOnUnitBottom && _skillEffects[i].skillTransform != null)
			{
				// Bottom-anchored effects are offset by half the height difference: effectHeight
				// 100 and height 64 give 18.
				_skillEffects[i].skillTransform.localPosition = new Vector3(0f, (skill.effectHeight - height) / 2f);
			}
		}
	}
}
