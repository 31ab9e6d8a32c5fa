/*
 * Rebuilds the game scene's UI from the current room's mode and state and the local player's role,
 * turning panels, buttons and labels on or off in one pass. The properties above `refresh` supply
 * flags it reads: the grayscale override, whether a dead player may observe, and whether the tent
 * or pet panel is open. `refresh` reads room, player, observer and credits flags shared across the
 * partial class. It clears `_observerMode` part-way through, so the order of its steps decides
 * which widgets see the old or the new value. It ends by handing off to `room.refreshGUI`, ping
 * refresh and `UpdateGameSetting`.
 */
using GameBaseData;
using Sylefen;
using Sylefen.GameData;
using Sylefen.GameData.RSP;
using Sylefen.Patcher.Item;
using Sylefen.Patcher.Skill;
using Sylefen.Patcher.Unit;
using Newtonsoft.Json;
using SimpleJSON;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
	public bool showGrayscale
	{
		get
		{
			// Overrides the stored `_showGrayscale` with true only when a started room in mode 19
			// or 25 has bit 8 set in the player's unit flags and observer mode is off.
			if (room.isStarted && (room.mode == 19 || room.mode == 25) && (player.unitInfo.flag & 8) != 0 && !ObserverMode)
			{
				return true;
			}
			return _showGrayscale;
		}
	}

	public bool _observeAtDead
	{
		get
		{
			// Observing at death is possible only in room state 3. Mode 22 needs an existing dead
			// unit, while mode 34 also accepts a null player.
			if (room.state != 3)
			{
				return false;
			}
			switch (room.mode)
			{
			case 22:
				return player != null && player.unitInfo != null && player.Contains(UnitState.UNIT_STATE_DEAD);
			case 34:
				return (player != null && player.unitInfo != null && player.Contains(UnitState.UNIT_STATE_DEAD)) || player == null;
			default:
				return false;
			}
		}
	}

	private bool _TentPanelOn
	{
		get
		{
			// A null panel counts as closed instead of being passed to `IsActive`.
			if (_partyTentPanel != null)
			{
				return Utility.IsActive(_partyTentPanel);
			}
			return false;
		}
	}

	private bool _PetPanelOn
	{
		get
		{
			if (_selectPetPanel != null)
			{
				return Utility.IsActive(_selectPetPanel);
			}
			return false;
		}
	}

	public void refresh()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		// `inGameMode` is false for modes 16 and 18, the only modes where `rpgPanel` may show. The
		// player list and pings are refreshed only when it is true.
		bool inGameMode = room.mode != 16 && room.mode != 18;
		Utility.SetActive(rpgPanel, (room.mode == 16 || room.mode == 18) && !GameManager.Get().BJModeLevel1);
		Utility.SetActive(controllerCircle, GameManager.Get().ControllerCenterCircleEnabled);
		if (room.state == 0)
		{
			Utility.SetActive(zombieAttackSprite, false);
		}
		if (room.state == 1)
		{
			gameResultPanel.show(this, false);
		}
		Utility.SetActive(inGamePanel, inGameMode && !_isDuringEffect && !_duringCredits && !GameManager.Get().BJModeLevel1);
		Utility.SetActive(commonPanel, !Utility.IsActive(npcDialog) && !isDuringEffect && !GameManager.Get().BJModeLevel1);
		if (room.state != 0 || room.mode == 11)
		{
			nameLabel.text = room.name;
		}
		else
		{
			nameLabel.text = string.Format("Key_1098", LocalizerUtility.Localized("Key_0240"), room.name);
		}
		if (!string.IsNullOrEmpty(room.troom.secret))
		{
			nameLabel.text += string.Format("SecretSuffixFormat", LocalizerUtility.Localized("Key_Secret"), room.troom.secret);
		}
		if (room.mode == 18)
		{
			plazaMapInfoLabel.text = string.Format(LocalizerUtility.Localized("Key_1616"), room.name, room.troom.maxPlayers);
		}
		modeLabel.text = string.Format(LocalizerUtility.Localized("Key_7004"), Localizer.GetModeName(room.mode), room.troom.maxPlayers);
		// The button's x depends on the label width just set. For example, a label 200 wide gives
		// -105 - 200 - 69 = -374.
		makePublicButton.transform.localPosition = new Vector3(-105f - modeLabel.width - 69f, -32f);
		if (inGameMode)
		{
			refreshPlayerList(true);
		}
		if (room.myTPlayer.game.role == 4 && !GameManager.Get().BJModeLevel1)
		{
			Utility.SetActive(defense2Fireman, true);
			defense2Fireman.value = 1f;
		}
		else
		{
			Utility.SetActive(defense2Fireman, false);
		}
		customExitButton.SetActive(room.state == 3 && room.mode == 13 || _observerMode);
		startGameButton.SetActive(room.state == 0 && room.troom.masterPlayerID == myPlayer.id && room.mode != 11 && room.mode != 12 && room.mode != 16);
		secondStartButton.SetActive(room.mode == 12);
		// The invite and make-public buttons copy `startGameButton`'s state, so they must come
		// after it is set.
		inviteGameButton.SetActive(Utility.IsActive(startGameButton));
		makePublicButton.SetActive(Utility.IsActive(startGameButton) && !string.IsNullOrEmpty(room.troom.secret));
		titlePanel.SetActive(room.state == 0 || room.state == 7 || room.state == 11);
		// Reads the `titlePanel` state set on the previous line, as does the map label below.
		exitButton.SetActive(titlePanel.gameObject.activeSelf && room.state != 7);
		Utility.SetActive(mapNameLabel, !titlePanel.gameObject.activeSelf);
		roundPanel.SetActive(room.isStarted);
		Utility.SetActive(recordLabel, room.mode != 22);
		Utility.SetActive(playersPanel, room.mode != 12 && room.mode != 16 && room.mode != 11);
		playersPanelParentBoxCollider.enabled = room.mode != 12;
		macroPanel.SetActive(room.mode != 12 && room.mode != 16 && room.mode != 18 && !GameManager.Get().BJModeLevel1 && !_observerMode && !_duringCredits);
		if (room.state == 0)
		{
			// `customExitButton` and `macroPanel` were computed above with the value from before
			// this reset. The controller, chat and skill buttons below use the reset value.
			_observerMode = false;
		}
		controller.SetActive(!_observerMode && !_TentPanelOn && !_PetPanelOn);
		Utility.SetActive(chattingManager, !_observerMode && !isDuringEffect && !GameManager.Get().BJModeLevel1 && !_TentPanelOn && !_PetPanelOn && !Utility.IsActive(npcDialog));
		UIImageButton[] array = skillButtons;
		foreach (UIImageButton uIImageButton in array)
		{
			Utility.SetActive(uIImageButton, !(_observerMode || _observeAtDead || _TentPanelOn || _PetPanelOn));
		}
		nextObserveButton.SetActive((_observerMode || _observeAtDead) && !LadderObserve && !Constants.Defense2Map.Ep3.IsStage1(terrain.dataID));
		// Only the vertical offset of the buff panel changes: 70 in mode 18, -120 while
		// `defense2Mission` is active, and 0 otherwise. Its x is kept.
		float num2 = 0f;
		if (room.mode == 18)
		{
			num2 = 70f;
		}
		else if (Utility.IsActive(defense2Mission))
		{
			num2 = -120f;
		}
		Transform _buffPanel = this._buffPanel.transform;
		Vector3 localPosition = this._buffPanel.transform.localPosition;
		_buffPanel.localPosition = new Vector3(localPosition.x, num2);
		Utility.SetActive(_specialActionButton, !(_observerMode || _observeAtDead || _TentPanelOn || _PetPanelOn));
		if (!Utility.IsActive(_specialActionButton))
		{
			Utility.SetActive(specialActionList, false);
		}
		Utility.SetActive(_tentButton, room.mode == 18 && !_TentPanelOn && !_PetPanelOn);
		Utility.SetActive(_petButton, room.mode == 18 && !_TentPanelOn && !_PetPanelOn);
		Utility.SetActive(_screenShotButton, (room.mode == 18 || room.mode == 11) && !_TentPanelOn && !_PetPanelOn);
		// Indices 0 to 2 pair these objects with `Panel_ControllerSetting`'s key and default
		// arrays. A saved `PlayerPrefs` value wins over the default, and scale is applied to x and
		// y, with z left at 1.
		GameObject[] array2 = new GameObject[3] { controller, skillButtons[0].gameObject, skillButtons[1].gameObject };
		for (int j = 0; j < 3; j++)
		{
			float scale = PlayerPrefs.GetFloat(Panel_ControllerSetting.keyScale[j], Panel_ControllerSetting.scaleDefault[j]);
			array2[j].transform.localScale = new Vector3(scale, scale, 1f);
			array2[j].transform.localPosition = new Vector3(PlayerPrefs.GetFloat(Panel_ControllerSetting.keyPosX[j], Panel_ControllerSetting.posDefault[j].x), PlayerPrefs.GetFloat(Panel_ControllerSetting.keyPosY[j], Panel_ControllerSetting.posDefault[j].y));
		}
		selectMapPanel.SetActive(room.mode == 12);
		customMapPanel.SetActive(room.mode == 12);
		// In states 3 and 10 the round label keeps its previous text. In mode 22, both the round
		// and the max round are shown one lower.
		if (room.state != 3 && room.state != 10)
		{
			if (room.mode == 22)
			{
				roundLabel.text = string.Format("Key_2101", room.troom.round - 1, room.troom.maxRound - 1);
			}
			else
			{
				roundLabel.text = string.Format("Key_1213", room.troom.round, room.troom.maxRound);
			}
		}
		room.refreshGUI();
		if (inGameMode)
		{
			refreshPings();
		}
		UpdateGameSetting();
		skill0_Seal_Icon.SetActive(value: false);
		skill1_Seal_Icon.SetActive(value: false);
		observationPanel.Reload();
		Utility.SetActive(observationPanel, room.state == 0 && room.mode != 11 && room.mode != 18 && room.mode != 12);
		ingameObserverCountLabel.text = string.Format("Key_1067", room.troom.observers.Count, LocalizerUtility.Localized("Key_2104"));
		// Shown only from state 2 onward, with at least one observer, and not while
		// ladder-observing.
		ingameObserverCountPanel.SetActive(!LadderObserve && room.state >= 2 && room.troom.observers.Count > 0);
		rankingPanel.SetActive(room.mode == 26 && room.isStarted);
		if (!LadderObserve)
		{
			Utility.SetActive(_switchPointPanel, false);
		}
		else
		{
			Utility.SetActive(_switchPointPanel, true);
			// State 6 resets the switch point panel and state 4 ends its round. Other states leave
			// it as it is.
			if (room.state == 6)
			{
				_switchPointPanel.Reset();
			}
			else if (room.state == 4)
			{
				_switchPointPanel.RoundEnd();
			}
		}
		if (room.mode == 3 && room.state != 7)
		{
			Utility.SetActive(matchingTimer, false);
		}
	}
}
