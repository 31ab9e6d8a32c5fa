/*
 * Reacts to a unit's state changes and lifecycle: death, respawn, shadow, snow slow, stun and box
 * states are handled differently depending on the room mode and the unit type. OnStateAdded turns
 * dead or stunned players into corpses or "Defense2 die" poses, or starts a respawn through
 * PlayerUnit. OnStateRemoved undoes this, calling Reset when the dead state ends. Skill effects
 * are tracked in _skillEffects and returned to the "SkillUnitEffect" pool when removed or when the
 * unit is destroyed. Chat balloons come from the scene's balloon pool.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using Container;
using sylefen;
using GameResource;
using CodeStage.AntiCheat.ObscuredTypes;
using Random = System.Random;
using sylefenSerializer;
using Shared;

public partial class MovableUnit : UnitBase {
    /// <summary>
    /// Returns the __dash enumerator without starting it, so the caller must hand it to
    /// StartCoroutine for the dash to run.
    /// </summary>
    public IEnumerator Dash(ResourceSkill skill) {
        return __dash(skill);
    }

    public void SetInvincible(bool set) {
        // Only the local player's unit changes its invincible state here; calls on other units do
        // nothing.
        if (!isMe)
            return;

        if (set)
            Add(UnitState.UNIT_STATE_INVINCIBLE);
        else
            Remove(UnitState.UNIT_STATE_INVINCIBLE);
    }

    public void SuccessRespawn() {
        if (isMe) {
            // Only the local unit starts the delayed texture restore, but every unit has its medic
            // effect hidden.
            StartCoroutine(OnSuccessRespawn());
        }
        SetMedicHealing(false);
        if (unitInfo.type == 1)
            AudioController.Play("Effect/Respawn");
    }

    private IEnumerator OnSuccessRespawn()
    {
        // The sprite is restored only after three seconds, and only if the coroutine is not
        // stopped or the object destroyed first.
        yield return new WaitForSeconds(3.0f);

        // Textures
        if (_resourceUnit.sprite != null)
            _sprite.resourceSprite = _resourceUnit.sprite;
        // The transparent sprite is optional, so it is updated only when it exists and the
        // resource has a sprite.
        if (_transparentSprite != null && _resourceUnit.sprite != null)
            _transparentSprite.resourceSprite = _resourceUnit.sprite;
    }

    public void OnTryRespawn()
    {
        if(Contains(UnitState.UNIT_STATE_DEAD)) {
            // Dead human units in mode 22 get a 3-second respawn that starts immediately, with the
            // medic healing effect shown meanwhile.
            if (Constants.EnemyTag.IsHuman(unitInfo.type) && GameManager.Get().room.mode == 22) {
                TryRespawn(3.0f,true);
                SetMedicHealing(true);
            }
        }
    }

    public void OnStateAdded(UnitState s) {
        if (s == UnitState.UNIT_STATE_DEAD) {
            // Clears attackedIn to -1, the same value Reset and the shadow branch use.
            attackedIn = -1.0f;

            // Type 1 units in mode 21, every unit in mode 30 and humans in mode 22 take this
            // branch. If the unit is not a PlayerUnit, nothing further happens.
            if ((unitInfo.type == 1 && GameManager.Get().room.mode == 21) || GameManager.Get().room.mode == 30 ||
                (GameManager.Get().room.mode == 22 && Constants.EnemyTag.IsHuman(unitInfo.type))) {
                PlayerUnit p = this as PlayerUnit;

                if (p != null) {
                    // Mode 22 uses the Defense2 death pose with a die effect. Other modes leave a
                    // corpse and, for the local player, grey out the screen and disable controls.
                    if (GameManager.Get().room.mode == 22) {
                        p.SetDefense2Die(true);
                        ShowEffectDie(false);
                    } else {
                        p.SetCorpse(true);

                        if (isMe) {
                            Scene_Game.Get().SetGrayscale(true);
                            Scene_Game.Get().SetController(false);
                        }

                        _sprite.Stop();
                        if (_transparentSprite != null)
                            _transparentSprite.Stop();
                    }
                }
            } else if (Contains(UnitFlag.CAN_RESPAWN) && unitInfo.type == 1) {
                if (GameManager.Get().room.mode == 22 || GameManager.Get().room.mode == 25) {
                    PlayerUnit p = this as PlayerUnit;
                    if (p != null)
                        p.SetCorpse(true);
                } else {
                    TryRespawn(5.0f);
                }
            }
        } else if (s == UnitState.UNIT_STATE_SHADOW) {
            attackedIn = -1.0f;

            // The die effect for shadow needs hit effects enabled, a mode other than 22, a
            // resource with useUnitEffect and a type 1 unit.
            if (GameManager.Get().UseHitEffect && Scene_Game.Get().room.mode != 22 && _resourceUnit != null && _resourceUnit.useUnitEffect) {
                if (unitInfo != null && unitInfo.type == 1)
                    ShowEffectDie(false);
            }
        } else if (s == UnitState.UNIT_STATE_SNOW_SLOW) {
            // The snow sound plays only on extra Defense2 maps, and OnStateRemoved stops it under
            // the same check.
            if (Constants.Defense2Map.IsExtra(Scene_Game.Get().terrain.dataID))
                AudioController.Play("Effect/Snow");
        } else if (s == UnitState.UNIT_STATE_CA_STUN) {
            PlayerUnit c = this as PlayerUnit;

            if (c != null) {
                c.SetDefense2Die(true);

                if (isMe) {
                    Scene_Game.Get().SetController(false);

                    // In mode 34 the local stunned player only turns grey and returns early, so
                    // its sprites keep animating. Otherwise the sprites are stopped.
                    if (GameManager.Get().room.mode == 34) {
                        Scene_Game.Get().SetGrayscale(true);
                        return;
                    }
                }

                _sprite.Stop();
                if (_transparentSprite != null)
                    _transparentSprite.Stop();
            }
        }
    }

    public void OnStateRemoved(UnitState s) {
        if (s == UnitState.UNIT_STATE_DEAD) {
            // Leaving the dead state restores the unit through Reset.
            Reset();
        } else if (s == UnitState.UNIT_STATE_BOX) {
            // Textures
            _sprite.resourceSprite = _resourceUnit.sprite;
            if (_transparentSprite != null)
                _transparentSprite.resourceSprite = _resourceUnit.sprite;
        } else if (s == UnitState.UNIT_STATE_SNOW_SLOW) {
            if (Constants.Defense2Map.IsExtra(Scene_Game.Get().terrain.dataID))
                AudioController.Stop("Effect/Snow");
        }
    }

    /// <summary>
    /// Puts the unit back to its live state: corpse, death, transparency and medic visuals off,
    /// local controls and the skill button back on, dash and spin flags and coroutines cleared, and
    /// the HP bar and balloon hidden.
    /// </summary>
    private void Reset() {
        PlayerUnit p = this as PlayerUnit;

        _colliders.Clear();

        if (p != null) {
            p.SetCorpse(false);
            p.SetDefense2Die(false);
            p.SetTransparent(false,false);
            SetMedicHealing(false);

            if (isMe) {
                Scene_Game.Get().SetGrayscale(false);
                Scene_Game.Get().SetController(true);
                Scene_Game.Get().SetSkillBtn(true);
            }
        }

        // Turns the collider off and on right after _colliders is cleared, so Unity can report
        // overlapping contacts to the unit again.
        _boxCollider.enabled = false;
        _boxCollider.enabled = true;
        _isDashing = false;
        _isSpinning = false;

        _dashVelocityRatio = 1.0f;

        attackedIn = -1.0f;

        _hpBarTime = -1.0f;

        Utility.SetActive(hpBar, false);
        Utility.SetActive(_balloonSprite, false);

        trailEnabled = false;

        // The handles are nulled after stopping, so Spin and later checks see that no coroutine is
        // running.
        if (_dashCoroutine != null) {
            StopCoroutine(_dashCoroutine);
            _dashCoroutine = null;
        }

        if (_spinCoroutine != null) {
            StopCoroutine(_spinCoroutine);
            _spinCoroutine = null;
        }
    }

    //채팅풍선
    private void SpawnChatBalloon() {
        SpawnPool pool = Scene_Game.Get().poolChatBalloons;
        // A negative result is clamped to 0. For example, rand 2 gives "ChatBalloon_2"; if that
        // prefab is not in the pool, the default balloon is spawned.
        int rand = serverTimeRand((int)unitInfo.type);
        if (rand < 0)
        {
            rand = 0;
        }
        string name = "ChatBalloon_" + rand;

        Transform newObject;

        if (pool.prefabs.ContainsKey(name))
            newObject = pool.Spawn(name);
        else
            newObject = pool.Spawn("ChatBalloon_default");

        if (newObject == null)
            return;

        _chatBalloon = newObject.GetComponent<ChatBalloon>();
        _chatBalloon.Initialize(this, rand);

        // Each balloon gets its own copy of the name label's material, so setting renderQueue 3007
        // leaves the label's shared material unchanged.
        _chatBalloon.chat.material = new Material(_nameLabel.material);
        _chatBalloon.chat.material.renderQueue = 3007;
        newObject.SetParent(_chatBalloonCanvas);
        newObject.localPosition = _chatBalloonPosition;
        newObject.localScale = new Vector3(0.55f,0.55f);
    }

    protected void TryRespawn(float fTime, bool startImmediately = false)
    {
        // Only PlayerUnit can respawn; other units ignore the request.
        PlayerUnit p = this as PlayerUnit;

        if (p != null)
        {
            StartCoroutine(p.TryRespawnAooni(fTime, startImmediately));
        }
    }

    public void ReadyToBomb() {
        // Starts the bombing sequence with a 2-second timer and sets _readyToBombDecrease.
        _isReadyToBomb = true;
        _startBombing = true;
        _readyToBombTimer = 2f;
        _readyToBombDecrease = true;

        AudioController.Play("Effect/Playtime0");
    }

    public void SetMedicHealing(bool set)
    {
        // Shows and plays the medic effect when set is true; otherwise hides and stops it.
        if (!set)
        {
            Utility.SetActive(_medic, false);
            _medic.Stop();
        }
        else
        {
            Utility.SetActive(_medic, true);
            _medic.Play(-1);
        }
    }

    void OnDestroy() {
        // Runs only when effects exist and the pool is registered. Only effects the pool still
        // counts as spawned are despawned, then the list is emptied.
        if (_skillEffects.Count > 0 && PoolManager.Pools.ContainsKey("SkillUnitEffect")) {
            SpawnPool pool = PoolManager.Pools["SkillUnitEffect"];

            for (var i = 0; i < _skillEffects.Count; i++) {
                var trs = _skillEffects[i].skillTransform;

                if (pool != null && pool.IsSpawned(trs))
                    pool.Despawn(trs);
            }

            _skillEffects.Clear();
        }

        // The chat balloon is returned to the scene pool only while the scene still exists.
        if (_chatBalloon != null && Scene_Game.Get() != null)
            Scene_Game.Get().poolChatBalloons.Despawn(_chatBalloon.transform);
    }

    public void AddSkillEffect(Transform effect, ResourceSkill skill) {
        // Parenting the effect to the unit makes it follow the unit until it is removed or
        // despawned.
        _skillEffects.Add(new SkillEffect(effect, skill));
        effect.SetParent(transform);
    }

    public void RemoveSkillEffect(Transform effect, bool stopCoroutine = true) {
        var pool = PoolManager.Pools["SkillUnitEffect"];

        // Removes only the first entry matching this transform and stops searching after it.
        for (var i = 0; i < _skillEffects.Count; i++) {
            var trs = _skillEffects[i].skillTransform;

            if (effect == trs) {
                _skillEffects.RemoveAt(i);

                if (pool != null && pool.IsSpawned(trs))
                    pool.Despawn(trs);

                break;
            }
        }
    }

    public bool HasSkillEffect(Transform effect) {
        // Compares transform references one by one, so the search is linear in the number of
        // effects.
        for (var i = 0; i < _skillEffects.Count; i++) {
            if (_skillEffects[i].skillTransform == effect)
                return true;
        }

        return false;
    }

    public void Spin(float duration) {
        // Spinning needs an active Dizzy component. A new spin stops any running one, so only one
        // spin coroutine runs at a time.
        if(!Utility.IsActive(GetComponent<Dizzy>()))
            return;

        if(_spinCoroutine != null) {
            StopCoroutine(_spinCoroutine);
        }
        _spinCoroutine = StartCoroutine(__spin(duration));
    }
}
