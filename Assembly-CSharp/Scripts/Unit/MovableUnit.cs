/*
 * Runs a movable unit's per-frame behaviour for one stage boss, skill firing, buffs and grid
 * movement. In that stage the boss is pinned relative to the follow camera, the player's position
 * is checked against it, its x is reported as progress, and the camera's MoveRatio is set either
 * by a timed ramp or by the unit's speed ratio. Skills are dispatched by effect type, and only
 * some of them spawn a pooled ShotSkillUnit. Buffs live in a list keyed by data ID, where applying
 * an ID first cancels any existing one. go() and stop() switch the moving state and sprite
 * playback on a 32-unit grid.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using sylefen;

public partial class MovableUnit : UnitBase
{
    private void HandleDF2EP3Stage1Boss()
    {
        if (GameManager.Get().UseNewDF2EP3Stage1Enabled && Scene_Game.Get().followCamera != null)
        {
            var cameraPosition = Scene_Game.Get().followCamera.transform.position;
            // When the new flag is on, x is set to 0.45 of orthoWidth left of the camera and y is
            // kept. For example, camera x 1000 and orthoWidth 200 give x = 1000 - 90 = 910.
            gamePosition = new Vector2(cameraPosition.x - Scene_Game.Get().followCamera.orthoWidth * 0.45f, gamePosition.y);
        }

        // The player check and the progress update run before the camera guards below, so they
        // happen even when the camera is missing or follows another object.
        DF2EP3Stage1handleMyPlayer();
        Scene_Game.Get().updateProgress(gamePosition.x);

        if (Scene_Game.Get().followCamera == null)
            return;

        if (!Scene_Game.Get().followCamera.IsFlow)
            return;

        if (Scene_Game.Get().followCamera.target != gameObject)
            return;

        if (GameManager.Get().UseNewDF2EP3Stage1Enabled)
        {
            // A speedTimer of -1 means the ramp has not started, and the first frame sets it to
            // deltaTime. The ratio rises linearly from speedRatio to 1 over speedTerm. For
            // example, speedRatio 0.5, speedTerm 2 and timer 1 give 0.5 + 0.5 * 0.5 = 0.75. Once
            // the timer passes speedTerm the ratio stays at 1 and the timer stops advancing.
            if (speedTimer > speedTerm)
            {
                Scene_Game.Get().followCamera.MoveRatio = 1;
            }
            else
            {
                if ((speedTimer != -1))
                {
                    speedTimer += Time.deltaTime;
                }
                else
                {
                    speedTimer = Time.deltaTime;
                }

                Scene_Game.Get().followCamera.MoveRatio = speedRatio + (1f - speedRatio) * ((float)speedTimer / speedTerm);
            }
        }
        else
        {
            // Both operands are cast to float, so 6 / 8 gives 0.75 rather than 0. The result is
            // capped at 1, so 10 / 8 gives 1.
            Scene_Game.Get().followCamera.MoveRatio = (float)unitInfo.moveSpeed / (float)maxSpeed;
            if (Scene_Game.Get().followCamera.MoveRatio >= 1f)
            {
                Scene_Game.Get().followCamera.MoveRatio = 1;
            }
        }
    }

    /// <summary>
    /// A null player skips everything. SelfAttacked is called on every frame in which the player's
    /// x is greater than this unit's x and the flag is on.
    /// </summary>
    private void DF2EP3Stage1handleMyPlayer()
    {
        var player = Scene_Game.Get().player;
        if ((player != null))
        {
            var position = player.transform.position;
            if (position.x > transform.position.x)
            {
                if (GameManager.Get().SelfAttackedEnabled)
                {
                    this.SelfAttacked(player, this);
                }

            }

        }

        return;
    }

    public virtual void LateUpdate()
    {
        handleStatusUpdated();
    }

    /// <summary>
    /// Returns false only when no skill resource exists for the ID or when spawning the shot
    /// throws. NONE, EFFECT, CHARGE and CHARGE_START return early without spawning a shot.
    /// </summary>
    public virtual bool shootSkill(int skillID, Vector3 pos, Vector3 dir, int skinID = -1, bool special = false)
    {
        // Cleared on every call, even when the skill lookup then fails.
        duringSpecialAction = false;
        ResourceSkill resourceSkill = ResourceManager.@get().getSkillByID(skillID);

        if (resourceSkill == null)
            return false;

        if (resourceSkill.effectType == ResourceSkill.EffectType.NONE)
        {
            if (skillID == 200 || skillID == 201)
            {
                handleTUnit(_unitInfo);
            }

            if (skillID == 800)
            {
                handleTUnit(_unitInfo);
            }

            // Unity cannot start a coroutine on an inactive object, so activity is checked first.
            if (resourceSkill.isDash && Utility.IsActive(this))
                _dashCoroutine = StartCoroutine(Dash(resourceSkill));

            return true;
        }
        else if (resourceSkill.effectType == ResourceSkill.EffectType.EFFECT)
        {
            Scene_Game.Get().ShowEffect(resourceSkill, this);
            return true;
        }
        else if (resourceSkill.effectType == ResourceSkill.EffectType.CHARGE)
        {
            _duringCharge = false;
            return true;
        }
        else if (resourceSkill.effectType == ResourceSkill.EffectType.CHARGE_START)
        {
            // Any previous charge effect is removed before a new one is shown, so _chargeEffect
            // tracks a single effect.
            _duringCharge = true;

            if (_chargeEffect != null)
                RemoveSkillEffect(_chargeEffect, true);

            _chargeEffect = Scene_Game.Get().ShowEffect(resourceSkill, this);
            return true;
        }

        // DASH_ATTACK starts the dash and then still falls through to spawn a shot.
        if (resourceSkill.effectType == ResourceSkill.EffectType.DASH_ATTACK)
            _dashCoroutine = StartCoroutine(Dash(resourceSkill));

        if (skillID == 1110)
        {
            _endBombing = true;
        }

        try
        {
            PathologicalGames.SpawnPool shotSkillUnitPool = Scene_Game.Get().poolShotSkillUnit;
            var go = shotSkillUnitPool.Spawn("ShotSkillUnit").gameObject;
            ShotSkillUnit shotSkill = go.GetComponent<ShotSkillUnit>();
            // Init runs before SetActive(true), so the shot is configured before it becomes
            // active. A failure in the pool spawn, the component lookup or Init is logged and
            // makes the method return false.
            shotSkill.Init(this, resourceSkill, pos, dir, skinID, special);
            go.SetActive(true);
        }
        catch (Exception e)
        {
            Utility.LogException(e);
            return false;
        }
        return true;
    }


    public virtual void shootBuff(int dataID, float time)
    {
        BuffBase buff = null;
        bool isBuff = false;

        // Cancelling first means reapplying an ID replaces the buff instead of stacking it. An
        // unknown ID still cancels the old buff, but nothing new is added.
        cancelBuff(dataID);

        // isBuff marks the IDs that play a sound when the unit is the local player's unit. IDs 7,
        // 11, 12, 13 and 15 leave it false, and 13 plays its own sound for any unit.
        switch (dataID)
        {
            case 1:
                buff = new BuffDefault(this, dataID, time);
                isBuff = true;
                break;
            case 2:
                buff = new Buff2(this, dataID, time);
                isBuff = true;
                break;
            case 3:
                buff = new Buff3(this, dataID, time);
                isBuff = true;
                break;
            case 4:
                buff = new Buff4(this, dataID, time);
                isBuff = true;
                break;
            case 5:
                buff = new Buff5(this, dataID, time);
                isBuff = true;
                break;
            case 6:
                buff = new Buff6(this, dataID, time);
                isBuff = true;
                break;
            case 7:
                buff = new BuffDefault(this, dataID, time);
                break;
            case 8:
                buff = new Buff8(this, dataID, time);
                isBuff = true;
                break;
            case 9:
                buff = new Buff9(this, dataID, time);
                isBuff = true;
                break;
            case 10:
                buff = new Buff10(this, dataID, time);
                isBuff = true;
                break;
            case 11:
                buff = new Buff11(this, dataID, time);
                break;
            case 12:
                buff = new Buff12(this, dataID, time);
                break;
            case 13:
                buff = new Buff13(this, dataID, time);
                AudioController.Play("wind-freeze");
                break;
            case 14:
                buff = new Buff14(this, dataID, time);
                isBuff = true;
                break;
            case 15:
                buff = new Buff15_SnowFight(this, dataID, time);
                break;
        }

        if (isBuff && GameManager.Get().myPlayerUnit == this)
        {
            if (Constants.EnemyTag.IsHuman(unitInfo.tag))
            {
                AudioController.Play("wind-freeze");
            }
            else
            {
                AudioController.Play("water1-3");
            }
        }

        if (buff != null)
        {
            buffs.Add(buff);
            buff.start();
        }
    }

    public virtual void cancelBuff(int dataID)
    {
        // Every matching buff is destroyed first and then removed in a separate RemoveAll pass, so
        // removal never shifts the loop index.
        for (var i = 0; i < buffs.Count; i++)
        {
            var buff = buffs[i];
            if ((int)buff.dataID == dataID)
            {
                buff.destroy();
            }
        }
        buffs.RemoveAll((BuffBase _obj) => { return (int)_obj.dataID == dataID; });
    }

    public virtual bool hasBuff(int dataID)
    {
        for (int i = 0; i < buffs.Count; ++i)
        {
            var buff = buffs[i];
            if ((int)buff.dataID == dataID)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Returns false while a move is already in progress.
    /// </summary>
    public virtual bool go(Vector2 dir)
    {
        if (isMoving){
            return false;
        }
        if (_isSpinning){
            _isSpinning = false;
            StopCoroutine(_spinCoroutine);
        }
        var terrain = Scene_Game.Get().terrain;
        // The cell is the game position divided by 32 and truncated. For example, (70, 40) maps to
        // cell (2, 1).
        Vector2 point = new Vector2((int)(gamePosition.x / 32f), (int)(gamePosition.y / 32f));
        // The move is blocked only when dir matches the current facing and the next cell collides.
        // Turning toward a blocked cell still succeeds and updates the direction and moving state.
        if ((int)gameDirection.x == dir.x
            && (int)gameDirection.y == dir.y
            && terrain.isCollideWith(this, (int)(point.x + dir.x), (int)(point.y + dir.y)))
            return false;

        isMoving = true;

        gameDirection = dir;
        if (_sprite != null)
        {
            _sprite.Play();
        }

        if (_transparentSprite != null)
        {
            _transparentSprite.Play();
        }

        // Only PlayerUnit instances record lastMoveTime.
        var player = this as PlayerUnit;

        if (player != null)
        {
            player.lastMoveTime = Utility.time();
        }

        Add(UnitState.UNIT_STATE_MOVING);

        return true;
    }

    public virtual void stop()
    {
        // Clears the move ratio and the moving state before the animation is chosen.
        moveRatio = 0;

        Remove(UnitState.UNIT_STATE_MOVING);

        // If the sprite is idle or has an idle action, animation keeps playing. Otherwise it is
        // stopped, unless the unit is dashing, in a movement delay, or running the dash special
        // action.
        if (_sprite.isIdle || _sprite.resourceSprite.hasAction(SpriteAction.ACTION_IDLE))
        {
            if (_sprite != null)
            {
                _sprite.Play();
            }

            if (_transparentSprite != null)
                _transparentSprite.Play();
        }
        else if (_sprite != null && !isDashing && !isMovingDelay)
        {
            if (!duringSpecialAction || !string.Equals(_specialActionName, SpriteAction.ACTION_DASH))
            {
                _sprite.Stop();

                if (_transparentSprite != null)
                    _transparentSprite.Stop();
            }
        }
    }
}
