/*
 * Resets or destroys a movable unit, plays item-driven special actions and sprite effects, and
 * sends attack packets. On destroy, spawn units in stage 1 of the Ep3 defense map are reset and
 * returned to a pool instead of taking the base destroy path. SpecialActionByItem checks the item
 * against the unit's own item, then MakeSpecialAction records the action name and start time, with
 * a one-second cooldown for items that are not play-once. The Show methods use a flag per effect
 * so each effect's coroutines start once, on the main sprite and, when present, the transparent
 * sprite.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using sylefen;
using PathologicalGames;
using UnityEngine;

public partial class MovableUnit : UnitBase
{
    /// <summary>
    /// Only spawn units on Ep3 stage 1 are reset for reuse and skip base.destroy; every other unit
    /// is destroyed through the base class.
    /// </summary>
    public override void destroy() {
        if (Constants.Defense2Map.Ep3.IsStage1(Scene_Game.Get().terrain.dataID) == true) {
            if (Constants.SpawnUnit.IsSpawnUnit(resourceUnit) == true) {
                InitComponent();
                return;
            }
        }
        base.destroy();
    }

    /// <summary>
    /// Clears per-use state (resource, timers, hp bar, state, collider) so the pooled unit starts
    /// fresh next time, then despawns its transform into the "Missile" pool.
    /// </summary>
    private void InitComponent() {
        _balloonSprite.Stop();
        Utility.SetActive(_balloonSprite, false);
        _resourceUnit = null;
        attackedIn = -1f;
        speedTimer = -1f;
        Utility.SetActive(_hpBar, false);
        state = 0;
        if (_boxCollider != null) {
            _boxCollider.enabled = true;
        }
        PoolManager.Pools["Missile"].Despawn(transform, true);
    }

    public void SetLabels(bool @set) {
        Utility.SetActive(_nameLabel, @set);
        Utility.SetActive(_clanLabel, @set);
        Utility.SetActive(_loverLabel, @set);
    }

    /// <summary>
    /// Reports that attacker hit attacked with skill 200; both packet senders pass true as the
    /// second SendPacket argument.
    /// </summary>
    protected void SelfAttacked(MovableUnit attacked, MovableUnit attacker) {
        Packet packet = new Packet();
        packet.type = Packet.Type.SELF_ATTACKED;
        SelfAttacked selfAttacked = new SelfAttacked();
        selfAttacked.AttackerID = attacker.id;
        selfAttacked.skillID = 200;
        selfAttacked.AttackedID = attacked.id;
        Utility.AppendValue(packet, selfAttacked);
        ClientManager.SendPacket(packet, true);
    }

    /// <summary>
    /// The packet lists only the single target's id.
    /// </summary>
    protected void Attack(MovableUnit attacked) {
        Packet packet = new Packet();
        packet.type = Packet.Type.SKILL_ATTACKED;
        SkillAttacked skillAttacked = new SkillAttacked();
        skillAttacked.skillID = 200;
        skillAttacked.unitIDs.Add(attacked.id);
        Utility.AppendValue(packet, skillAttacked);
        ClientManager.SendPacket(packet, true);
    }

    public void SpecialActionByItem(int itemID) {
        ResourceItem resourceItem = ResourceManager.get().getItemByID(itemID);
        if (resourceItem == null) {
            return;
        }
        // Units whose playerID is not -1 may only run actions their own unit item allows; a
        // playerID of -1 skips this check.
        if (unitInfo.playerID != -1L) {
            ResourceItem unitItem = ResourceManager.get().getItemByID(resourceUnit);
            if (unitItem == null) {
                return;
            }
            if (unitItem.HasAction(itemID) == false) {
                return;
            }
        }
        // Play-once items bypass the cooldown, while other items pass useCoolTime true, so a
        // repeat within one second is dropped.
        effectAction = resourceItem.isPlayOnce;
        MakeSpecialAction(resourceItem.actionName, !effectAction);
        // For item 7000, a player unit's pet copies the action with no cooldown.
        if (itemID == 7000) {
            PlayerUnit playerUnit = this as PlayerUnit;
            if (playerUnit != null && playerUnit.pet != null) {
                playerUnit.pet.MakeSpecialAction(resourceItem.actionName, false);
            }
        }
    }

    public void MakeSpecialAction(string actionName, bool useCoolTime = false) {
        if (useCoolTime == true) {
            if (Time.time - _specialActionAt < 1f) {
                return;
            }
        }

        // Cleared before the state checks, so a call blocked by corpse, box, ice or dead state
        // also ends the running action; a call dropped by the cooldown leaves it unchanged.
        duringSpecialAction = false;
        if (isCorpse == true) {
            return;
        }
        if (Contains(UnitState.UNIT_STATE_BOX) == true) {
            return;
        }
        if (Contains(UnitState.UNIT_STATE_ICE) == true) {
            return;
        }
        if (Contains(UnitState.UNIT_STATE_DEAD) == true) {
            return;
        }

        // The timestamp stored here restarts the one-second cooldown window.
        stop();
        _specialActionName = actionName;
        duringSpecialAction = true;
        _specialActionAt = Time.time;
    }

    public void SetBoxColider(bool value) {
        if (_boxCollider != null) {
            _boxCollider.enabled = value;
        }
    }

    public void ShowEffectInfection() {
        if (_duringInfectionEffect == true) {
            return;
        }
        if (Utility.IsActive(this) == false) {
            return;
        }

        _duringInfectionEffect = true;
        StartCoroutine(EffectInfection(sprite, true));
        if (transparentSprite != null) {
            StartCoroutine(EffectInfection(transparentSprite, false));
        }
    }

    public void ShowEffectHit(bool showCritical) {
        if (_duringHitEffect == true) {
            return;
        }
        if (Utility.IsActive(this) == false) {
            return;
        }

        _duringHitEffect = true;
        StartCoroutine(EffectHit(sprite, true, showCritical));
        if (transparentSprite != null) {
            StartCoroutine(EffectHit(transparentSprite, false, showCritical));
        }
    }

    public void ShowEffectDie(bool destroy = false) {
        // Die effects also need the global UseHitEffect setting; only the main sprite's coroutine
        // receives destroy.
        if (GameManager.Get().UseHitEffect == false || _duringDieEffect == true) {
            return;
        }
        if (Utility.IsActive(this) == false) {
            return;
        }

        _duringDieEffect = true;
        StartCoroutine(EffectDie(sprite, true, destroy));
        if (transparentSprite != null) {
            StartCoroutine(EffectDie(transparentSprite, false));
        }
    }

    private void AddEffect(string effectName)
    {
        Transform transform;
        SpawnPool poolUnit = Scene_Game.Get().poolUnitEffect;
        if (poolUnit == null)
        {
            return;
        }
        // The earlier effect is despawned first, so _effectObj tracks only the newest effect.
        if (_effectObj != null)
        {
            poolUnit.Despawn(_effectObj, true);
        }
        transform = poolUnit.Spawn(effectName);
        transform.gameObject.SetActive(true);
        transform.transform.SetParent(this.transform);
        // Set after reparenting so they are relative to the unit: its origin offset to -500 on z,
        // at scale 1.
        transform.transform.localPosition = new UnityEngine.Vector3(0, 0, -500.0f);
        transform.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
        _effectObj = transform;
    }
}
