/*
 * Handles the game scene's HUD actions. Chat macro buttons send text from a selectable macro slot
 * whose index is saved in PlayerPrefs. The player-list panel slides and fades in and out, and the
 * RPG status, dead, injury and respawn panels are shown and filled. The game-setting button, the
 * observer camera and the party tent panel are managed here too. State is shared through fields
 * such as lastMacroSlot, macroPushedAts, _observeTargetIndex, _catchSwitchIdx and _redPanelToggle.
 * MacroSlotChange must run after lastMacroSlot changes, and SetObserveIndexNext runs before
 * SetCameraToTarget so a click moves off the current target.
 */
using DG.Tweening;
using sylefen;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    /// <summary>
    /// The slot count is chatMacroSlotLevel plus one, so level 2 gives 3 slots. It is 0 when the
    /// player or its private data is absent. The slot navigation takes a modulo by this value, so
    /// it relies on the count being nonzero.
    /// </summary>
    public int numOfMySlots
    {
        get
        {
            MyPlayer myPlayer = GameManager.Get().myPlayer;
            int result = 0;
            if (myPlayer != null && myPlayer.tplayer != null && myPlayer.tplayer.@private != null)
            {
                result = myPlayer.tplayer.@private.chatMacroSlotLevel + 1;
            }
            return result;
        }
    }

    /// <summary>
    /// The three public handlers map to zero-based macro indices 0, 1 and 2.
    /// </summary>
    public void onClickMacro1()
    {
        OnClickMacro(0);
    }

    public void onClickMacro2()
    {
        OnClickMacro(1);
    }

    public void onClickMacro3()
    {
        OnClickMacro(2);
    }

    /// <summary>
    /// Each button has its own 2-second cooldown measured against Time.time. For example, a press
    /// at 10.0 blocks that button until 12.0 while the other buttons stay usable. The timestamp is
    /// updated even in Megaphone mode, where nothing is sent, so that press still starts the
    /// cooldown.
    /// </summary>
    private void OnClickMacro(int index)
    {
        if (Time.time - this.macroPushedAts[index] >= 2f)
        {
            this.macroPushedAts[index] = Time.time;
            string text = this.macroButtons[index].text;
            if (this.chattingManager.chattingMode != ChattingManager.Type.Megaphone)
            {
                this.chattingManager.SendChat(text, this.chattingManager.chattingMode);
            }
        }
    }

    public void OnClickBeforeMacroSlot()
    {
        // Adding numOfMySlots before the modulo keeps the result non-negative. With 3 slots, going
        // back from slot 0 gives (0 - 1 + 3) % 3 = 2, which wraps to the last slot.
        this.lastMacroSlot = (this.lastMacroSlot - 1 + this.numOfMySlots) % this.numOfMySlots;
        this.MacroSlotChange();
    }

    public void OnClickNextMacroSlot()
    {
        // With 3 slots, going forward from slot 2 gives (2 + 1) % 3 = 0.
        this.lastMacroSlot = (this.lastMacroSlot + 1) % this.numOfMySlots;
        this.MacroSlotChange();
    }

    /// <summary>
    /// Saves the slot and clears all three cooldowns so the new slot's buttons work at once. It
    /// then relabels the slot name and the buttons, which requires GetMacroStrings to return at
    /// least three entries.
    /// </summary>
    public void MacroSlotChange()
    {
        PlayerPrefs.SetInt(PrefsKey.ingameMacroSlot.ToString(), this.lastMacroSlot);
        for (int i = 0; i < 3; i++)
        {
            this.macroPushedAts[i] = 0f;
        }

        string macroName = MacroManager.get().GetMacroName(this.lastMacroSlot);
        this.macroSlotName.text = macroName;
        List<string> macroStrings = MacroManager.get().GetMacroStrings(this.lastMacroSlot);
        int num = 0;
        while (num < 3)
        {
            this.macroButtons[num].text = macroStrings[num];
            num++;
        }
    }

    /// <summary>
    /// Every UITweener on the sprite is re-enabled and restarted from its beginning, so a repeated
    /// trigger replays the full animation. Hiding is left to the HideZombieAttackSprite coroutine.
    /// </summary>
    public void showZombieAttack()
    {
        Utility.SetActive(this.zombieAttackSprite, true);
        UITweener[] components = this.zombieAttackSprite.GetComponents<UITweener>();
        int num = 0;
        while (num < components.Length)
        {
            UITweener uITweener = components[num];
            uITweener.enabled = true;
            uITweener.ResetToBeginning();
            uITweener.PlayForward();
            num++;
        }

        this.StartCoroutine(this.HideZombieAttackSprite());
    }

    /// <summary>
    /// Does nothing unless player-list hiding is enabled. When _redPanelToggle is set, the panel
    /// moves from x 100 to 500 while fading from alpha 0 to 1; otherwise it moves the reverse way
    /// and fades out. Without animation, only the alpha is set. The flag flips after either path.
    /// </summary>
    public void ToggleRedPanel()
    {
        if (GameManager.Get().HidePlayerListEnabled)
        {
            if (this._redPanelToggle)
            {
                if (GameManager.Get().HidePlayerListAnimationEnabled)
                {
                    TweenPosition tweenPosition = this.playersPanelTweenPosition;
                    // ResetToBeginning is called before the new from/to values are set and
                    // PlayForward runs, so each toggle starts from a fresh state.
                    tweenPosition.ResetToBeginning();
                    tweenPosition.from = new Vector3(100f, -10f, 0f);
                    tweenPosition.to = new Vector3(500f, -10f, 0f);
                    tweenPosition.PlayForward();
                    TweenAlpha tweenAlpha = this.playersPanelTweenAlpha;
                    tweenAlpha.ResetToBeginning();
                    tweenAlpha.from = 0f;
                    tweenAlpha.to = 1f;
                    tweenAlpha.PlayForward();
                }
                else
                {
                    this.playersPanel.alpha = 1f;
                }
            }
            else
            {
                if (GameManager.Get().HidePlayerListAnimationEnabled)
                {
                    TweenPosition tweenPosition2 = this.playersPanelTweenPosition;
                    tweenPosition2.ResetToBeginning();
                    tweenPosition2.from = new Vector3(500f, -10f, 0f);
                    tweenPosition2.to = new Vector3(100f, -10f, 0f);
                    tweenPosition2.PlayForward();
                    TweenAlpha tweenAlpha2 = this.playersPanelTweenAlpha;
                    tweenAlpha2.ResetToBeginning();
                    tweenAlpha2.from = 1f;
                    tweenAlpha2.to = 0f;
                    tweenAlpha2.PlayForward();
                }
                else
                {
                    this.playersPanel.alpha = 0f;
                }
            }

            this._redPanelToggle = !this._redPanelToggle;
        }
    }

    /// <summary>
    /// Sends a weapon upgrade packet with a new WeaponUpgrade body and clears the dialog flags.
    /// Unlike CloseUpgrade, it leaves upgradePanel active.
    /// </summary>
    public void DoUpgrade()
    {
        Packet packet = new Packet();
        packet.type = Packet.Type.PLAYER_WEAPON_UPGRADE;
        WeaponUpgrade weaponUpgrade = new WeaponUpgrade();
        Utility.AppendValue(packet, weaponUpgrade);
        ClientManager.SendPacket(packet, true);
        this.npcDialog.isDialogWait = false;
        this._isShowDialog = false;
    }

    public void CloseUpgrade()
    {
        this._isShowDialog = false;
        Utility.SetActiveNGUI(this.upgradePanel, false);
    }

    /// <summary>
    /// Experience is shown relative to the level's floor, which is baseExp, or 0 when the level is
    /// negative. For example, baseExp 100, maxExp 250 and exp 160 give 60 of 150 and a bar value of
    /// 0.4.
    /// </summary>
    private void UpdateRPGUI()
    {
        MyPlayer myPlayer = GameManager.Get().myPlayer;
        TUnit tmyPlayerUnit = GameManager.Get().myPlayerUnit.unitInfo;
        TPlayerRPG playerRpgData = this.room.myTPlayer.rpg;
        int num = playerRpgData.exp;
        int num2;
        if (playerRpgData.level < 0)
        {
            num2 = 0;
        }
        else
        {
            num2 = playerRpgData.baseExp;
        }

        int num3 = playerRpgData.maxExp - num2;
        int num4 = num - num2;
        this.rpgHpBar.value = (float)tmyPlayerUnit.hp / (float)tmyPlayerUnit.maxHP;
        // A negative span, where maxExp is below the floor, shows "none" instead of numbers.
        this.rpgExpLabel.text = ((num3 >= 0) ? string.Format("lvsetting_escape_to1/0", num4, num3) : "none");
        // num4 is an int, but dividing it by the float num3 keeps the fraction.
        this.rpgExpBar.value = num4 / (float)num3;
        this.rpgHpLabel.text = string.Format("Initial_HP_{0}", tmyPlayerUnit.hp);
        this.rpgGoldLabel.text = string.Empty + myPlayer.tplayer.@private.gameMoney;
        // The weapon level label stays blank at level 0.
        this.rpgWeaponLevelLabel.text = ((playerRpgData.weaponLevel != 0) ? "Weapon_Upgrade_level" + playerRpgData.weaponLevel : string.Empty);
        this.rpgInfoLabel.text = string.Format("[{0}]", playerRpgData.level);
    }

    public void SetSkillBtn(bool set)
    {
        this._enableSkillBtn = set;
    }

    /// <summary>
    /// Turning input off also sets the controller's clickingKey to -1, so no key stays marked as
    /// clicked.
    /// </summary>
    public void SetController(bool set)
    {
        this._enableController = set;
        if (!set)
        {
            GameManager.Get().controller.clickingKey = -1;
        }
    }

    public void ShowDeadUI(bool set)
    {
        Utility.SetActive(this.panel_dead, set);
    }

    /// <summary>
    /// Acts only on a change of state. It hides the panel only when it is active and set is false,
    /// and shows it only when it is inactive and set is true. While it is shown, the chat panel is
    /// raised to depth 1000 and its scroll views to 1010 so chat draws above it. Hiding restores
    /// 110 and 120.
    /// </summary>
    public void ShowInjuryUI(bool set)
    {
        if (Utility.IsActive(this.panel_injury))
        {
            if (!set)
            {
                Utility.SetActive(this.panel_injury, set);
                this.chattingManager.GetComponent<UIPanel>().depth = 110;
                if (this.chattingManager.ingameChatDefault != null)
                {
                    this.chattingManager.ingameChatDefault.scrollViewSmall.GetComponent<UIPanel>().depth = 120;
                    this.chattingManager.ingameChatDefault.scrollViewMedium.GetComponent<UIPanel>().depth = 120;
                    this.chattingManager.ingameChatDefault.scrollViewBig.GetComponent<UIPanel>().depth = 120;
                }
            }
        }
        else if (set)
        {
            Utility.SetActive(this.panel_injury, set);
            this.chattingManager.GetComponent<UIPanel>().depth = 1000;
            if (this.chattingManager.ingameChatDefault != null)
            {
                this.chattingManager.ingameChatDefault.scrollViewSmall.GetComponent<UIPanel>().depth = 1010;
                this.chattingManager.ingameChatDefault.scrollViewMedium.GetComponent<UIPanel>().depth = 1010;
                this.chattingManager.ingameChatDefault.scrollViewBig.GetComponent<UIPanel>().depth = 1010;
            }
        }
    }

    public void ShowRespawnSuccessUI(bool set)
    {
        Utility.SetActive(this.panel_respawnSuccess, set);
    }

    /// <summary>
    /// The camera refocuses on the local player except on Ep3 stage 1 maps.
    /// </summary>
    public void ShowMedicSuccessUI(bool set)
    {
        Utility.SetActive(this.panel_medicSuccess, set);
        if (!Constants.Defense2Map.Ep3.IsStage1(this.terrain.dataID))
        {
            this.followCamera.SetTarget(this.player.gameObject);
        }
    }

    /// <summary>
    /// Only the room master opens the settings panel; other players' clicks return silently.
    /// </summary>
    public void OnClickGameSetting()
    {
        TRoom room = GameManager.Get().room.troom;
        if (room.masterPlayerID != GameManager.Get().myPlayer.id)
        {
            return;
        }

        this._gameSettingPanel.Show();
    }

    public void OnClickReportButton()
    {
        this._reportPanel.show();
    }

    /// <summary>
    /// The button is hidden unless room.state is 0 or 8, and also for modes 11, 12, 16 and 18.
    /// Otherwise it shows the map thumbnail and name: mode 25 uses the map's own name, and other
    /// modes use the theme name. A selectedMap of -1 shows a placeholder. An unknown map id that is
    /// not -1 leaves the previous image and name in place.
    /// </summary>
    public void UpdateGameSetting()
    {
        if (this.room.state != 0 && this.room.state != 8)
        {
            Utility.SetActive(this._gameSettingButton, false);
            return;
        }

        if (this.room.mode == 11 || this.room.mode == 18 || this.room.mode == 12 || this.room.mode == 16)
        {
            Utility.SetActive(this._gameSettingButton, false);
            return;
        }

        Utility.SetActive(this._gameSettingButton, true);
        this._mapImage.atlas = DataManager.get().gameSettingAtlas;
        ResourceMap mapByID = ResourceManager.get().getMapByID(this.room.troom.selectedMap);
        if (mapByID != null)
        {
            this._mapImage.spriteName = string.Format("map_theme_thumb_{0}", mapByID.theme);
            if ((int)this.room.mode == 25)
            {
                this._mapNameText.text = LocalizerUtility.Localized(mapByID.name);
            }
            else
            {
                this._mapNameText.text = LocalizerUtility.Localized(string.Format("map_theme_name_{0}", mapByID.theme));
            }
        }
        else if (this.room.troom.selectedMap == -1)
        {
            this._mapImage.spriteName = "map_non";
            this._mapNameText.text = LocalizerUtility.Localized("Lobby_scene_mycharacter_non");
        }

        int num = this.room.troom.maxRound;
        // Mode 22 shows a difficulty icon instead of the round text. For other modes, a maxRound
        // of 7 or 100 shows a fixed 4 with a different localization key.
        if (this.room.mode == 22)
        {
            Utility.SetActive(_roundText, false);
            Utility.SetActive(_mapDifficulty, true);
            if (mapByID != null)
            {
                this._mapDifficulty.spriteName = LocalizerUtility.Localized(string.Format("{0}DifficultyIcon", mapByID.df2Difficulty));
            }
        }
        else
        {
            Utility.SetActive(this._roundText, true);
            Utility.SetActive(this._mapDifficulty, false);
            if (num == 7 || num == 100)
            {
                this._roundText.text = string.Format(4 + "ROUND_DIFFICULTY" + LocalizerUtility.Localized("POP_Button_Practice_STOP"), new object[0]);
            }
            else
            {
                this._roundText.text = string.Format(num + "ROUND_DIFFICULTY" + LocalizerUtility.Localized("POP_Button_Practice_Start"), new object[0]);
            }
        }
    }

    public void SetGrayscale(bool set)
    {
        this._showGrayscale = set;
    }

    public void OnBonustime()
    {
        Utility.SetActive(this._bonusTime, true);
        this._bonusTime.Play();
    }

    /// <summary>
    /// Skipped while a camera move effect runs. It tries up to players.Count entries starting at
    /// _observeTargetIndex and advances past each player without a unit. For example, with 4
    /// players, if index 1 has no unit and index 2 has one, the camera goes to 2. If none has a
    /// unit, the index returns to its start and the camera keeps its old target. The player list is
    /// refreshed either way.
    /// </summary>
    private void SetCameraToTarget()
    {
        if (!this._duringCameraMoveEffect)
        {
            for (int i = 0; i < this.room.troom.players.Count; i++)
            {
                TPlayer tplayer = this.room.troom.players[this._observeTargetIndex];
                MovableUnit unitByPlayerID = this.GetUnitByPlayerID(tplayer.id);
                if (unitByPlayerID != null)
                {
                    this.followCamera.SetTarget(unitByPlayerID.gameObject);
                    break;
                }

                this.SetObserveIndexNext();
            }

            this.refreshPlayerList(false);
        }
    }

    public void OnClickNextObserve()
    {
        // Advancing first makes each click move away from the current target.
        this.SetObserveIndexNext();
        this.SetCameraToTarget();
    }

    private void SetObserveIndexNext()
    {
        this._observeTargetIndex++;
        if (this._observeTargetIndex >= this.room.troom.players.Count)
        {
            this._observeTargetIndex = 0;
        }
    }

    /// <summary>
    /// Cycles the camera through the fixed catch-switch positions, wrapping to 0 after the last. An
    /// empty list leaves the camera unchanged.
    /// </summary>
    private void ObserveNextCatchSwitch()
    {
        if (this.catchSwitchPos.Count == 0)
        {
            return;
        }

        this._catchSwitchIdx++;
        if (this._catchSwitchIdx >= this.catchSwitchPos.Count)
        {
            this._catchSwitchIdx = 0;
        }

        this.followCamera.SetFix(true, this.catchSwitchPos[this._catchSwitchIdx]);
    }

    private void ObserveCatchEscape()
    {
        // A zero vector counts as no escape position and leaves the camera as it is.
        if (this.catchEscapePos == default(Vector2))
        {
            return;
        }

        this.followCamera.SetFix(true, this.catchEscapePos);
    }

    /// <summary>
    /// The button is greyed and disabled whether or not the list opens. The list is shown only when
    /// CanAction allows it.
    /// </summary>
    public void OnClickOpenActionList()
    {
        _actionTimer = 1f;
        _specialActionButton.target.color = Color.gray;
        _specialActionButton.isEnabled = false;
        if (specialActionList.CanAction())
        {
            specialActionList.ShowList();
        }
    }

    public void OnClickCreateTent()
    {
        // Allowed only on a test server or on channel type 2. Outside the tent area, the player
        // gets a center label and the method returns.
        if (!GameManager.Get().IsTestServer() && GameManager.Get().channel.type != 2)
        {
            return;
        }

        if (!this.player.inTentArea)
        {
            this.ShowCenterLabel(string.Format("실행하신 버젼은 지원하지 않는 기능입니다. {0}", LocalizerUtility.L("ok")));
            return;
        }

        // The prefab is loaded from Resources and attached once, and Init runs only then. Refresh
        // runs on every open.
        if (this._partyTentPanel == null)
        {
            GameObject prefab = Resources.Load("Prefabs/PartyTent/PartyTentManufactureScenePanel", typeof(GameObject)) as GameObject;
            this._partyTentPanel = NGUITools.AddChild(this.gameObject, prefab).GetComponent<Panel_PartyTentMaking>();
            this._partyTentPanel.Init();
        }

        this._partyTentPanel.Refresh();
        Utility.SetActive(this._partyTentPanel, true);
        this.refresh();
        // The controller is disabled through the field directly, so unlike SetController(false),
        // clickingKey is not reset.
        this._enableController = false;
    }
}
