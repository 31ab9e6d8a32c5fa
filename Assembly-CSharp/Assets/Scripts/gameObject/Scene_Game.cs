/*
 * Spawns pooled skill effects, places and orients them for the acting unit or its shot, and
 * despawns each one on a timer; it also runs boss attack visuals and a grid of warning markers.
 * ShowEffectInner builds a prefab name from the skill's effect name plus direction and team
 * suffixes, then spawns it from a pool chosen by effect type. It positions, flips or rotates the
 * effect, and starts a DespawnSkill coroutine. These coroutines are kept in
 * skillDespawnCoroutines, keyed by the effect's transform, so a pending timer on a reused pooled
 * transform is stopped before a new one starts. ShowAdditionalWitchEffect does the same for a
 * delayed second effect. The boss coroutines spawn from the "BossAttackRoute" pool on fixed waits,
 * and InitWarnings and DestroyWarning own the _warnings grid.
 */
using System.Collections;
using System.Collections.Generic;
using sylefen;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
	/// <summary>
	/// Returns the spawned effect, or null when the skill has no effect name or the pool lookup
	/// gives null. When pos is set, it overrides the anchor point. shotSkill may be null for
	/// effects anchored on the unit.
	/// </summary>
	private Transform ShowEffectInner(ResourceSkill skill, MovableUnit unit, ShotSkillUnit shotSkill, Vector3? pos)
	{
		if (string.IsNullOrEmpty(skill.effect))
		{
			return null;
		}
		// Effects use the "UnitSkillEffect" pool by default; the WITCH and EP3_BOSS effect types
		// each switch to their own pool.
		PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["UnitSkillEffect"];
		if (skill.effectType == ResourceSkill.EffectType.WITCH)
		{
			pool = PathologicalGames.PoolManager.Pools["BlackMongMagicAttack"];
		}
		else if (skill.effectType == ResourceSkill.EffectType.EP3_BOSS)
		{
			pool = PathologicalGames.PoolManager.Pools["EP3BossBerserkEffect"];
		}
		if (pool == null)
		{
			return null;
		}
		string text = skill.effect;
		// The four checks below also mark bomberman, cheerleader push, back attacker and swordman
		// dash skills as directional, so their prefab names get a direction suffix.
		bool firman = ConstantExtensions.IsFirmanSkill(skill.id);
		if (ConstantExtensions.IsBombermanSkill(skill.id))
		{
			firman = true;
		}
		if (ConstantExtensions.IsCheerLeaderPushSkill(skill.id))
		{
			firman = true;
		}
		if (ConstantExtensions.IsBackAttackerSkill(skill.id))
		{
			firman = true;
		}
		if (ConstantExtensions.IsSwordManDashSkill(skill.id))
		{
			firman = true;
		}
		if (firman)
		{
			// Bomberman skills read the shot's direction, so shotSkill must be non-null for them.
			// Any nonzero x gives "Side"; otherwise y >= 0 gives "Down" and negative y gives "Up",
			// so a zero direction (0,0) also yields "Down".
			Vector2 nameDirection = ConstantExtensions.IsBombermanSkill(skill.id) ? shotSkill.gameDirection : unit.gameDirection;
			if (nameDirection.x != 0f)
			{
				text += "Side";
			}
			else if (nameDirection.y >= 0f)
			{
				text += "Down";
			}
			else
			{
				text += "Up";
			}
		}
		// The team suffix goes after any direction suffix: an effect named "Fire" facing sideways
		// on team 0 spawns "FireSideBlue", and any team other than 0 gets "Red".
		if (skill.teamColorEffect)
		{
			TPlayer tPlayerByID = room.GetTPlayerByID(unit.unitInfo.playerID);
			text += (tPlayerByID.game.team == 0) ? "Blue" : "Red";
		}
		Transform transform = pool.Spawn(text);
		Animator animator = transform.GetComponent<Animator>();
		if (animator != null)
		{
			animator.enabled = true;
		}
		if (shotSkill != null)
		{
			shotSkill.effects.Add(transform);
		}
		// The anchor is an explicit pos first, then the unit's floor position (for effects at the
		// using position or with no shot), and otherwise the shot's position.
		Vector3 vector2;
		if (pos.HasValue)
		{
			vector2 = pos.Value;
		}
		else if (skill.effectOnUsingPos || shotSkill == null)
		{
			vector2 = Utility.FloorPosition(unit.transform);
		}
		else
		{
			vector2 = shotSkill.transform.position;
		}
		if (skill.effectOnUsingPos)
		{
			// Raises the anchor by half the gap between 32 and the unit's height, so a unit of
			// height 20 adds 6. The x offset follows the facing sign and the y offset is negated.
			vector2.y += (32f - unit.height) / 2f;
			transform.localPosition = vector2 + new Vector3(skill.effectX * unit.gameDirection.x, skill.effectY * unit.gameDirection.y * -1f + skill.effectHeight);
		}
		else if (skill.effectOnUnit || skill.effectOnUnitBottom)
		{
			// The effect is parented to the unit, so the offsets below are local. For bottom
			// placement, an effectHeight of 48 on a unit of height 32 gives y = 8.
			unit.AddSkillEffect(transform, skill);
			if (skill.effectOnUnitBottom)
			{
				transform.localPosition = new Vector3(0f, (skill.effectHeight - unit.height) / 2f);
			}
			else
			{
				transform.localPosition = new Vector3(skill.effectX * unit.gameDirection.x, skill.effectY * unit.gameDirection.y * -1f);
			}
		}
		else if (skill.effectOnSkillBottom)
		{
			Vector2 vector3 = (shotSkill != null) ? shotSkill.gameDirection : unit.gameDirection;
			// Uses the shot's direction when there is a shot. The z value is negated when the unit
			// faces right (+x).
			transform.position = new Vector3(vector2.x + skill.effectX * vector3.x, vector2.y + skill.effectY * vector3.y * -1f + (skill.effectHeight - 32) / 2, (unit.gameDirection.x > 0f) ? (0f - vector2.z) : vector2.z);
		}
		else
		{
			transform.position = new Vector3(vector2.x + skill.effectX * unit.gameDirection.x, vector2.y + skill.effectY * unit.gameDirection.y * -1f);
		}
		// Scale is reset before the flip logic below, because a reused pooled transform could
		// still carry a mirrored -1 scale from an earlier spawn.
		transform.localScale = new Vector3(1f, 1f, 1f);
		if (skill.effectRotate)
		{
			// Directional effects facing up or down skip rotation, since their name suffix already
			// encodes the direction. Otherwise, facing right mirrors x and negates z, facing down
			// (y > 0) rotates 90° and facing up rotates 270°.
			if (!firman || unit.gameDirection.y == 0f)
			{
				Vector2 gameDirection = unit.gameDirection;
				if (gameDirection.x > 0f)
				{
					transform.localScale = new Vector3(-1f, 1f, 1f);
					Vector3 localPosition = transform.localPosition;
					transform.localPosition = new Vector3(localPosition.x, localPosition.y, 0f - localPosition.z);
				}
				else if (gameDirection.x < 0f)
				{
					transform.localScale = new Vector3(1f, 1f, 1f);
				}
				else if (gameDirection.y > 0f)
				{
					transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
				}
				else if (gameDirection.y < 0f)
				{
					transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 270f));
				}
			}
		}
		else if (skill.effectRotateAccordingSkill)
		{
			// Follows the shot's direction. Skills 1230 and 1232 are rotated only when the shot
			// moves horizontally; facing right turns the effect 180° about Y.
			if ((skill.id != 1230 && skill.id != 1232) || shotSkill.gameDirection.y == 0f)
			{
				Vector2 gameDirection12 = shotSkill.gameDirection;
				if (gameDirection12.x > 0f)
				{
					transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				}
				else if (gameDirection12.y > 0f)
				{
					transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
				}
				else if (gameDirection12.y < 0f)
				{
					transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 270f));
				}
			}
		}
		// A reused pooled transform may still have a pending despawn timer. That timer is stopped
		// so it cannot remove the new effect early, and its entry is removed so Dictionary.Add
		// below does not throw on a duplicate key.
		if (skillDespawnCoroutines.ContainsKey(transform))
		{
			Coroutine coroutine = skillDespawnCoroutines[transform];
			if (coroutine != null)
			{
				StopCoroutine(coroutine);
			}
			skillDespawnCoroutines.Remove(transform);
		}
		if (!string.IsNullOrEmpty(skill.shotSound))
		{
			AudioController.Play(skill.shotSound);
		}
		Coroutine value = StartCoroutine(DespawnSkill(pool, transform, unit, skill.effectTime));
		skillDespawnCoroutines.Add(transform, value);
		return transform;
	}

	/// <summary>
	/// Despawns only if the transform still exists (a destroyed Unity object converts to false).
	/// The dictionary entry is removed only while the unit still exists.
	/// </summary>
	private IEnumerator DespawnSkill(PathologicalGames.SpawnPool pool, Transform effectTransform, MovableUnit unit, float time)
	{
		yield return new WaitForSeconds(time);
		if ((bool)effectTransform)
		{
			pool.Despawn(effectTransform);
		}
		if ((bool)unit && skillDespawnCoroutines.ContainsKey(effectTransform))
		{
			skillDespawnCoroutines.Remove(effectTransform);
		}
	}

	/// <summary>
	/// Adds a second effect 0.15 s later and skips it if the unit or shot was destroyed in the
	/// meantime. It spawns "UnitSkillEffectMagicAttack2" for WITCH skills and
	/// "UnitSkillEffectLongAttack2" otherwise, always from the "UnitSkillEffect" pool.
	/// </summary>
	private IEnumerator ShowAdditionalWitchEffect(ResourceSkill skill, MovableUnit unit, ShotSkillUnit shotSkill)
	{
		yield return new WaitForSeconds(0.15f);
		if ((bool)unit && (bool)shotSkill)
		{
			PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["UnitSkillEffect"];
			string poolName = "UnitSkillEffect" + ((skill.effectType != ResourceSkill.EffectType.WITCH) ? "LongAttack" : "MagicAttack");
			poolName += "2";
			Transform skillEffect = pool.Spawn(poolName);
			Vector2 vector = ((shotSkill == null) ? unit.gameDirection : shotSkill.gameDirection);
			Vector3 position = ((!shotSkill) ? Utility.FloorPosition(unit.transform) : shotSkill.transform.position);
			// For z, facing right adds -z and gives 0, while any other direction doubles it: z = 5
			// becomes 0 facing right and 10 otherwise.
			skillEffect.position = new Vector3(position.x + skill.effectX * vector.x, position.y + skill.effectY * vector.y * -1f, position.z + ((vector.x > 0f) ? (0f - position.z) : position.z));
			if (skill.effectRotate)
			{
				skillEffect.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
			}
			Vector3 gameDirection = shotSkill.gameDirection;
			// This replaces any rotation set just above: a shot direction with y <= 0 gives 90°,
			// and y > 0 gives 270°.
			if (gameDirection.y <= 0f)
			{
				skillEffect.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 90f));
			}
			else
			{
				skillEffect.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 270f));
			}
			// Negates z. For effects on the skill bottom, the second negation below restores the
			// original z.
			Vector3 localPosition = skillEffect.localPosition;
			skillEffect.localPosition = new Vector3(localPosition.x, localPosition.y, 0f - localPosition.z);
			if (skill.effectOnSkillBottom)
			{
				Vector3 localPosition2 = skillEffect.localPosition;
				skillEffect.localPosition = new Vector3(localPosition2.x, localPosition2.y, 0f - localPosition2.z);
			}
			if (skill.id == 1232)
			{
				skillEffect.localScale = new Vector3(-1f, 1f, 1f);
			}
			shotSkill.effects.Add(skillEffect);
			// Same duplicate-key handling as ShowEffectInner: a fresh transform gets its timer at
			// once, and a reused one has its old timer stopped and replaced.
			if (!skillDespawnCoroutines.ContainsKey(skillEffect))
			{
				Coroutine value2 = StartCoroutine(DespawnSkill(pool, skillEffect, unit, skill.effectTime));
				skillDespawnCoroutines.Add(skillEffect, value2);
				yield break;
			}
			Coroutine coroutine = skillDespawnCoroutines[skillEffect];
			if (coroutine != null)
			{
				StopCoroutine(coroutine);
			}
			skillDespawnCoroutines.Remove(skillEffect);
			Coroutine value = StartCoroutine(DespawnSkill(pool, skillEffect, unit, skill.effectTime));
			skillDespawnCoroutines.Add(skillEffect, value);
		}
	}

	/// <summary>
	/// Shows a "NormalMode" route effect at the origin and keeps the boss in berserk mode for 2 s
	/// before switching back and despawning the effect.
	/// </summary>
	private IEnumerator SetEP2BossBerserk()
	{
		string bossMode = "BerserkMode";
		PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["BossAttackRoute"];
		Transform bossSkill = pool.Spawn("NormalMode");
		bossSkill.position = new Vector3(0f, 0f, 0f);
		setEP2BossMode(bossMode);
		yield return new WaitForSeconds(2f);
		setEP2BossMode("NormalMode");
		pool.Despawn(bossSkill);
	}

	/// <summary>
	/// Stores the mode and fires the trigger of the same name on each elevator animator that is
	/// present.
	/// </summary>
	private void setEP2BossMode(string mode)
	{
		_ep2BossMode = mode;
		if (elevatorBg != null)
		{
			elevatorBg.SetTrigger(mode);
		}
		if (elevatorFg != null)
		{
			elevatorFg.SetTrigger(mode);
		}
	}

	/// <summary>
	/// The emit motion plays for 1.6 s and is then hidden (not despawned). An emitter follows, and
	/// 0.1 s later an attacker is sized per skill ID. Other IDs leave the attacker at its spawned
	/// defaults, and nothing spawned here is despawned by this coroutine.
	/// </summary>
	private IEnumerator ShowBossAttackRoute(int skillID)
	{
		PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["BossAttackRoute"];
		Transform bossSkill = pool.Spawn("RouteEmitMotion");
		bossSkill.position = new Vector3(0f, 0f, 0f);
		yield return new WaitForSeconds(1.6f);
		bossSkill.gameObject.SetActive(value: false);
		Transform emitter = pool.Spawn("RouteEmitter");
		emitter.position = new Vector3(0f, 0f, 0f);
		yield return new WaitForSeconds(0.1f);
		Transform attacker = pool.Spawn("RouteAttacker");
		switch (skillID)
		{
		case 2342:
			attacker.position = new Vector3(0.31f, 1.03f, 0f);
			attacker.localScale = new Vector3(1f, 1f, 1f);
			attacker.GetComponent<BossAttackRouteAttacker>().scalePerFrameAt10FPS = new Vector3(0.2f, 0.2f, 0.2f);
			break;
		case 2368:
			attacker.position = new Vector3(0.3f, 1f, 0f);
			attacker.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			attacker.GetComponent<BossAttackRouteAttacker>().scalePerFrameAt10FPS = new Vector3(0.13f, 0.13f, 0.13f);
			break;
		case 2370:
			attacker.position = new Vector3(0.28f, 1f, 0f);
			attacker.localScale = new Vector3(0.77f, 0.77f, 0.77f);
			attacker.GetComponent<BossAttackRouteAttacker>().scalePerFrameAt10FPS = new Vector3(0.13f, 0.13f, 0.13f);
			break;
		case 2372:
			attacker.position = new Vector3(0.27f, 0.92f, 0f);
			attacker.localScale = new Vector3(1f, 1f, 1f);
			attacker.GetComponent<BossAttackRouteAttacker>().scalePerFrameAt10FPS = new Vector3(0.15f, 0.15f, 0.15f);
			break;
		}
	}

	/// <summary>
	/// Any existing grid is destroyed first. Cells are 32 units apart, with columns to the right
	/// and rows downward, so cell (2,1) sits at startPoint + (64, -32). A width or height of 0
	/// gives an empty grid.
	/// </summary>
	public void InitWarnings(Vector2 startPoint, int width, int height)
	{
		if (_warnings != null)
		{
			DestroyWarning();
		}
		_warnings = new Animator[width, height];
		GameObject gameObject = Resources.Load("BossAttackWarning", typeof(GameObject)) as GameObject;
		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
			{
				GameObject gameObject2 = NGUITools.AddChild(worldCanvas.gameObject, gameObject);
				gameObject2.transform.localPosition = startPoint + new Vector2(i * 32, -j * 32);
				gameObject2.SetActive(value: true);
				_warnings[i, j] = gameObject2.GetComponent<Animator>();
			}
		}
	}

	/// <summary>
	/// Destroys the object of every animator that still exists and clears _warnings, so a second
	/// call returns at once.
	/// </summary>
	public void DestroyWarning()
	{
		if (_warnings == null)
		{
			return;
		}
		for (int i = 0; i < _warnings.GetLength(0); i++)
		{
			for (int j = 0; j < _warnings.GetLength(1); j++)
			{
				Animator animator = _warnings[i, j];
				if ((bool)animator)
				{
					NGUITools.Destroy(animator.gameObject);
				}
			}
		}
		_warnings = null;
	}
}
