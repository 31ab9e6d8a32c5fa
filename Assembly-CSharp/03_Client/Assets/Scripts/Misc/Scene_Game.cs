/*
 * Drives the in-room and in-match UI of the game scene: ping icons, kick and mute buttons, leaving
 * or starting a room, the result screen, a timed center banner, and the two skill buttons. Room
 * buttons send packets through ClientManager, and the server's answer is not awaited here. Skill
 * input is split across three steps. OnPressFirstSkill handles a held button, OnShotFirstSkill or
 * OnShotSecondSkill handles the release, and both reach ShotSkill. They share _isPressing,
 * _chargeStartAt, skillTimers and oneshotSkill, so the press must come before the release.
 */
using System.Collections.Generic;
using DG.Tweening;
using sylefen;
using CodeStage.AntiCheat.ObscuredTypes;
using ProtoBuf;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    private void refreshPings()
    {
        List<TPlayer> roomPlayers = room.troom.players;

        // i walks the room's players and p walks the label slots. The loop stops once the labels
        // run out, so any players beyond the label count get no ping icon.
        for (int i = 0, p = 0; i < roomPlayers.Count; ++i)
        {
            TPlayer player = roomPlayers[i];
            if (p >= roomPlayerLabels.Length)
            {
                break;
            }

            UISprite pingSprite = roomPlayerLabels[p++].ping;
            pingSprite.spriteName = "Ping_" + Utility.getPingQuality(Utility.FromTransferPing(player.game.ping));
        }
    }

    public void OnClickPlayerKick(int idx)
    {
        // After the match has started, the kick button of the same row acts as the mute or
        // follow-camera button instead.
        if (room.isStarted)
        {
            OnClickPlayerMute(idx);
            return;
        }

        TPlayer target = room.troom.players[idx];
        RequestKickPlayer(target);
    }

    public void OnClickObserverKick(int idx)
    {
        TPlayer target = room.troom.observers[idx];
        RequestKickPlayer(target);
    }

    private void RequestKickPlayer(TPlayer target, bool observer = false)
    {
        // Only one kick confirmation can be open at a time, and later clicks are ignored while it
        // is up.
        if (_kickAlert == true)
        {
            return;
        }

        string kickMessage;
        if (observer == true)
        {
            kickMessage = LocalizerUtility.Localized("Request Kick Observer");
        }
        else
        {
            kickMessage = LocalizerUtility.Localized("Request Kick{0}");
        }

        string message = string.Format(kickMessage, Utility.ToSafeString(target.@public.name));

        _kickAlert = true;

        GameManager.Get().showAlert(message, Panel_Alert.ButtonType.YES_NO,
            delegate (Panel_Alert sender, int result)
            {
                if (_kickAlert == false)
                {
                    return;
                }
                // The flag is cleared before the answer is checked, so answering NO also lets a
                // new kick request open.
                _kickAlert = false;

                if (result != (int)Panel_Alert.RetValue.YES)
                {
                    return;
                }

                Packet packet = new Packet();
                packet.type = Packet.Type.C2S_KICK_PLAYER;

                FireCustomEvent customEvent = new FireCustomEvent();
                customEvent.type = 16;
                // The custom event carries event type 16 and the target's id as its only
                // parameter.
                customEvent.@params.Add((int)target.id);

                Utility.AppendValue(packet, customEvent);
                ClientManager.SendPacket(packet);
            }
        );
    }



    public void OnClickPlayerMute(int idx)
    {
        List<TPlayer> players = room.troom.players;
        // Only the players list is range-checked. The same idx must also be valid for _playerMute
        // and roomPlayerLabels.
        if(idx >= players.Count)
        {
            return;
        }
        // When spectating, or watching after death, the button points the follow camera at that
        // player's unit instead of muting. If no unit is found, the camera gets a null target.
        if(_observerMode == true || _observeAtDead == true)
        {
            if(_duringCameraMoveEffect == true)
            {
                return;
            }

            MovableUnit target = GetUnitByPlayerID(players[idx].id);
            followCamera.SetTarget(target != null ? target.gameObject : null);

            _observeTargetIndex = idx;
            refreshPlayerList(false);
            return;
        }

        // Mute is a local toggle per row. For example, a first click sets it to true, shows
        // "Button_Unmute", and sends event 17 with parameters (id, 1).
        _playerMute[idx] = !_playerMute[idx];
        chattingManager.AddChat(
            string.Format(LocalizerUtility.Localized("Wheedle Message"), Utility.ToSafeString(players[idx].@public.name), _playerMute[idx] ? LocalizerUtility.Localized("Mute Player") : LocalizerUtility.Localized("Unmute Player")),
            new Color(0, 255, 0), ChattingManager.Type.System);


        UISprite spriteBackGround = roomPlayerLabels[idx].kickButtonSprite;
        spriteBackGround.spriteName = _playerMute[idx] ? "Button_Unmute" : "Button_Mute";

        
        Packet packet = new Packet();
        packet.type = Packet.Type.C2S_CUSTOM;

        FireCustomEvent customEvent = new FireCustomEvent();
        customEvent.type = 17;
        customEvent.@params.Add((int)players[idx].id);
        customEvent.@params.Add(_playerMute[idx] ? 1 : 0);

        Utility.AppendValue(packet, customEvent);
        ClientManager.SendPacket(packet);
    }

    public void OnClickLeaveRoom()
    {
        ClientManager.SendPacket(Packet.Type.C2S_LEAVE_ROOM, new LeaveRoom());
		
        // 맵 캐시는 방 나갈 때 무조건 지운다.
        terrain.resetMapCash();

        {
            AwesomeSceneManager.Get().LoadLobby(false);
        }
    }

    public void OnClickStartGame()
    {
        ClientManager.SendPacket(Packet.Type.C2S_START_GAME, new StartGame());
    }
 
    public void OnClickResultContinue()
    {
		// Ladder rooms, and any result marked mustLeaveAtResult, leave the room. Otherwise the map
		// cache is cleared and the result panel is shown again with false.
		if (Constants.Mode.IsLadderMode(GameManager.Get ().room.mode) == true || mustLeaveAtResult == true) {
			OnClickLeaveRoom ();
		} else {
			terrain.resetMapCash ();
			gameResultPanel.show (this, false);
		}
    }

    public void OnClickFriendInvite()
    {
        GameManager.Get().showCustomAlert("To be added", string.Empty, null, Panel_Alert.ButtonType.NONE, null);
    }

    public void OnClickMakePublic()
    {
        // The button is hidden at once so that repeated clicks cannot send more MakePublic
        // requests.
        makePublicButton.SetActive(false);

        Packet packet = new Packet();
        packet.type = Packet.Type.C2S_MAKE_PUBLIC;
        MakePublic makePublic = new MakePublic();
        Utility.AppendValue(packet, makePublic);

        ClientManager.SendPacket(packet);
    }


    public void ShowCenterLabel(string message)
    {
        Utility.SetActive(centerLabel, true);
        centerLabel.text = message;
        Utility.SetActive(centerLabelBg, true);

        TweenScale ts = centerLabelTweenScale;
        Utility.SetActive(ts, true);
        ts.ResetToBeginning();
        ts.PlayForward();

        TweenAlpha ta = centerLabelTweenAlpha;
        Utility.SetActive(ta, true);

        // The alpha tween is rewritten on every call, so the banner always fades in from 0 to 1
        // over 0.3 s.
        ta.from = 0;
        ta.to = 1.0f;
        ta.duration = 0.3f;

        ta.ResetToBeginning();
        ta.PlayForward();

        // Sets how long the banner should last: 2 s for English and 3.5 s for every other
        // language.
        centerLabelTime = Global.GlobalManager.Get().language == Global.Language.ENGLISH ? 2.0f : 3.5f;
    }

    public void OnPressFirstSkill()
    {
        // While an NPC dialog is open, a press is treated as a shot.
        if (Utility.IsActive(npcDialog))
        {
            OnShotFirstSkill();
            return;
        }

        // The macro check only shows a warning and does not block the skill.
        if(CheckMacro() == true)
        {
            Singleton<PopupManager>.Get().ShowOneBtnAlert("Macro Warning", null);
        }

        // Only pressing-type and charging-type skills go past this point. Other skills fire on
        // release in OnShotFirstSkill.
        if (isPressingSkill(0) == false && isChargingSkill(0) == false)
        {
            return;
        }

        if(player.Contains(UnitState.UNIT_STATE_STUN))
        {
            return;
        }

        if(player.Contains(UnitState.UNIT_STATE_SKILL_SEALED))
        {
            return;
        }

        if (player.Contains(UnitState.UNIT_STATE_DEAD))
        {
            return;
        }

		if (isDuringEffect == true) {
			return;
		}

        ResourceSkill skill = skills[0];
        if (isPressingSkill(0))
        {
            // A pressing skill fires once per hold, after pressTimer exceeds pressingCheckPeriod.
            // _isPressing latches until the release clears it.
            if (_isPressing == true)
            {
                return;
            }

            if(pressTimer <= skill.pressingCheckPeriod)
            {
                return;
            }

            _isPressing = true;
            ShotSkill(0);
            return;
        }

        if (isChargingSkill(0) == false)
        {
            return;
        }

        if (skillTimers[0] > 0.0f)
        {
            return;
        }

        if(player.duringCharge == true)
        {
            return;
        }

        // Charging begins by shooting chargeStartSkill. _chargeStartAt records the time so that
        // ShotSkill can measure how long the button was held.
        player.shootSkill(skill.chargeStartSkill, Utility.getEnemyTag(player.unitInfo));

        _chargeStartAt = Time.realtimeSinceStartup;
    }


    public void OnShotFirstSkill()
    {
        if (isPressingSkill(0))
        {
            _isPressing = false;
            return;
        }

        // A charging skill is released even while a dialog is open, so the charge is never left
        // pending.
        if (isChargingSkill(0))
        {
            ShotSkill(0);
            return;
        }

        if (Utility.IsActive(npcDialog))
        {
            return;
        }

        ShotSkill(0);
    }

    public void OnShotSecondSkill()
    {
        if (Utility.IsActive(npcDialog))
        {
            return;
        }

        ShotSkill(1);
    }


    private void ShotSkill(int idx)
    {

        ResourceSkill skill = skills[idx];

        if (player.isCorpse == true)
        {
            return;
        }

        if (skill == null)
        {
            return;
        }

        if (_observerMode == true)
        {
            return;
        }

        if(_observeAtDead == true)
        {
            return;
        }

        if(player.Contains(UnitState.UNIT_STATE_CA_STUN))
        {
            return;
        }

        if (player.shootSkill(skill.id, Utility.getEnemyTag(player.unitInfo)) == false) // false는 스킬쏠 게이지가 모잘라서 실패한 경우
        {
            return;
        }

        UpdateSkillButtons();

        AudioController.Play("UI_Click_1");

		if ((skill.id == 300) || (skill.id == 303)) {
			AudioController.Play ("ef_sw_super_a");
		}

        // Skill id 100 is timed by shotDelay, while the bar maximum still uses coolTime. For
        // example, with coolTime 5 and shotDelay 0.3, the timer starts at 0.3 and the maximum is
        // 5.
        skillTimers[idx] = (skill == null || skill.id == 100) ? shotDelay : skill.coolTime;
        maxCoolTimes[idx] = skill.coolTime;

        skillButtons[idx].isEnabled = false;

        skillButtons[idx].target.color = Color.gray;

        // 원샷 스킬 사용시 버튼 숨기기
        if (skill == oneshotSkill)
        {
            skillButtons[idx].gameObject.SetActive(false);
        }


        if (isChargingSkill(idx))
        {
            oneshotSkill = null;
            return;
        }

        // Any skill that is not CHANGE clears oneshotSkill first. As a result, the loop below can
        // only advance a CHANGE skill that is the current one-shot skill.
        if (skill.effectType != ResourceSkill.EffectType.CHANGE)
        {
            oneshotSkill = null;
        }

        if (skill.effectType != ResourceSkill.EffectType.PRESSING)//연속발동형은 원샷제거일 남음.
        {
            // GetNextChangeSkill is called once for each entry in skills, unless skill 0 is a
            // pressing skill.
            for (int i = 0; i < skills.Length; i++)
            {
                if (isPressingSkill(0))
                {
                    continue;
                }

                if (oneshotSkill != skill)
                {
                    continue;
                }

                skill.GetNextChangeSkill();
            }

            // Every non-pressing shot uses up one of the one-shot uses. When the count reaches
            // zero, the one-shot skill is dropped.
            if (--_oneshotSkillCount <= 0)
            {
                oneshotSkill = null;
            }
        }

        if (ConstantExtensions.IsCheerLeaderPushSkill(skill.id))
        {
            return;
        }

        if (ConstantExtensions.IsCheerLeaderBuffSkill(skill.id))
        {
            return;
        }

        if (skill.id == 602)
        {
            // Skill 602 fires a second shot. Its charge variant is chosen from the time held,
            // which is the current time minus _chargeStartAt.
            player.shootSkill(skill.GetChargeSkill(Time.realtimeSinceStartup - _chargeStartAt), Utility.getEnemyTag(player.unitInfo));
        }
    }

    bool CheckMacro()
    {
        // Outside development mode the check always returns false, and no timing state is updated.
        if (Constants.DEVELOPMENT_MODE == false)
        {
            return false;
        }

        float term = Time.realtimeSinceStartup - lastSkillAt;
        lastSkillAt = Time.realtimeSinceStartup;

        // Each gap between presses is compared with a reference gap that stays fixed while gaps
        // keep matching within 0.02 s. For example, presses exactly 0.5 s apart keep counting up,
        // and the 51st matching gap returns true. Any gap outside the window becomes the new
        // reference and resets the count.
        if (Mathf.Abs(term - lastClickTerm) <= 0.0200f)
        {
            ++macroCount;
        }
        else
        {
            lastClickTerm = term;
            macroCount = 0;
        }
        return macroCount > 50;
    }
}
