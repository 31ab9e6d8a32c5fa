/*
 * Timed sequences that change a sprite's color tint, position and alpha to show infection, hit and
 * death feedback on a unit. Each is run as a Unity coroutine, with WaitForSeconds between steps.
 * They share the pooled _effectObj: a live effect is despawned back to the unit effect pool before
 * AddEffect spawns the next one. The infection and death sequences clear their _during flags when
 * they finish.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using PathologicalGames;
using UnityEngine;

public partial class MovableUnit : UnitBase {
	private enum ActionDirection { Up, Down, Left, Right }
	/// <summary>
	/// Steps the RGB tint from 1 down through 0.8, 0.5 and 0.2 to 0. That takes about 0.23 s, or
	/// 0.31 s when addEffect adds a 0.08 s hold at full tint.
	/// </summary>
	public IEnumerator EffectInfection(GameSprite sprite, bool addEffect) {
		var spFXrgb = sprite.fxRGB;

			spFXrgb._ColorR = 1;
			spFXrgb._ColorG = 1;
			spFXrgb._ColorB = 1;
			yield return new WaitForSeconds(0.05f);

			if(addEffect)
				yield return new WaitForSeconds(0.08f);

			spFXrgb._ColorR = 0.8f;
			spFXrgb._ColorG = 0.8f;
			spFXrgb._ColorB = 0.8f;
			yield return new WaitForSeconds(0.06f);
			spFXrgb._ColorR = 0.5f;
			spFXrgb._ColorG = 0.5f;
			spFXrgb._ColorB = 0.5f;
			yield return new WaitForSeconds(0.06f);
			spFXrgb._ColorR = 0.2f;
			spFXrgb._ColorG = 0.2f;
			spFXrgb._ColorB = 0.2f;
			yield return new WaitForSeconds(0.06f);
			spFXrgb._ColorR = 0;
			spFXrgb._ColorG = 0;
			spFXrgb._ColorB = 0;

			if(addEffect) {
				if(_effectObj != null) {
					Scene_Game.Get().poolUnitEffect.Despawn(_effectObj, true);
					_effectObj = null;
				}

				AddEffect ("effect_buff");
			}

		_duringInfectionEffect = false;
	}
	public IEnumerator EffectHit(GameSprite sprite, bool addEffect, bool isCritical = false) {
		_duringHitEffect = false;

		var spFXrgb = sprite.GetComponent <_2dxFX_ColorRGB>();
		float originalAlpha = sprite.spriteRenderer.color.a;

		// Jitters the sprite horizontally to -5, 5, -4 and 3, then back to 0, at 0.04 s intervals,
		// a damped shake lasting 0.16 s.
		sprite.transform.localPosition = new Vector3(-5f, 0);
		yield return new WaitForSeconds(0.04f);
		sprite.transform.localPosition = new Vector3(5f, 0);
		yield return new WaitForSeconds(0.04f);
		sprite.transform.localPosition = new Vector3(-4f, 0);
		yield return new WaitForSeconds(0.04f);
		sprite.transform.localPosition = new Vector3(3f, 0);
		yield return new WaitForSeconds(0.04f);
		sprite.transform.localPosition = new Vector3(0, 0);

		if(_effectObj != null) {
			Scene_Game.Get().poolUnitEffect.Despawn(_effectObj, true);
			_effectObj = null;
		}

		yield return new WaitForSeconds(0.08f);

		if(addEffect == true)
			AddEffect (isCritical ? "effect_critical" : "effect_hit");

	}
	public IEnumerator EffectDie(GameSprite sprite, bool addEffect, bool destroy = false) {
		var spFXrgb = sprite.fxRGB;
		spFXrgb._ColorR = 1;
		spFXrgb._ColorG = 1;
		spFXrgb._ColorB = 1;

		if(_effectObj != null) {
			Scene_Game.Get().poolUnitEffect.Despawn(_effectObj, true);
			_effectObj = null;
		}

		yield return new WaitForSeconds(0.05f);

		// Zeroing green and blue while red stays at 1 leaves a red tint before the fade.
		spFXrgb._ColorG = 0;
		spFXrgb._ColorB = 0;
		yield return new WaitForSeconds(0.05f);

		sprite.spriteRenderer.DOFade (0.0f, TRANSPARENT_ALPHA);
		yield return new WaitForSeconds(0.4f);

		spFXrgb._ColorR = 0;
		spFXrgb._ColorG = 0;
		spFXrgb._ColorB = 0;

		if (addEffect == true) AddEffect ("effect_killed");

		_duringDieEffect = false;

		// Gives the renderer a faint white color before destroy() is called.
		if (destroy == true) {
			sprite.spriteRenderer.color = new Color(1f, 1f, 1f, TRANSPARENT_ALPHA);
			this.destroy();
		}
	}
}
