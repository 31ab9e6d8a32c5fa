/*
 * Runs the boss intro and outro sequences for special defense maps in the game scene, choosing a
 * coroutine by the current terrain's map ID. Starting an intro or outro stops any running one of
 * the same kind, destroys leftover animation objects, records the effect start time, and raises an
 * intro or outro flag only when the map's resource entry has a positive introEffect.
 * SetEffectStart and SetEffectEnd bracket a cutscene: the first pins the camera and hides the
 * in-game panels and chat, and the second restores them. OnDefense2IntroEnd tears the intro down,
 * runs per-stage setup if the stage is not yet initialized, and gives control back before showing
 * human players again.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Sylefen.ML.UI;
using Sylefen.ML.Data;
using Sylefen.ML.Map;

public partial class Scene_Game : Scene_Base {

	/// <summary>
	/// Restarts the intro from a clean state: a second call stops the earlier coroutine and
	/// destroys leftover intro animations first. Resetting _stageInited makes OnDefense2IntroEnd
	/// run stage setup again.
	/// </summary>
	public void StartDefense2BossIntro()
	{
		if (defense2Intro != null)
			StopCoroutine(defense2Intro);

		if (IntroAnim != null)
			NGUITools.Destroy(IntroAnim.gameObject);

		if (IntroAnim2 != null)
			NGUITools.Destroy(IntroAnim2.gameObject);

		_defense2EffectStartTime = Time.time;
		_stageInited = false;

		// 특수 맵 인트로
		int mapId = terrain.dataID;
		
		ResourceMap resourceMap = ResourceManager.get().getMapByID(mapId);
		if( resourceMap != null )
		{
			// The intro flag is set only when the map's introEffect is above zero. If the map
			// entry is missing or the value is zero, the flag keeps its previous value, but the
			// matching coroutine below still starts.
			bool isPlayEffect = ( resourceMap.introEffect > 0) ;

			if(isPlayEffect)
				_isDuringDefense2Intro = true;
		}

		// The checks run in order and the first match wins. A map that matches none of them starts
		// no coroutine.
		if( Constants.Defense2Map.Ep1.IsStage4(mapId))	defense2Intro = StartCoroutine(Defesne2Ep1BossIntro());
		else if( Constants.Defense2Map.Ep2.IsStage5(mapId) )	defense2Intro = StartCoroutine(Defesne2Ep2BossIntro());
		else if( Constants.Defense2Map.Ep3.IsStage1(mapId) )	defense2Intro = StartCoroutine(EP3Stage1IntroDirecting());
		else if( Constants.Defense2Map.Ep3.IsStage2(mapId) )	defense2Intro = StartCoroutine(EP3Stage2IntroDirecting(Vector3.zero));
		else if( Constants.Defense2Map.Ep3.IsStage3(mapId) )	defense2Intro = StartCoroutine(Defense2Ep3Stage3Intro());
		else if( Constants.Defense2Map.Ep3.IsStage4(mapId) )	defense2Intro = StartCoroutine(Defense2Ep3Stage4Intro());
		else if( Constants.Defense2Map.Extra1.IsStage3(mapId) )	defense2Intro = StartCoroutine(HeroesEp1Intro());
	}
	
	/// <summary>
	/// Mirrors StartDefense2BossIntro for outros. The outro list also covers Ep3 stage 0, which has
	/// no intro branch.
	/// </summary>
	public void StartDefense2BossOutro()
	{
		if (defense2Outro != null)
			StopCoroutine(defense2Outro);
		
		if (OutroAnim != null)
			NGUITools.Destroy(OutroAnim.gameObject);

		_defense2EffectStartTime = Time.time;

		int mapId = terrain.dataID;

		ResourceMap resourceMap = ResourceManager.get().getMapByID(mapId);
		
		// The outro flag is gated by the same introEffect value that the intro uses.
		bool bUseEffect = (resourceMap != null) && (resourceMap.introEffect > 0) ;
		if( bUseEffect )
			_isDuringDefense2Outro = true;

		if( Constants.Defense2Map.Ep1.IsStage4(mapId) )		defense2Outro = StartCoroutine(Defense2BossEp1Outro());
		else if( Constants.Defense2Map.Ep2.IsStage5(mapId) )	defense2Outro = StartCoroutine(EP2_OutroAnimation());
		else if( Constants.Defense2Map.Ep3.IsStage0(mapId) )	defense2Outro = StartCoroutine(Defense2Ep3Stage0Outro());
		else if( Constants.Defense2Map.Ep3.IsStage1(mapId) )	defense2Outro = StartCoroutine(Defense2Ep3Stage1Outro());
		else if( Constants.Defense2Map.Ep3.IsStage2(mapId) )	defense2Outro = StartCoroutine(Defense2Ep3Stage2Outro());
		else if( Constants.Defense2Map.Ep3.IsStage3(mapId) )	defense2Outro = StartCoroutine(_DF2OutroSeq());
		else if( Constants.Defense2Map.Ep3.IsStage4(mapId) )	defense2Outro = StartCoroutine(Defense2Ep3Stage4Outro());
		else if( Constants.Defense2Map.Extra1.IsStage3(mapId) )	defense2Outro = StartCoroutine(HeroesEp1Outro());
	}

	/// <summary>
	/// Enters cutscene mode: marks the effect as running, refreshes unit layouts with both flags
	/// false, and optionally turns fog on. It then pins the follow camera at cameraPos and hides
	/// the in-game, common and chat UI before forcing a refresh.
	/// </summary>
	void SetEffectStart(Vector3 cameraPos, bool fogSet=true)
	{
		_isDuringEffect = true;

		UpdateUnitLayouts(false, false);
		
		fog.SetActive(fogSet);
		
		terrain.followCamera.SetFix(true, cameraPos);
		Utility.SetActive(inGamePanel, false);
		Utility.SetActive(commonPanel, false);
		Utility.SetActive(chattingManager, false);
		
		refresh();
	}
	
	void SetEffectEnd()
	{
		Utility.SetActive(npcDialog, false);
		Utility.SetActive(rpgPanel, false);

		ShakeCamera.Get().StopShaking(); // 카메라 진동 이펙트 없앰

		// In observer mode the camera goes back to its watched target. Otherwise the target is
		// cleared unless credits are running. LateUpdate is called at once so the camera is placed
		// this frame.
		if(ObserverMode)
			SetCameraToTarget();
		else if(!duringCredits)
			followCamera.SetTarget(null);
		followCamera.LateUpdate();

		fog.SetActive(false);

		// Chat comes back only when the level-1 BJ mode flag is off, so in that mode chat stays
		// hidden after the cutscene.
		if(!GameManager.Get().BJModeLevel1)
			Utility.SetActive(chattingManager, true);

		// 다시 인게임 UI를 켠다.
		Utility.SetActive(inGamePanel, true );
		Utility.SetActive(commonPanel, true );		// common 패널 켜기

		// 인이벤트 종료
		_isDuringEffect = false;

		refresh();		// 강제 UI 갱신
		StartCoroutine(ResetPlayersLabel(false));
	}

	/// <summary>
	/// Walks every child of the world canvas and reapplies the title of each living MovableUnit,
	/// skipping children without that component. The whole loop finishes in one frame, and the
	/// trailing yield only ends the coroutine.
	/// </summary>
	IEnumerator ResetPlayersLabel(bool withNpcs=false)
	{
		MovableUnit unit;
		int i = 0;
		while(i < worldCanvas.transform.childCount)
		{
			unit = worldCanvas.transform.GetChild(i).GetComponent<MovableUnit>();

			if(unit != null && !unit.Contains(UnitState.UNIT_STATE_DEAD) )
			{
				unit.setTitle();
			}

			i+=1;
		}
		yield return null;
	}

	/// <summary>
	/// Picks the boss-battle end banner sprite by map. Extra1 stage 3 reuses the Ep1 banner, and
	/// Ep2 stage 5 also hides the circle mask's renderer. Any other map leaves the banner
	/// unchanged.
	/// </summary>
	void StartBossBattle()
	{
		if( Constants.Defense2Map.Ep1.IsStage4(terrain.dataID) )
		{
			df2endingText.atlas = DataManager.get().DF2_EP1;
			df2endingText.spriteName = "DF2_kennert";
			df2endingText.MakePixelPerfect();
		}
		else if( Constants.Defense2Map.Ep2.IsStage5(terrain.dataID) )
		{
			df2endingText.atlas = DataManager.get().DF2_EP2;
			df2endingText.spriteName = "DF2_hell";
			circleMask.GetComponent<MeshRenderer>().enabled = false;
			df2endingText.MakePixelPerfect();
		}
		else if( Constants.Defense2Map.Ep3.IsStage4(terrain.dataID) )
		{
			df2endingText.atlas = DataManager.get().DF2_EP3;
			df2endingText.spriteName = "DF2BG_destroy";
			df2endingText.MakePixelPerfect();
		}
		else if( Constants.Defense2Map.Extra1.IsStage3(terrain.dataID) )
		{
			df2endingText.atlas = DataManager.get().DF2_EP1;
			df2endingText.spriteName = "DF2_kennert";
			df2endingText.MakePixelPerfect();
		}
	}
	
	/// <summary>
	/// Plays the emoticon only on living units whose enemy tag marks them as human, passing
	/// roopTime through (default 3).
	/// </summary>
	void ShowPlayersEmoticon(string emoticonName, int roopTime=3)
	{
		MovableUnit unit;
		int i = 0;

		// 서버코드 수정으로 npc도 월드캔버스에 들어가 문제가 되크 판단되어 타입별 판단 필요
		while (i < worldCanvas.transform.childCount)
		{
			unit = worldCanvas.transform.GetChild(i).GetComponent<MovableUnit>();
			if (unit != null && !unit.Contains (UnitState.UNIT_STATE_DEAD) && Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag))
			{
				unit.Emoticon(emoticonName, roopTime);
			}
			i++;
		}
	}
	
	/// <summary>
	/// Makes every human PlayerUnit transparent and also deactivates the local player's object.
	/// Unlike the emoticon loop, this does not skip dead units. ShowPlayers reverses both steps.
	/// </summary>
	void HidePlayers()
	{
		int i = 0;
		PlayerUnit unit;
		MyPlayerUnit myUnit = null;
		while (i < worldCanvas.transform.childCount)
		{
			unit = worldCanvas.transform.GetChild(i).GetComponent<PlayerUnit>();
			if (unit != null && Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag))
			{
				unit.SetTransparent (true, true);
				if (unit is MyPlayerUnit)
				{
					myUnit = unit as MyPlayerUnit;
					Utility.SetActive(myUnit, false);
				}
			}
			i++;
		}
	}

	/// <summary>
	/// Instead of hiding human units, moves them to game position (1000, 1000), and sends a move
	/// packet for the local player.
	/// </summary>
	void HidePlayersOld()
	{
		int i = 0;
		MovableUnit unit;
		MyPlayerUnit myUnit = null;
		while (i < worldCanvas.transform.childCount)
		{
			unit = worldCanvas.transform.GetChild(i).GetComponent<MovableUnit>();
			if (unit != null && Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag))
			{
				unit.gamePosition = new Vector2(1000, 1000);
				if (unit is MyPlayerUnit)
				{
					myUnit = unit as MyPlayerUnit;
					myUnit.sendMovePacket();
				}
			}
			i++;
		}
	}

	void ShowPlayers()
	{
		PlayerUnit unit;
		MyPlayerUnit myUnit = null;
		int i = 0;
		while (i < worldCanvas.transform.childCount)
		{
			unit = worldCanvas.transform.GetChild(i).GetComponent<PlayerUnit>();
			if (unit != null && Constants.EnemyTag.IsHuman(unit.unitInfo.enemyTag))
			{
				unit.SetTransparent (false, true);
				if (unit is MyPlayerUnit)
				{
					myUnit = unit as MyPlayerUnit;
					Utility.SetActive(myUnit, true);
				}
			}
			i++;
		}
	}

	/// <summary>
	/// Does nothing unless an intro is flagged as running. Passing stopCoroutine as true also halts
	/// the intro coroutine.
	/// </summary>
	void OnDefense2IntroEnd(bool stopCoroutine=false)
	{
		if(_isDuringDefense2Intro)
		{
			if(defense2Intro != null && stopCoroutine)	StopCoroutine(defense2Intro);
			
			// Stage setup runs only while _stageInited is false. Ep2 stage 5 also switches both
			// ultimate dragon boss modes, and Ep3 stage 4 also enables its background.
			if(!_stageInited)
			{
				int mapId = terrain.dataID;

				if( Constants.Defense2Map.Ep2.IsStage5(mapId))
				{
					DF2EP2DirectingInit();
					setEP2BossMode("DF2_ultimate_dragon");
					setEP2BossMode("DF2_ultimate_dragon_soul");
				}
				else if( Constants.Defense2Map.Ep3.IsStage1(mapId) )	InitEP3Stage1Directing();
				else if( Constants.Defense2Map.Ep3.IsStage2(mapId) )	InitEP3Stage2Directing();
				else if( Constants.Defense2Map.Ep3.IsStage3(mapId) )	InitEP3Stage3Directing();
				else if( Constants.Defense2Map.Ep3.IsStage4(mapId) )
				{
					InitEP3Stage4Directing();
					Stage4Bg.gameObject.SetActive(true);
				}
			}

			if(IntroAnim != null)	NGUITools.Destroy(IntroAnim.gameObject);
			if(IntroAnim2 != null)	NGUITools.Destroy(IntroAnim2.gameObject);
			if(blackMask != null)	NGUITools.Destroy(blackMask.gameObject);
			
			// Resets the camera zoom to an orthographic size of 200 before SetEffectEnd restores
			// the normal camera target.
			followCamera.GetComponent<Camera>().orthographicSize = 200f;

			SetEffectEnd();

			// Controls and skill buttons are re-enabled before the boss banner is set and players
			// are shown. The intro flag is cleared only after the whole teardown has run.
			SetController(true);
			SetSkillBtn(true);

			StartBossBattle();
			ShowPlayers();
			
			_isDuringDefense2Intro = false;
		}
	}
}
