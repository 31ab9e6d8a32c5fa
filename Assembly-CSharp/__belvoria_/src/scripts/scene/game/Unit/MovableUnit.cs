/*
 * Three coroutines drive timed unit actions: a spin, a skill dash and a revive. The spin and the
 * dash each first wait until the unit stops moving, then use the _isSpinning or _isDashing flag to
 * turn away repeated starts, and clear that flag and their coroutine field when they finish. While
 * either runs on the isMe unit, the game controller is turned off. The dash scales movement
 * through _dashVelocityRatio, moves one step per frame and puts two pooled effects back in the
 * pool at the end. The revive resets the unit and shows a success UI for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sylefen;
using PathologicalGames;

public partial class MovableUnit : UnitBase
{
    /// <summary>
    /// Turns the facing direction in fixed SPIN_TERM steps until duration is used up, so a duration
    /// of 0.6 with a term of 0.25 gives three turns (0.35, 0.1, -0.15).
    /// </summary>
    IEnumerator __spin(float duration)
    {
        if (_isSpinning)
            yield break;

        if (isMe)
        {
            Scene_Game.Get().SetController(false);
            Scene_Game.Get().SetSkillBtn(false);
        }

        while (isMoving)
            yield return new WaitForEndOfFrame();

        stop();
        _isSpinning = true;

        float delay = duration;

        while (delay > 0)
        {
            delay -= SPIN_TERM;
            // Swapping the components as (x,y) to (y,-x) turns the direction a quarter turn, so
            // (1,0) becomes (0,-1), then (-1,0), then (0,1).
            gameDirection = new Vector2(gameDirection.y, -gameDirection.x);
            yield return new WaitForSeconds(SPIN_TERM);
        }

        _isSpinning = false;
        _spinCoroutine = null;

        if (isMe)
        {
            Scene_Game.Get().SetController(true);
            Scene_Game.Get().SetSkillBtn(true);
        }
    }

    IEnumerator __dash(ResourceSkill skill)
    {
        if (isDashing)
            yield break;

        // A corpse, or a unit whose object is not active, never starts a dash, so no effects are
        // spawned for it.
        if (isCorpse || !isActiveAndEnabled || !Utility.IsActive(gameObject))
            yield break;

        _isDashing = true;

        if (isMe)
        {
            Scene_Game.Get().SetController(false);
            GameManager.Get().controller.clickingKey = -1;
        }

        stop();

        while (isMoving)
            yield return new WaitForEndOfFrame();

        // Sets the dash speed multiplier, which is put back to 1 after the final delay.
        _dashVelocityRatio = skill.dashSpeed;

        if (skill.dashStartTurnBack)
            gameDirection = -gameDirection;

        if (_dashPool == null)
            _dashPool = PoolManager.Pools["Skill"];

        if (_sprite != null && _sprite.HasAction("start"))
            _sprite.Stop();

        Transform trans = _dashPool.Spawn("SkillEffect");
        Animator skillAnim1 = null;
        Vector3 effectPos1 = Vector3.zero;

        if (trans != null)
        {
            skillAnim1 = trans.GetComponent(typeof(Animator)) as Animator;

            if (skillAnim1 != null)
            {
                skillAnim1.SetTrigger("start");
                skillAnim1.transform.position = groundPosition;
                effectPos1 = skillAnim1.transform.position;
            }
        }

        Transform trans2 = _dashPool.Spawn("SkillEffect");
        Animator skillAnim2 = null;
        Vector3 effectPos = Vector3.zero;

        if (trans2 != null)
        {
            skillAnim2 = trans2.GetComponent(typeof(Animator)) as Animator;

            if (skillAnim2 != null)
            {
                skillAnim2.transform.position = groundPosition;

                //위치 조정
                Vector2 gameDir = gameDirection;

                // Only an exact left or right facing moves the second effect 42 units that way,
                // and facing right also flips it 180 degrees about Y. Any other direction leaves
                // it centred on the unit.
                if (gameDir.x == -1)
                {
                    skillAnim2.transform.position += new Vector3(-42, 0, 0);
                    skillAnim2.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                }
                else if (gameDir.x == 1)
                {
                    skillAnim2.transform.position += new Vector3(42, 0, 0);
                    skillAnim2.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
                }

                effectPos = skillAnim2.transform.position;
                skillAnim2.SetTrigger("start");
            }
        }

        yield return new WaitForSeconds(skill.dashStartDelay);

        if (!skill.dashSoundOff && !Utility.IsNullOrEmpty(skill.shotSound))
        {
            AudioController.Play(skill.shotSound);
        }

        trailEnabled = false;

        int tick = 0;

        // dashRange counts frames, and go is called once in each frame.
        while (tick < skill.dashRange)
        {

            // The direction points backward during the frame wait and is turned back before go, so
            // each step still moves the unit in the dash direction.
            gameDirection = -gameDirection;

            yield return new WaitForEndOfFrame();

            gameDirection = -gameDirection;

            go(gameDirection);

            // Ends the dash early once the unit has stopped and _isDashing has been cleared
            // somewhere else.
            if (!isMoving && !isDashing)
                break;

            if (skillAnim1 != null)
            {
                // Sets both effects back to their spawn points, one step higher in z, so they stay
                // in place while the unit moves on.
                skillAnim1.transform.position = new Vector3(effectPos1.x, effectPos1.y, effectPos1.z + 1);
            }

            if (skillAnim2 != null)
            {
                skillAnim2.transform.position = new Vector3(effectPos.x, effectPos.y, effectPos.z + 1);
            }

            tick++;
        }

        //멈추기 이펙트
        if (skill.dashTurnBack)
            gameDirection = -gameDirection;

        if (skillAnim2 != null)
            skillAnim2.SetTrigger("end");

        yield return new WaitForEndOfFrame();

        _isDashFinalDelay = true;
        yield return new WaitForSeconds(skill.dashFinalDelay);
        _isDashFinalDelay = false;

        // The effects go back to the pool only after the final delay, and _isDashFinalDelay is
        // true for that time.
        _dashPool.Despawn(trans, true);
        _dashPool.Despawn(trans2, true);

        _dashVelocityRatio = 1;
        _isDashing = false;

        trailEnabled = true;

        if (_transparentSprite != null)
        {
            _transparentSprite.Stop();
        }

        if (isMe)
        {
            Scene_Game.Get().SetController(true);
        }

        _dashCoroutine = null;
    }

    IEnumerator __revive()
    {
        // A unit that cannotSurvive leaves before Reset, so nothing happens to it.
        if (cannotSurvive)
            yield break;

        Reset();

        // Room mode 22 shows the medic UI, and every other mode shows the respawn UI. The same
        // check hides that UI again after two seconds.
        if (GameManager.Get().room.mode == 22)
        {
            Scene_Game.Get().ShowMedicSuccessUI(true);
        }
        else
        {
            Scene_Game.Get().ShowRespawnSuccessUI(true);
        }

        if (unitInfo.enemyTag == 1)
        {
            AudioController.Play("08-Ingame_Return");
        }

        yield return new WaitForSeconds(2f);

        if (GameManager.Get().room.mode == 22)
        {
            Scene_Game.Get().ShowMedicSuccessUI(false);
        }
        else
        {
            Scene_Game.Get().ShowRespawnSuccessUI(false);
        }
    }
}
