/*
 * Sets up, runs and tears down the scripted camera and effect sequences of the defense-2 stages.
 * The Init methods load prefabs from Resources, place them under worldCanvas at fixed local
 * positions and set _stageInited. The coroutines step the camera's field-of-view limit and flow
 * mode through timed waits. The Clear methods destroy whatever objects exist and drop named spawn
 * pools from PoolManager. Fields such as IntroAnim, IntroAnim2 and OutroAnim are shared by several
 * clear methods, so each destroy is null-checked. OnDefense2OutroEnd ends an outro by calling both
 * directing clears and then restoring the players.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sylefen;
using tdLib;
using UnityEngine.UI;

public partial class Scene_Game : Scene_Base
{
	private void OnDefense2OutroEnd(bool stopCoroutine = false)
	{
		// The flag is reset at the end of this block, so a second call does nothing until an outro
		// starts again.
		if (this._isDuringDefense2Outro)
		{
			Utility.SetActive(this.defense2_ending, false);
			if (this.OutroAnim != null)
			{
				NGUITools.Destroy(this.OutroAnim.gameObject);
			}
			this.DF2EP2DirectingClear();
			this.DF2EP3DirectingClear();
			// The running outro coroutine is stopped only when the caller asks and a handle was
			// stored.
			if (stopCoroutine && this.defense2Outro != null)
			{
				base.StopCoroutine(this.defense2Outro);
			}
			this.SetEffectEnd();
			this.ShowPlayers();
			this._duringCameraMoveEffect = false;
			this._isDuringDefense2Outro = false;
		}
	}

	private void DF2EP2DirectingInit()
	{
		GameObject elevatorBgPrefab = Resources.Load("DF2ExtraStage2StartEffect3", typeof(GameObject)) as GameObject;
		GameObject elevatorFgPrefab = Resources.Load("DF2ExtraStage2StartEffect2_Pool", typeof(GameObject)) as GameObject;
		GameObject particleGlassPrefab = Resources.Load("DF2ExtraStage2StartEffect2", typeof(GameObject)) as GameObject;
		GameObject particleDustPrefab = Resources.Load("DF2BossDJ01Outro_Pool", typeof(GameObject)) as GameObject;
		GameObject particleShakePrefab = Resources.Load("DF2BossDJ01StartEffect_Pool", typeof(GameObject)) as GameObject;
		GameObject introAnimPrefab = Resources.Load("DF2ExtraStage2StartEffect1", typeof(GameObject)) as GameObject;

		// Unlike the other effects, the mask is parented to this scene object rather than to
		// worldCanvas, and it starts hidden.
		this.blackMask = NGUITools.AddChild<UI2DSprite>(base.gameObject);
		this.blackMask.sprite2D = (Utility.LoadResource("UI/Sprites/UI_TitleBlack", typeof(Sprite), true) as Sprite);
		this.blackMask.SetDimensions(1680, 800);
		this.blackMask.alpha = 0.9f;
		// A 90% opaque 1680x800 sprite at depth 100, so it draws over NGUI widgets of lower depth.
		this.blackMask.depth = 100;
		Utility.SetActive(this.blackMask, false);

		// Each effect is instantiated under worldCanvas and then placed in that canvas's local
		// coordinates.
		this.elevatorBg = NGUITools.AddChild(this.worldCanvas.gameObject, elevatorBgPrefab).GetComponent<Animator>();
		this.elevatorBg.transform.localPosition = new Vector3(400f, 512f);
		this.elevatorFg = NGUITools.AddChild(this.worldCanvas.gameObject, elevatorFgPrefab).GetComponent<Animator>();
		this.elevatorFg.transform.localPosition = new Vector3(400f, 402f);

		this.particleGlass = NGUITools.AddChild(this.worldCanvas.gameObject, particleGlassPrefab).GetComponent<ParticleSystem>();
		this.particleGlass.transform.localPosition = new Vector3(400f, 512f);
		// The three particle systems all get the same Euler rotation of (0, -180, -180).
		this.particleGlass.transform.localRotation = Quaternion.Euler(new Vector3(0f, -180f, -180f));

		this.particleDust = NGUITools.AddChild(this.worldCanvas.gameObject, particleDustPrefab).GetComponent<ParticleSystem>();
		this.particleDust.transform.localPosition = new Vector3(400f, 400f);
		this.particleDust.transform.localRotation = Quaternion.Euler(new Vector3(0f, -180f, -180f));

		this.particleShake = NGUITools.AddChild(this.worldCanvas.gameObject, particleShakePrefab).GetComponent<ParticleSystem>();
		this.particleShake.transform.localPosition = new Vector3(400f, 400f);
		this.particleShake.transform.localRotation = Quaternion.Euler(new Vector3(0f, -180f, -180f));

		this.IntroAnim = NGUITools.AddChild(this.worldCanvas.gameObject, introAnimPrefab).GetComponent<Animator>();
		this.IntroAnim.transform.localPosition = new Vector3(400f, 382f);

		this.InitWarnings(new Vector2(304f, 432f), 7, 7);

		GameObject spawnPoolPrefab = Resources.Load("DF2ExtraStage2Start_Pool", typeof(GameObject)) as GameObject;
		// Only the instantiation matters here; the returned SpawnPool is not kept, and the clear
		// methods later remove pools from PoolManager.Pools by name.
		NGUITools.AddChild(this.worldCanvas.gameObject, spawnPoolPrefab).GetComponent<PathologicalGames.SpawnPool>();
		// Set only after every effect object has been created.
		this._stageInited = true;
	}

	/// <summary>
	/// Each object is checked first, so this also runs when the init never happened or only some
	/// objects exist; it shares IntroAnim, IntroAnim2 and OutroAnim with DF2EP3DirectingClear.
	/// </summary>
	public void DF2EP2DirectingClear()
	{
		if (elevatorBg != null)
		{
			NGUITools.Destroy(elevatorBg.gameObject);
		}
		if (elevatorFg != null)
		{
			NGUITools.Destroy(elevatorFg.gameObject);
		}
		if (EP2_OutroObject != null)
		{
			NGUITools.Destroy(EP2_OutroObject);
		}
		if (particleShake != null)
		{
			NGUITools.Destroy(particleShake.gameObject);
		}
		if (particleGlass != null)
		{
			NGUITools.Destroy(particleGlass.gameObject);
		}
		if (particleDust != null)
		{
			NGUITools.Destroy(particleDust.gameObject);
		}
		if (blackMask != null)
		{
			NGUITools.Destroy(blackMask.gameObject);
		}
		if (whiteMask != null)
		{
			NGUITools.Destroy(whiteMask.gameObject);
		}
		if (redMask != null)
		{
			NGUITools.Destroy(redMask.gameObject);
		}
		if (OutroAnim != null)
		{
			NGUITools.Destroy(OutroAnim.gameObject);
		}
		if (IntroAnim != null)
		{
			NGUITools.Destroy(IntroAnim.gameObject);
		}
		if (IntroAnim2 != null)
		{
			NGUITools.Destroy(IntroAnim2.gameObject);
		}
		DestroyWarning();
		if (PathologicalGames.PoolManager.Pools.ContainsKey("DF2XiBindBullet_Anim"))
		{
			PathologicalGames.PoolManager.Pools.Remove("BossEP3_2Effect");
		}
	}

	public void DF2EP3DirectingClear()
	{
		// Restores controller and skill-button input, resets the camera and hides the boss HP
		// bars; defense2BossHP2 must have at least two entries.
		SetController(true);
		SetSkillBtn(true);
		Camera component = followCamera.GetComponent<Camera>();
		component.fieldOfView = 200f;
		Utility.SetActive(defense2BossHP, false);
		Utility.SetActive(defense2BossHP2[0], false);
		Utility.SetActive(defense2BossHP2[1], false);
		if (IntroAnim != null)
		{
			NGUITools.Destroy(IntroAnim.gameObject);
		}
		if (IntroAnim2 != null)
		{
			NGUITools.Destroy(IntroAnim2.gameObject);
		}
		if (OutroAnim != null)
		{
			NGUITools.Destroy(OutroAnim.gameObject);
		}
		ClearEP3Stage1Directing();
		ClearEP3Stage2Directing();
		ClearEP3Stage3Directing();
		ClearEP3Stage4Directing();
	}

	/// <summary>
	/// Narrows the view limit from 0.9 to 0.75, lets the camera flow for 3 s, then settles at 0.6
	/// after 5.5 s of waits in total. blackMask must already exist, as DF2EP2DirectingInit creates
	/// it.
	/// </summary>
	private IEnumerator Defesne2Ep1BossIntro()
	{
		RestrictingFieldOfView(0.9f);
		yield return new WaitForSeconds(0.5f);
		RestrictingFieldOfView(0.75f);
		yield return new WaitForSeconds(1f);
		Vector3 zero = Vector3.zero;
		followCamera.SetFlow(true, zero);
		yield return new WaitForSeconds(3f);
		followCamera.SetFlow(false);
		yield return new WaitForSeconds(1f);
		RestrictingFieldOfView(0.6f);
		blackMask.gameObject.SetActive(false);
	}

	/// <summary>
	/// Tightens the limit to 0.15 and clears it to 0 one second later.
	/// </summary>
	private IEnumerator Defense2BossEp1Outro()
	{
		RestrictingFieldOfView(0.15f);
		yield return new WaitForSeconds(1f);
		RestrictingFieldOfView(0f);
	}

	private void OnDefense2Ep2Stage2End(bool stopCoroutine = false)
	{
		// The handle is kept in _ep2Stage2Coroutine so the sequence can be stopped later.
		_ep2Stage2Coroutine = StartCoroutine(PostOnDefense2Ep2Stage2End(stopCoroutine));
	}

	public void ClearEp2Stage2Directing()
	{
		// Turns the circle mask and its quad back on and releases the camera target before
		// destroying the temporary trap and dark sprites.
		circleMask.GetComponent<MeshRenderer>().enabled = true;
		circleMask.quad.GetComponent<MeshRenderer>().enabled = true;
		followCamera.SetTarget(null);
		_duringCameraMoveEffect = false;
		if (_trapTileSprite != null)
		{
			NGUITools.Destroy(_trapTileSprite.gameObject);
		}
		if (_darkMask != null)
		{
			NGUITools.Destroy(_darkMask.gameObject);
		}
	}

	/// <summary>
	/// The waits add up to 13.55 s: the zombie appears at 3 s, the view returns to 0.6 at 9.05 s
	/// and the tiles are repainted right after.
	/// </summary>
	private IEnumerator Defense2Ep3Stage0Outro()
	{
		RestrictingFieldOfView(0.25f);
		followCamera.SetFlow(false);
		yield return new WaitForSeconds(3f);
		threeHeadZombieObject.SetActive(true);
		threeHeadZombieObject.transform.localScale = new Vector3(1.7f, 1.7f, 1f);
		yield return new WaitForSeconds(4.05f);
		yield return new WaitForSeconds(2f);
		RestrictingFieldOfView(0.6f);
		terrain.repaintAllTiles();
		yield return new WaitForSeconds(4.5f);
	}

	private void InitEP3Stage1Directing()
	{
		GameObject spawnPoolPrefab = Resources.Load("DF2Ep3_IntroEffectEx_Pool", typeof(GameObject)) as GameObject;
		// Builds wall tile 6301 and records each replaced tile with its position in
		// oldInvisibleWalls.
		invisibleWall = new Terrain2D.ItemTile(6301);
		oldInvisibleWalls.Clear();
		// Clear keeps the list's capacity, so the loop runs Capacity times. With capacity 4,
		// camera x 1000 and orthoWidth 800, it places walls at x = 1432 and y = target y + 0, 32,
		// 64, 96.
		for (int num = 0; num < oldInvisibleWalls.Capacity; num++)
		{
			Vector3 cameraPosition = followCamera.transform.position;
			float x = cameraPosition.x + followCamera.orthoWidth / 2f + 32f;
			Vector3 targetPosition = followCamera.target.transform.position;
			Vector2 vector = new Vector2(x, targetPosition.y + num * 32);
			oldInvisibleWalls.Add(new OldItemTile(terrain.getItemTile(vector), vector));
			terrain.setItemTile(vector, invisibleWall);
		}

		GameObject introAnimPrefab = Resources.Load("DF2Ep3_ShapedCommonParts_Pool", typeof(GameObject)) as GameObject;
		IntroAnim = NGUITools.AddChild(worldCanvas.gameObject, introAnimPrefab).GetComponent<Animator>();
		IntroAnim.transform.localPosition = new Vector3(432f, 720f);
		IntroAnim.gameObject.SetActive(true);

		GameObject introAnim2Prefab = Resources.Load("DF2ExtraStage2Defense3Intro_Pool", typeof(GameObject)) as GameObject;
		// The second intro animator is placed at local (9400, 432) and switched on right away,
		// like the first.
		IntroAnim2 = NGUITools.AddChild(worldCanvas.gameObject, introAnim2Prefab.gameObject).GetComponent<Animator>();
		IntroAnim2.transform.localPosition = new Vector3(9400f, 432f);
		IntroAnim2.gameObject.SetActive(true);

		GameObject commonPartsPrefab = Resources.Load("DF2Ep3_ShapedCommonParts_Pool", typeof(GameObject)) as GameObject;
		NGUITools.AddChild(worldCanvas.gameObject, commonPartsPrefab).GetComponent<PathologicalGames.SpawnPool>();
		NGUITools.AddChild(worldCanvas.gameObject, spawnPoolPrefab).GetComponent<PathologicalGames.SpawnPool>();
		_stageInited = true;
	}

	private void ClearEP3Stage1Directing()
	{
		// Each pool is removed only if it is registered under that name.
		if (PathologicalGames.PoolManager.Pools.ContainsKey("DF2Ep3_ShapedCommonParts_Anim"))
		{
			PathologicalGames.PoolManager.Pools.Remove("DF2Ep3_ShapedCommonParts_Anim");
		}
		if (PathologicalGames.PoolManager.Pools.ContainsKey("DF2Ep3_IntroEffectEx_Pool"))
		{
			PathologicalGames.PoolManager.Pools.Remove("DF2Ep3_IntroEffectEx_Pool");
		}
	}

	private void OnDefense2Ep3Stage1CameraSetting(int param1, int param2)
	{
		// Acts as a toggle. If the camera is already flowing, this call ends the effect and hands
		// the camera back to the observer view or the player; otherwise it starts a follow on unit
		// param1.
		if (followCamera.IsFlow)
		{
			followCamera.SetFlow(false, default(Vector3));
			Utility.SetActive(_progressPanel, false);
			oldInvisibleWalls.Clear();
			_duringCameraMoveEffect = false;
			if (_observerMode)
			{
				SetCameraToTarget();
			}
			else
			{
				followCamera.SetTarget(player.gameObject);
			}
			threeHeadZombieObject.SetActive(false);
			return;
		}
		MovableUnit unitByID = GetUnitByID(param1);
		// An unknown unit id leaves the camera and state unchanged.
		if (unitByID == null)
		{
			return;
		}
		// Turns off the unit's box collider before the camera starts tracking it.
		unitByID.SetBoxColider(false);
		followCamera.SetTarget(unitByID.gameObject);
		followCamera.SetSpeed(param2);
		// Runs the camera's LateUpdate immediately, in the same frame as the new target and speed,
		// before flow is switched on.
		followCamera.LateUpdate();
		// The two negations cancel out, giving an x offset of +0.45 × orthoWidth; for orthoWidth
		// 800 that is 360.
		followCamera.SetFlow(true, new Vector3(-0.45f * -followCamera.orthoWidth, 0f));
		_duringCameraMoveEffect = true;
		if (GameManager.Get().UseNewDF2EP3Stage1Enabled)
		{
			threeHeadZombieObject.SetActive(true);
			threeHeadZombieObject.transform.localScale = new Vector3(1.7f, 1.7f, 1f);
		}
	}

	private void InitEP3Stage2Directing()
	{
		// Clearing first means a repeated init leaves only one DJBossSkill animator.
		ClearEP3Stage2Directing();
		GameObject gameObject = Resources.Load("DF2Ep3_RocketNoise_Pool", typeof(GameObject)) as GameObject;
		DJBossSkill = NGUITools.AddChild(worldCanvas.gameObject, gameObject).GetComponent<Animator>();
		DJBossSkill.transform.localPosition = new Vector3(1296f, 1647f, -225.7f);
		_stageInited = true;
	}

	/// <summary>
	/// Destroys the DJBossSkill animator if one was created.
	/// </summary>
	private void ClearEP3Stage2Directing()
	{
		if (DJBossSkill != null)
		{
			NGUITools.Destroy(DJBossSkill.gameObject);
		}
	}
}
