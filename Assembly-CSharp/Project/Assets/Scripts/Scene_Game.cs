/*
 * Dispatches numbered custom events raised by the simulator to the game scene, each integer type
 * choosing one reaction such as a sound, a unit state change, a stage-specific boss or camera
 * effect, a UI panel or a coroutine. The param list carries the event's arguments, read by
 * position. Several cases are gated on the current terrain's stage or on the room mode, so the
 * same event number does nothing outside that stage. Cases 27 and 32 share the _beforeWarn
 * coroutine handle, so a new warning of either kind stops the one still running before starting
 * its own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Constants;

public partial class Scene_Game : Scene_Base {

    /// <summary>
	/// 시뮬레이터에서 넘어온 event 를 처리하는 함수
	/// </summary>
	/// <param name="param">파라미터 값</param>
	void HandleFireCustomEvent ( int type, List<int> param )
	{
        // Types with no case, such as 3, 5 or 46, fall out of the switch and are ignored, since
        // there is no default branch.
        switch (type)
        {
            case 1:
                AudioController.Play(Module1.no<string>(471418000u));
                // Type 1 always plays its sound, but the zombie trigger plays only while
                // LadderObserve is set; type 21 plays it with no such check.
                if (LadderObserve)
                {
                    zombieTrigger.Play();
                }
                break;

            case 2:
                AudioController.Play(Module1.nq<string>(2296829781u));
                break;

            //Critical
            case 4:
                ShowCritical();
                break;

            case 7:
                showZombieAttack();
                break;

            case 13:
                AudioController.Play(Module1.nr<string>(2588352831u));
                break;

            case 14:
                AudioController.Play(Module1.ns<string>(2474894345u));
                break;

            case 16:
                // The unit-targeted cases 16, 19 and 20 check param.Count first, so an empty list
                // skips the event; the cases after them read param[0], param[1] or param[2]
                // directly and expect the list to hold those entries.
                if (param.Count > 0)
                {
                    var respawnUnit = GetUnitByID(param[0]);
                    // A unit flagged CannotSurvive is not told that its respawn succeeded; a null
                    // lookup result is skipped as well.
                    if (respawnUnit != null && !respawnUnit.CannotSurvive)
                    {
                        respawnUnit.SuccessRespawn();
                    }
                }
                break;

            case 19:
                if (param.Count > 0)
                {
                    var tryUnit = GetUnitByID(param[0]);
                    if (tryUnit != null)
                    {
                        tryUnit.OnTryRespawn();
                    }
                }
                break;

            case 20:
                if (param.Count > 0)
                {
                    var bombUnit = GetUnitByID(param[0]);
                    if (bombUnit != null)
                    {
                        bombUnit.ReadyToBomb();
                    }
                }
                break;

            case 21:
                zombieTrigger.Play();
                break;

            case 22:
                StartDefense2BossOutro();
                break;

            case 23:
                OnDefense2IntroEnd(true);
                break;

            case 24:
                OnDefense2OutroEnd(true);
                break;

            case 25:
                AudioController.Play(Module1.no<string>(1506982295u));
                break;

            case 26:
                if (Defense2Map.Ep2.IsStage2(terrain.dataID))
                {
                    // Only a first parameter of 1 ends Ep2 stage 2, and only while that stage's
                    // terrain is loaded.
                    if (param[0] == 1)
                    {
                        OnDefense2Ep2Stage2End(false);
                    }
                }
                break;

            case 27:
                if (Defense2Map.Ep2.IsStage5(terrain.dataID))
                {
                    int attackID = param[0];
                    // Attack ID 1270 starts the berserk coroutine, while IDs 1210 through 1229
                    // show an attack route instead; for example 1215 shows a route and 1230 does
                    // nothing.
                    if (attackID == 1270)
                    {
                        StartCoroutine(SetEP2BossBerserk());
                    }
                    else if (attackID >= 1210 && attackID < 1230)
                    {
                        // Stopping the previous coroutine before storing the new one keeps a
                        // single warning running; case 32 reuses the same handle.
                        if (_beforeWarn != null)
                        {
                            StopCoroutine(_beforeWarn);
                        }
                        _beforeWarn = StartCoroutine(ShowBossAttackRoute(attackID));
                    }
                }
                break;

            case 28:
                if (Defense2Map.Ep2.IsStage5(terrain.dataID))
                {
                    // param[0] and param[1] index the two-dimensional _warnings array, and a null
                    // slot is skipped.
                    Animator warning = _warnings[param[0], param[1]];
                    if (warning != null)
                    {
                        warning.SetTrigger(Module1.np<string>(1943738653u));
                    }
                }
                break;

            case 30:
                AudioController.Play(Module1.np<string>(3506301854u));
                break;

            case 31:
                AudioController.Play(Module1.ns<string>(1674149893u));
                break;

            //Warn effect
            case 32:
                if (_beforeWarn != null)
                {
                    StopCoroutine(_beforeWarn);
                }
                _beforeWarn = StartCoroutine(ShowIceWallWarning(param[0]));
                break;

            case 33:
                refresh();
                break;

            case 34:
                // The returned panel is cast with as, and its title is set after showAlert has
                // already returned it.
                Panel_Input_Alert inputAlert = GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.nr<string>(48653375u)), Panel_Alert.ButtonType.INPUT, new Panel_Alert.Callback(OnCustomEventInputAlert)) as Panel_Input_Alert;
                inputAlert.title = LocalizerUtility.Localized(Module1.no<string>(119954901u));
                break;

            case 35:
                if (Defense2Map.Ep3.IsStage1(terrain.dataID))
                {
                    OnDefense2Ep3Stage1CameraSetting(param[0], param[1]);
                }
                break;

            case 36:
                if (Defense2Map.Ep3.IsStage1(terrain.dataID))
                {
                    _progressPanel.Set(true, param[0], param[1]);
                }
                break;

            case 37:
                if (Defense2Map.Ep3.IsStage2(terrain.dataID))
                {
                    if (_djSkillCoroutine != null)
                    {
                        StopCoroutine(_djSkillCoroutine);
                    }
                    _djSkillCoroutine = StartCoroutine(ShowDJBossSKill(param[0], param[1]));
                }
                break;

            //Harley Quinn Skill
            case 38:
                if (Defense2Map.Ep3.IsStage3(terrain.dataID))
                {
                    UseHarleyQuinnSkill(param[0], param[1]);
                    // Besides the skill, this event ends the stage the same way type 41 does: both
                    // flags are set before the credits coroutine starts.
                    _mustLeaveAtResult = true;
                    _duringCredits = true;
                    StartCoroutine(ShowCredits());
                }
                break;

            //Samuel Skill
            case 39:
                if (Defense2Map.Ep3.IsStage4(terrain.dataID))
                {
                    UseSamuelSkill(param[0], param[1]);
                }
                break;

            case 40:
                // A first parameter of -1 targets the local player rather than a unit ID; param[1]
                // becomes the flag through Convert.ToBoolean, so 0 gives false and any other value
                // true, e.g. [-1, 1] marks the player as unable to survive.
                if (param[0] == -1)
                {
                    player.CannotSurvive = Convert.ToBoolean(param[1]);
                }
                else
                {
                    var targetUnit = GetUnitByID(param[0]);
                    if (targetUnit != null)
                    {
                        targetUnit.CannotSurvive = Convert.ToBoolean(param[1]);
                    }
                }
                break;

            case 41:
                _mustLeaveAtResult = true;
                _duringCredits = true;
                StartCoroutine(ShowCredits());
                break;

            case 42:
                roundResultPanel.Show(param[0], param[1], param[2]);
                break;

            case 43:
                if (room.mode == 36 && room.modeManager is ModeManager36)
                {
                    var modeManager_ = room.modeManager as ModeManager36;
                    // The arguments are passed in swapped order: param[1] first, then param[0].
                    modeManager_.SetPreyPredator(param[1], param[0]);
                }
                break;

            case 44:
                if (room.mode == 36 && room.modeManager is ModeManager36)
                {
                    var smellModeManager = room.modeManager as ModeManager36;
                    smellModeManager.UseSmellItem(param[0], param[1]);
                }
                break;

            case 45:
                // Shows the first param[0] of the five speed stack objects: a value of 3 activates
                // indices 0 to 2 and hides 3 and 4; 0 or less hides all of them, 5 or more shows
                // all.
                for (int i = 0; i < 5; i++)
                {
                    NNNSpeedStack[i].SetActive(param[0] > i);
                }
                break;

            case 47:
                // param[0] is added straight to the room timer, while param[1] only fills the
                // localized bonus text shown by the coroutine.
                room.timer += param[0];
                StartCoroutine(TimeBonus(LocalizerUtility.Localized(string.Format(Module1.nr<string>(3516136858u), param[1]))));
                break;

            case 48:
                ResourceSkill skill = ResourceManager.Get().getSkillByID(1480);
                // The simulator position is converted to client space and shifted 0.5 along z;
                // Random.Range with int bounds then picks a trigger index from 0 to 8, since the
                // upper bound is exclusive.
                Vector3 effectPos = Utility.ToClientPos(new Vector3(param[0], param[1])) + new Vector3(0f, 0f, 0.5f);
                Animator effectAnimator = ShowEffect(skill, player, null, effectPos).GetComponent<Animator>();
                if (effectAnimator)
                {
                    effectAnimator.SetTrigger(string.Format(Module1.ns<string>(2219965240u), UnityEngine.Random.Range(0, 9)));
                }
                AudioController.Play(Module1.no<string>(3414305038u));
                break;

            case 49:
                // param[0] is written into the GameManager's valentineMineral field; nothing else
                // in this handler reads it.
                GameManager.Get().valentineMineral = param[0];
                break;
        }
	}
}
