/*
 * Prepares a pooled, movable unit's visuals and starts its timed movement states. Awake picks one
 * of two shadow sprites and stores it as _shadowSprite, hides the emblem and chat label, and takes
 * its trail pool from the game scene. Push and Slow set flags and timers. OnEnable clears leftover
 * effects and tint when the unit is re-enabled.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class MovableUnit : UnitBase
{
#region UnityFunctions
	public virtual void Awake()
    {
		Utility.SetActive( gameObject, true );
		if (_emblem != null)
		{
			Utility.SetActive( _emblem.gameObject, false );
		}

		// The old shadow also gets a fixed black tint at 0.29 alpha and no flip.
		if( _useOldShadow )
		{
			Utility.SetActive( _oldShadowSprite, true );
			Utility.SetActive( _newShadowSprite.gameObject, false );
			_shadowSprite = _oldShadowSprite.gameObject;
			_oldShadowSprite.color = new Color(0, 0, 0, 0.29f);
			_oldShadowSprite.SetXFlip(false);
		}
		else
		{
			Utility.SetActive( _oldShadowSprite, false );
			_newShadowSprite.gameObject.SetActive(true);
			_shadowSprite = _newShadowSprite.gameObject;
		}
		if (_clanMark != null)
		{
			_clanMark.transform.localScale = Vector3.one * 0.4f;
		}

		_gameSpriteTrailer.pool = Scene_Game.Get().poolSprites;

		if (_chatLabel != null)
		{
			_chatLabel.gameObject.SetActive(false);
		}
		UpdateRenderQueue();
	}

	public void Push(Vector2 dir, float pushSpeed, int pushLength)
    {
		// A new push is ignored while a push or dash runs.
		if(isPushing == false && isDashing == false)
        {
			gameDirection = -dir;
			moveRatio = 0;
			isPushing = true;

			pushingDirection = new Vector3(dir.x, dir.y, 0);
			this.pushSpeed = pushSpeed;
			pushRemain = pushLength;
		}
    }

    protected virtual void Slow()
	{
		// Returning early keeps a repeated slow from resetting slowTimer.
		if(Contains(UnitState.UNIT_STATE_SLOW))
        {
			return;
        }
		Add(UnitState.UNIT_STATE_SLOW, false);
		slowTimer = 1.0f;
	}

	public void OnEnable()
	{
		_2dxFX_ColorRGB fx;
		// The effect object is returned to the scene's pool before the effect flags reset.
		if(_effectObj != null)
		{
			Scene_Game.Get().poolUnitEffect.Attach(_effectObj, true);
			_effectObj = null;
		}
		_duringInfectionEffect = false;
		_duringHitEffect = false;
		_duringDieEffect = false;
		if(transparentSprite != null)
		{
			fx = transparentSprite.fxRGB;
			if(fx != null)
			{
				fx._ColorR = 0.0f;
				fx._ColorG = 0.0f;
				fx._ColorB = 0.0f;
			}
		}
		// Zeroing the RGB offsets removes tint left over from earlier hit or infection effects.
		fx = sprite.fxRGB;
		if(fx != null)
		{
			fx._ColorR = 0.0f;
			fx._ColorG = 0.0f;
			fx._ColorB = 0.0f;
		}
	}

	public virtual void Start()
    {

    }
#endregion
}
