/*
 * Places the overhead UI pieces of a unit (aura, HP bar, name, clan, emblem, chat balloon)
 * relative to its current height. It also applies server movement messages to units other than the
 * local one and plays the reaction when a unit is hit. Each move handler first overwrites `state`
 * from its message, then uses `Contains` on that new state to swap sprites for the box and ice
 * states, set move targets and set the slow timer. `handleUnitAttacked` picks the hit effect,
 * delegates sound to `PlayAttackedSound`, shows the balloon and HP bar, then calls `updateLayout`.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using sylefen;
using UnityEngine;

public partial class MovableUnit : UnitBase {
  /// <summary>
  /// Returns at once for tiny-fish resource units. Unless `forceUpdate` is set, it recomputes only
  /// when `height` differs from the cached `_lastHeightForLabels`, which it updates before placing
  /// anything.
  /// </summary>
  public void updateLabelPosition(bool forceUpdate = false) {
    if (_resourceUnit != null && ResourceUnit.IsTinyFish(_resourceUnit.id)) return;
    if (!forceUpdate && _lastHeightForLabels == height) return;
    else _lastHeightForLabels = height;

    if (lbf(_aura, null)) lcj(_aura).localPosition = new Vector3(0, -height / 2 + 2, 1);
    if (_defense2Die != null) _defense2Die.transform.localPosition = new Vector3(0, height / 2 + _addY, -500);

    var height_ = sprite.transform.localScale.y;
    // Base anchor for most labels. When the sprite's y scale is above 1, height is divided by it.
    // For example, with height 60 and scale 2, y is 15+12+_addY = 27+_addY; with scale 1 it is
    // 30+12+_addY. Name, emblem, HP bar, balloon origin and chat balloon are all offsets from this
    // point.
    var pos = new Vector3(0, (height_ <= 1 ? height : height / height_) / 2 + 12 + _addY, -400); //닉네임 오브젝트 포지션
    var balloonPos = pos - new Vector3(0, 12f, 0);

    if (_civilWarHP != null) _civilWarHP.transform.localPosition = balloonPos;

    var nameLabelPos = pos; //이름 라벨 자체 포지션
    if (_nameLabel != null) _nameLabel.transform.localPosition = nameLabelPos;

    var emblemLabelPos = pos;
    if (_nameEmblem != null) _nameEmblem.transform.localPosition = emblemLabelPos;

    var zombiePos = pos;
    // Only the player's host-zombie effect uses this point, 50 above the anchor.
    zombiePos.y += 50f;

    var hpPos = pos - new Vector3(0, 9, 0);
    // `_hpBar` gets its own z of -510. It is not null-checked here, nor are `_clanLabel`,
    // `_emblem` or `_chatLabel` below, so these must be assigned before this runs.
    _hpBar.transform.localPosition = new Vector3(hpPos.x, hpPos.y, -510f);

    if (this is PlayerUnit) {
      var player = this as PlayerUnit;
      if (player.hostzombieEffect != null) player.hostzombieEffect.transform.localPosition = new Vector2(zombiePos.x, zombiePos.y);
    }

    var originPos = pos;
    // Shared origin for the balloon sprite and medic, 22 right of and 19 below the anchor.
    originPos.x += 22f;
    originPos.y -= 19f;
    if (_balloonSprite != null) _balloonSprite.SetOriginPosition(originPos);
    if (_medic != null) _medic.SetOriginPosition(originPos);

    // Labels stack upward from 16 above the anchor. The lover label takes a slot only with a
    // couple ring (+12), and the clan plane only when the clan text is non-empty (+10). For
    // example, with both present the clan plane sits at +28 and the emblem and chat label at +38.
    var labelPos = pos + new Vector3(0, 16f, 0);
    if (_isCoupleRingEquiped) {
      _loverLabel.transform.localPosition = labelPos;
      labelPos.y += 12f;
    }

    if (_clanLabel.text.Length != 0) {
      _clanPlane.transform.localPosition = labelPos;
      labelPos.y += 10;
    }

    _emblem.transform.localPosition = labelPos;
    _chatLabel.transform.localPosition = labelPos;
    // Kept in a field so the chat balloon can be placed even when `_chatBalloon` does not exist
    // yet.
    _chatBalloonPosition = pos + new Vector3(0, 13.5f, 0f);
    if (_chatBalloon != null) _chatBalloon.transform.localPosition = _chatBalloonPosition;
  }

  public void handleUnitMove(TUnit unit) {
    // The local unit is skipped. Its state is not taken from these messages.
    if (isMe) return;

    // The new state is stored even while dashing or pushing. Only the visual and movement updates
    // below are skipped in that case.
    state = lca(unit);
    if (isDashing || isPushing) return;

    /******************** temp code : 상자인간 ********************/
    if (Contains(UnitState.UNIT_STATE_BOX)) {
      var room = Scene_Game.Get().room;
      // In the box state, both sprites take the room's box-skin unit sprite and a fixed action.
      // Otherwise they return to the unit's own resource sprite.
      Add(UnitState.UNIT_STATE_BOX, false);
      _sprite.resourceSprite = ResourceManager.get().getUnitByID(room.boxSkinUnitID).sprite;
      _sprite.actionName = ns<string>(4004905506u);
      if (lbf(_transparentSprite, null)) {
        _transparentSprite.resourceSprite = ResourceManager.get().getUnitByID(room.boxSkinUnitID).sprite;
        _transparentSprite.actionName = nq<string>(1633882947u);
      }
    } else {
      Remove(UnitState.UNIT_STATE_BOX, false);
      _sprite.resourceSprite = _resourceUnit.sprite;
      if (lbf(_transparentSprite, null)) _transparentSprite.resourceSprite = _resourceUnit.sprite;
    }
    /******************** temp code : 상자인간 ********************/

    /******************** 얼음 ********************/
    if (Contains(UnitState.UNIT_STATE_ICE)) {
      Add(UnitState.UNIT_STATE_ICE, false);
      // Freezing stops the sprite animation and shows the ice object.
      _sprite.Stop();
      if (lbf(_transparentSprite, null)) _transparentSprite.Stop();
      lbx(_iceObject, true);
    } else {
      Remove(UnitState.UNIT_STATE_ICE, false);
      lbx(_iceObject, false);
      // Restores the own sprite only when not boxed, so the box skin set above is not overwritten.
      if (!Contains(UnitState.UNIT_STATE_BOX)) {
        _sprite.resourceSprite = _resourceUnit.sprite;
        if (lbf(_transparentSprite, null)) _transparentSprite.resourceSprite = _resourceUnit.sprite;
      }
    }
    /******************** 얼음 ********************/

    if (Contains(UnitState.UNIT_STATE_MOVING)) {
      lcu(unitInfo, lct(unit));
      // `unitInfo` is always refreshed while moving. The target position and direction are taken
      // from the message only when not automoving.
      if (!isAutomove) {
        movePosition = new Vector3(ldm(unit)[0], ldm(unit)[1], 0);
        moveDirection = new Vector2(unit.direction[0], unit.direction[1]);
      }
    }

    if (Contains(UnitState.UNIT_STATE_SLOW)) {
      Add(UnitState.UNIT_STATE_SLOW, false);
      // `slowTimer` is 1 while slowed and -1 otherwise.
      slowTimer = 1f;
    } else {
      Remove(UnitState.UNIT_STATE_SLOW, false);
      slowTimer = -1f;
    }
  }
  /// <summary>
  /// Same sequence as `handleUnitMove` but reads the compact `TMove` message, so a change to one
  /// handler must be repeated in the other.
  /// </summary>
  public void handleUnitMoveShort(TMove move) {
    if (isMe) return;

    state = ldn(move);
    if (isDashing || isPushing) return;

    /******************** temp code : 상자인간 ********************/
    if (Contains(UnitState.UNIT_STATE_BOX)) {
      var room = Scene_Game.Get().room;
      Add(UnitState.UNIT_STATE_BOX, false);
      _sprite.resourceSprite = ResourceManager.get().getUnitByID(room.boxSkinUnitID).sprite;
      _sprite.actionName = ns<string>(4004905506u);
      if (lbf(_transparentSprite, null)) {
        _transparentSprite.resourceSprite = ResourceManager.get().getUnitByID(room.boxSkinUnitID).sprite;
        _transparentSprite.actionName = nq<string>(1633882947u);
      }
    } else {
      Remove(UnitState.UNIT_STATE_BOX, false);
      _sprite.resourceSprite = _resourceUnit.sprite;
      if (lbf(_transparentSprite, null)) _transparentSprite.resourceSprite = _resourceUnit.sprite;
    }
    /******************** temp code : 상자인간 ********************/

    /******************** 얼음 ********************/
    if (Contains(UnitState.UNIT_STATE_ICE)) {
      Add(UnitState.UNIT_STATE_ICE, false);
      _sprite.Stop();
      if (lbf(_transparentSprite, null)) _transparentSprite.Stop();
      lbx(_iceObject, true);
    } else {
      Remove(UnitState.UNIT_STATE_ICE, false);
      lbx(_iceObject, false);
      if (!Contains(UnitState.UNIT_STATE_BOX)) {
        _sprite.resourceSprite = _resourceUnit.sprite;
        if (lbf(_transparentSprite, null)) _transparentSprite.resourceSprite = _resourceUnit.sprite;
      }
    }
    /******************** 얼음 ********************/

    if (Contains(UnitState.UNIT_STATE_MOVING)) {
      lcu(unitInfo, ldo(move));
      if (!isAutomove) {
        movePosition = new Vector3(ldp(move), ldq(move), 0);
        moveDirection = new Vector2(move.directionX, move.directionY);
      }
    }

    if (Contains(UnitState.UNIT_STATE_SLOW)) {
      Add(UnitState.UNIT_STATE_SLOW, false);
      slowTimer = 1f;
    } else {
      Remove(UnitState.UNIT_STATE_SLOW, false);
      slowTimer = -1f;
    }
  }

  public void handleUnitAttacked(int skillID = -1, bool backAttacked = false, bool isCritical = false) {
    // Room state 10 disables the hit effect and sets `attackedIn` to -1. Otherwise the effect
    // needs the global setting, a unit resource allowing it, a skill found for `skillID`, and that
    // skill's attacked-effect flag.
    if (Scene_Game.Get().room.state != 10) {
      attackedIn = 1;

      var randomSkill = ResourceManager.Get().getSkillByID(skillID);
      useHitEffect = GameManager.Get().UseHitEffect && _resourceUnit != null && _resourceUnit.useUnitEffect && randomSkill != null && randomSkill.useAttackedEffect;

      if (useHitEffect) {
        ShowEffectHit(isCritical);
      }
    } else {
      attackedIn = -1;
      useHitEffect = false;
    }

    attackedInTempValue = 0;

    PlayAttackedSound(skillID, backAttacked);

    // The balloon is always shown and its action replayed once. Unlike in `updateLabelPosition`,
    // it is not null-checked here.
    Utility.SetActive(_balloonSprite, true);
    _balloonSprite.Stop();
    _balloonSprite.actionName = nq<string>(3523062343u);
    _balloonSprite.Play(1);

    Utility.SetActive(_hpBar, true);
    // The HP bar is made visible with a 2-second `_hpBarTime` before the layout is refreshed.
    _hpBarTime = 2f;
    updateLayout(false, false);
  }

  private void PlayAttackedSound(int skillID, bool backAttacked) {
    // Human-tagged units outside modes 23 and 25 get one fixed sound, or silence while frozen.
    // Mode 25 skips this branch and falls through to the skill sounds.
    if (Constants.EnemyTag.IsHuman(lbt(unitInfo)) && Scene_Game.Get().room.mode != 23 && Scene_Game.Get().room.mode != 25) {
      if (Contains(UnitState.UNIT_STATE_ICE)) {
        return;
      }

      AudioController.Play(no<string>(193310707u));
      return;
    }

    if (Scene_Game.Get().room.state == 10) {
      return;
    }

    // In modes 22 and 25, the first matching skill predicate chooses one sound. Any other mode
    // plays a single default sound.
    if (Scene_Game.Get().room.mode == 22 || Scene_Game.Get().room.mode == 25) {
      if (ConstantExtensions.IsArcherSkill(skillID)) {
        AudioController.Play(nq<string>(1187820899u));
      }
      else if (ConstantExtensions.IsChairmanSkill(skillID)) {
        AudioController.Play(nq<string>(2205875922u));
      }
      else if (ConstantExtensions.IsMedicSkill(skillID)) {
        AudioController.Play(no<string>(173727039u));
      }
      else if (ConstantExtensions.IsSwordManDashSkill(skillID)) {
        AudioController.Play(nr<string>(3711047682u));
      }
      else if (ConstantExtensions.IsHitmanWeakSkill(skillID)) {
        AudioController.Play(np<string>(2232351522u));
      }
      else if (ConstantExtensions.IsHitmanStrongSkill(skillID)) {
        AudioController.Play(nr<string>(2883563869u));
      }
      else if (ConstantExtensions.IsRangerCriticalSkill(skillID)) {
        AudioController.Play(np<string>(1062510628u));
      }
      else if (ConstantExtensions.IsRangerSlowSkill(skillID)) {
        AudioController.Play(np<string>(544431570u));
      }
      else if (ConstantExtensions.IsBackAttackerSkill(skillID)) {
        if (backAttacked) {
          // A back attack also shows an effect: skill 1051 when `skillID` is 1050, otherwise skill
          // 2006.
          ResourceSkill skill = ResourceManager.get().getSkillByID(skillID == 1050 ? 1051 : 2006);
          Scene_Game.Get().ShowEffect(skill, this, null, null);
          AudioController.Play(np<string>(2106994771u));
        }
        else {
          AudioController.Play(ns<string>(1117570726u));
        }
      }

      // Plays after whichever skill sound was chosen, and also when no skill predicate matched.
      AudioController.Play(ns<string>(3083295322u));
    }
    else {
      AudioController.Play(no<string>(4152178372u));
    }
  }
}
