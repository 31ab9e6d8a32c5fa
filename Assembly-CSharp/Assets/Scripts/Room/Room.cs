/*
 * Holds the client-side view of one game room: its id, name, mode, state, countdown timer and the
 * players and observers in it, all rebuilt from TRoom data sent by the server. The constructor
 * copies the first TRoom, picks a ModeManagerBase subtype for the mode and fills the player table.
 * handleEvent then applies incoming packets, replacing the room data on each state packet and
 * passing state changes to HandleStateChanged, which drives Scene_Game UI, audio and the mode
 * manager. update must be called every frame so the countdown timer and the mode manager advance.
 */
using UnityEngine;
using sylefen;
using System.Collections.Generic;

public class Room
{
    /// <summary>
    /// Room state codes as sent by the server. isStarted depends on their numeric order, because it
    /// treats everything from SELECT_BASE to ROUND_END as started, so renumbering these would
    /// change that property.
    /// </summary>
    public static class State
    {
        public const int WAITING = 0;
        public const int FINAL_READY = 1;
        public const int SELECT_BASE = 2;
        public const int START = 3;
        public const int ROUND_END = 4;
        public const int GAME_WILL_END = 5;
        public const int GAME_END = 6;
        public const int IN_QUEUE = 7;
        public const int START_SOON = 8;
        public const int WILL_BACK_TO_WAITING = 9;
        public const int BONUS_TIME = 10;
        public const int IN_QUEUE_SOON = 11;
    }

    /// <summary>
    /// Latest room data from the server, replaced on every ROOM_STATE_CHANGED packet;
    /// HandleStateChanged and HandleCustom read from it.
    /// </summary>
    public TRoom troom;
    
    public long id;
    public string name;
    public int mode;
    /// <summary>
    /// Starts at -1, which matches none of the State codes, but the constructor overwrites it
    /// straight away with the server value.
    /// </summary>
    public int state = -1;
    public int NowSelectedMap = 1;
    /// <summary>
    /// Countdown in seconds taken from the room packet; update holds it at -1 once it runs out, so
    /// a negative value means no countdown is running.
    /// </summary>
    public float timer;
    
    public TPlayer myTPlayer;
    
    /// <summary>
    /// Grows by dt each frame and is reset to the server time whenever a ping packet arrives.
    /// </summary>
    public float roomTime;
    
    /// <summary>
    /// Keyed by player id and holding both players and observers, so GetTPlayerByID also finds
    /// observers.
    /// </summary>
    private Dictionary<long, TPlayer> players = new Dictionary<long, TPlayer>();
    
    public int gameLevel = 1;
    public int boxSkinUnitID = 1003;
    
    private ModeManagerBase _modeManager;
    
    public Dictionary<long, TPlayer> playersProp
    {
        get { return this.players; }
    }

    public ModeManagerBase modeManager
    {
        get { return _modeManager; }
    }
    
    public bool isStarted
    {
        // True for SELECT_BASE (2), START (3), ROUND_END (4) and also BONUS_TIME (10), which lies
        // outside that range.
        get { return state >= State.SELECT_BASE && state <= State.ROUND_END || state == State.BONUS_TIME; }
    }

    public bool disableRoomChatting
    {
        get { return Constants.Mode.IsTeamMode(mode) || Constants.Mode.IsDefenseMode(mode); }
    }

    
    // custom
    
    public string customDesc;
    public int customMaxPlayers;
    public int customHumanSight;
    public bool customAllowArrow;
    public int customGameMode;
    public int customGameTime;

	/// <summary>
	/// The mode manager is chosen once here and the mode changes in handleEvent do not replace it.
	/// </summary>
	public Room(TRoom troom)
	{
		id = troom.id;
        name = troom.name;
        mode = troom.mode;
        state = troom.state;
        this.troom = troom;
        
        switch (mode)
        {
            case 6:
                _modeManager = new ModeManager6(this);
                break;
            case 10:
                _modeManager = new ModeManager10(this);
                break;
            case 23:
                _modeManager = new ModeManager23(this);
                break;
            case 36:
                _modeManager = new ModeManager36(this);
                break;
            default:
                _modeManager = new ModeManagerBase(this);
                break;
        }

        // Runs after the switch, so for any box-skill mode ModeManager10 replaces whatever manager
        // the switch created.
        if (Constants.Mode.IsBoxSkillMode(mode))
        {
            _modeManager = new ModeManager10(this);
        }

        if (mode == 18 || mode == 11 || mode == 12)
        {
            UnloadUnnecessaryAssets();
        }
        
        // players is still empty here, so the Add calls in handlePlayers cannot hit a duplicate
        // key left from earlier data.
        handlePlayers(troom);
        AudioController.PlayMusic("gameWait");

		HandleCustom ();
	}

    public void update(float dt)
    {
        roomTime += dt;

        // 카운트 다운중
        if (timer >= 0)
        {
            // Plays "Count" only on the one frame the timer crosses 6 seconds during START. For
            // example, timer 6.02 and dt 0.03 gives 6.02 >= 6 and 5.99 < 6, so it plays once and
            // the next frame fails the first test.
            if (state == State.START && timer >= 6 && timer - dt < 6)
            {
                AudioController.Play("Count");
            }

            timer -= dt;

            if (timer < 0)
            {
                // Holding the timer at -1 makes the outer check false from the next frame on, so
                // the countdown stops instead of running further below zero.
                timer = -1;
            }
        }

        _modeManager.update(dt);
    }
    
    public void refreshGUI()
    {
        _modeManager.refreshGUI();
    }
	public void handleEvent(GameEvent e)
	{
		if (e.type == GameEventType.SOCKET_GOT_PACKET) {
			Packet p = e.args[0] as Packet;

			// The order below matters: the room data, timer and players are replaced before
			// HandleStateChanged, so state handlers read the new troom (for example troom.round)
			// and the new player list.
			if (p.type == Packet.Type.ROOM_STATE_CHANGED) {
				RoomStateChanged roomStateChanged = Utility.GetExtensible<RoomStateChanged>(p);
                
                id = roomStateChanged.room.id;
				name = roomStateChanged.room.name;
                NowSelectedMap = roomStateChanged.room.selectedMap;
                
                if (mode != roomStateChanged.room.mode)
                {
                    mode = roomStateChanged.room.mode;
                    handleModeChanged();
                }

                // The fixed physics step is set again on every state packet according to the mode,
                // 0.3 s for mode 22, 0.5 s for mode 18 and 0.01 s otherwise.
                if (mode == 22)
                {
                    Time.fixedDeltaTime = 0.3f;
                }
                else if (mode == 18)
                {
                    Time.fixedDeltaTime = 0.5f;
                }
                else
                {
                    Time.fixedDeltaTime = 0.01f;
                }

                troom = roomStateChanged.room;
                timer = roomStateChanged.room.timer;

                // Must be cleared first, because handlePlayers uses Dictionary.Add, which throws
                // on an id that is already present.
                players.Clear();
				handlePlayers(roomStateChanged.room);

                if (mode == 22 && !GameManager.Get().BJModeLevel1)
                {
                    // An empty score list counts as a score of 0; otherwise the first entry is
                    // shown.
                    Scene_Game.Get().defense2Score.SetScore(isStarted, roomStateChanged.room.scores.Count == 0 ? 0 : roomStateChanged.room.scores[0]);

                    bool isDead = false;
                    MyPlayerUnit myUnit = Scene_Game.Get().player;
                    if (myUnit != null)
                    {
                        MovableUnit unit = Scene_Game.Get().GetUnitByID(myUnit.id);
                        if (unit != null && unit.Contains(UnitState.UNIT_STATE_DEAD))
                        {
                            isDead = true;
                        }
                    }

                    // The medic panel is refreshed unless the player's own unit is found and has
                    // the dead state; when there is no own unit, it is refreshed as well.
                    if (!isDead)
                    {
                        Scene_Game.Get().RefreshMedicPanel();
                    }
                }
                
                HandleStateChanged(roomStateChanged.room.state);

				HandleCustom ();
            } else if (p.type == Packet.Type.ROOM_PLAYER_UPDATED) {
                RoomPlayerUpdated roomPlayerUpdated = Utility.GetExtensible<RoomPlayerUpdated>(p); 

                TPlayer theMyTPlayer = roomPlayerUpdated.player;
                // Only myTPlayer is replaced; the entry for this player in players keeps the data
                // from the last room-state packet.
                myTPlayer = theMyTPlayer;
                
                if (Scene_Game.Get().player != null)
                {
                    Scene_Game.Get().player.updateLayout(false ,false);
                }

            } else if (p.type == Packet.Type.PLAYER_PING_UPDATED) {
                PlayerPingUpdated playerPingUpdated = Utility.GetExtensible<PlayerPingUpdated>(p);
                
                // playerID and ping are read as parallel lists with the same index; ids not in the
                // room are skipped.
                for (var i = 0; i < playerPingUpdated.playerID.Count; i++)
                {

                    var p1 = GetTPlayerByID(playerPingUpdated.playerID[i]);
                    if (p1 == null)
                    {
                        continue;
                    }
                    p1.game.ping = playerPingUpdated.ping[i];
                }
                roomTime = playerPingUpdated.time;
            } 
            else if (p.type == Packet.Type.FIRE_CUSTOM_EVENT)
            {
                FireCustomEvent fireCustomEvent = Utility.GetExtensible<FireCustomEvent>(p);
                
                // For custom event type 3, the first parameter becomes gameLevel, and listeners
                // are told to refresh quick skills; type 6 only triggers the circle-mask flicker,
                // and any other type is ignored.
                if (fireCustomEvent.type == 3)
                {
                    gameLevel = fireCustomEvent.@params[0];
                    
                    GameManager.Get().dispatchEvent(new GameEvent(GameEventType.QUICK_SKILLS_UPDATED, null, null));
                }
                else if (fireCustomEvent.type == 6)
                {
                    Scene_Game.Get().circleMask.flicker3();
                }
            }
		}
	}
    
    
    public TPlayer GetTPlayerByID(long playerID)
    {
        // Returns null for an unknown id rather than throwing.
        return players.ContainsKey(playerID) ? players[playerID] : null;
    }

    public void HandleUnitJoined(MovableUnit unit)
    {
        
        // Because && binds tighter than ||, the "&& false" term makes this condition just mode ==
        // 6, so mode 27 units go to the else-if branch. Units whose tag is between 1000 and 1099
        // always show a green HP bar.
        if (mode == 6 || mode == 27 && false)
        {
            if (unit.unitInfo.tag >= 1000 && unit.unitInfo.tag < 1100)
            {
                unit.showHPBarAlways = true;
                unit.hpBar.color = Color.green;
            }
        } else if (mode == 20 || mode == 27) {
            // Only units that are PlayerUnit instances with enemyTag 1 get SetHostZombie(true);
            // other units are left unchanged.
            if (unit.unitInfo.enemyTag == 1)
            {
                PlayerUnit playerUnit = unit as PlayerUnit;
                
                if (playerUnit != null)
                {
                    playerUnit.SetHostZombie(true);
                    return;
                }
            }
        }
    }

	private void HandleStateChanged(int state) {
        int oldState = this.state;

        // The new state is stored before the comparison, and a repeated state returns here, so
        // packets that resend the same state do not replay sounds or UI changes.
        this.state = state;

        if (oldState == state)
        {
            return;
        }

        if (state == State.SELECT_BASE)
        {
            Scene_Game.Get().equipOneshotSkill(-1, 1);

            if (mode == 22)
            {
                Scene_Game.Get().DF2EP3DirectingClear();
                Scene_Game.Get().ClearCredits();
                Scene_Game.Get().defense2Stage.ShowStage(true, troom.round);

                ResourceMap map = ResourceManager.get().getMapByID(Scene_Game.Get().terrain.dataID);

                // A map with an intro effect turns off the controller and skill buttons at the
                // start of base selection.
                if (map.introEffect > 0)
                {
                    Scene_Game.Get().SetController(false);
                    Scene_Game.Get().SetSkillBtn(false);
                }

                Utility.SetActive(Scene_Game.Get().npcDialog, false);
                Scene_Game.Get()._isShowDialog = false;
                Utility.SetActive(Scene_Game.Get().commonPanel, true);
            }

            Scene_Game.Get().roundResultPanel.Hide();

            if (Scene_Game.Get().player != null)
            {
                Scene_Game.Get().player.OnExitCameraArea();
            }
        }
        else if (state == State.START)
        {
            if (mode != 26)
            {
                AudioController.Play("gameStart");
            }

            if (mode == 22)
            {
                Scene_Game.Get().tweenStart = false;
                Scene_Game.Get().UpdateSkillButtons();
                Scene_Game.Get().defense2Stage.ShowStage(false, 0);

                if (!GameManager.Get().BJModeLevel1)
                {
                    Scene_Game.Get().defense2Score.SetScore(true, 0);
                }
            }
            else if (mode == 19)
            {
                Scene_Game.Get().InitWarnings(new Vector2(80, 720), 25, 20);
            }
            else if (mode == 36)
            {
                if (Constants.Defense2Map.Ep2.IsStage3(Scene_Game.Get().terrain.dataID))
                {
                    Scene_Game.Get().DF2EP2DirectingClear();
                }
                else if (Constants.Defense2Map.Ep3.IsStage1(Scene_Game.Get().terrain.dataID))
                {
                    Scene_Game.Get().DF2EP3DirectingClear();
                }

                Scene_Game.Get().StartDefense2BossIntro();
                Scene_Game.Get().RefreshMedicPanel();

                if (!Scene_Game.Get().ObserverMode)
                {
                    Scene_Game.Get().respawnAooni.StopTouch();
                }
            }
        }
        else if (state == State.ROUND_END)
        {
            // Every mode except mode 2 hides the three-head zombie object. On episode 3 stage 1 it
            // is moved and the mission panel is hidden; otherwise the mission text comes from the
            // map description, if that map is found.
            if (mode != 2)
            {
                Scene_Game.Get().threeHeadZombieObject.SetActive(false);

                if (Constants.Defense2Map.Ep3.IsStage1(Scene_Game.Get().terrain.dataID))
                {
                    Scene_Game.Get().threeHeadZombieObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(100, 0);
                    Scene_Game.Get().defense2Mission.SetActive(false);
                }
                else
                {
                    ResourceMap map = ResourceManager.get().getMapByID(Scene_Game.Get().terrain.dataID);

                    if (map != null)
                    {
                        Scene_Game.Get().defense2MissionLabel.text = map.desc;
                        Scene_Game.Get().defense2Mission.SetActive(true);
                    }
                }
            }

            AudioController.Play("start");
        }
        else if (state == State.GAME_WILL_END)
        {
            AudioController.StopMusic();

            if (Scene_Game.Get().room.mode == 22)
            {
                Scene_Game.Get().DestroyWarning();
                Scene_Game.Get().OnBonustime();
                Scene_Game.Get().roundResultPanel.Hide();
            }

            AudioController.Play("roundEnd");

            Scene_Game.Get().ShowInjuryUI(false);
            Utility.SetActive(Scene_Game.Get().defense2BossHP, false);
            Utility.SetActive(Scene_Game.Get().defense2BossHP2[0], false);
            Utility.SetActive(Scene_Game.Get().defense2BossHP2[1], false);

            var myUnit = Scene_Game.Get().player;
            if (myUnit != null)
            {
                // Points the follow camera back at the player's own unit when the game is about to
                // end.
                Scene_Game.Get().followCamera.SetTarget(myUnit.gameObject);
            }
        }
        else if (state == State.GAME_END)
        {
            if (!Scene_Game.Get().duringCredits)
            {
                Scene_Game.Get().ClearEp2Stage2Directing();
                Scene_Game.Get().defense2Mission.SetActive(false);
            }
        }
        else if (state == State.WAITING)
        {
            AudioController.StopMusic();
            Resources.UnloadUnusedAssets();
        }
        else if (state == State.BONUS_TIME)
        {
            if (Scene_Game.Get() != null)
            {
                Scene_Game.Get().OnBonustime();
                Scene_Game.Get().roundResultPanel.Hide();

                if (mode == 28)
                {
                    Scene_Game.Get().DestroyWarning();
                }
            }
        }
        else if (state == State.START_SOON)
        {
            UnloadUnnecessaryAssets();
        }
        else if (state == State.IN_QUEUE)
        {
            // The 60-second matching timer starts only when the room moves from IN_QUEUE_SOON to
            // IN_QUEUE, not when it enters the queue from any other state.
            if (oldState == State.IN_QUEUE_SOON)
            {
                Scene_Game.Get().matchingTimer.Play(60, null);
            }
        }

        // Runs after every state change: any state outside isStarted stops a running respawnAooni
        // touch.
        if (!isStarted && Scene_Game.Get().respawnAooni.isPlaying)
        {
            Scene_Game.Get().respawnAooni.StopTouch();
        }

        // The mode manager runs after the shared handling above, and the ROOM_STATE_CHANGED event
        // goes out last, so its listeners see the new state already applied.
        _modeManager.handleBeginState(state);

        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.ROOM_STATE_CHANGED, null, null));
	}

    private void handleModeChanged()
    {
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.ROOM_MODE_CHANGED, null, null));
    }

	/// <summary>
	/// Adds players first and then observers, to the same table. A repeated id throws from Add, so
	/// the table must be empty or must not already hold these ids.
	/// </summary>
	private void handlePlayers(TRoom room) {
		MyPlayer me = GameManager.Get().myPlayer;

		for (var i = 0; i < room.players.Count; i++) {
			var player = room.players[i];

            players.Add(player.id, player);

			// myTPlayer is set only from the players list. If the local player is only an
			// observer, or is absent, it keeps its previous value.
			if (me.id == player.id) {
				myTPlayer = player;
			}
		}

		for (var i = 0; i < room.observers.Count; i++) {
			var player = room.observers[i];
            players.Add(player.id, player);
		}
	}
    
	void HandleCustom()
	{
		// Without custom settings the custom fields keep their previous values; they are not
		// reset.
		if (troom.custom != null) {
            customDesc = troom.custom.desc;
            customMaxPlayers = troom.custom.maxPlayers;
            customHumanSight = troom.custom.humanSight;
            customAllowArrow = troom.custom.allowArrow;
            customGameMode = troom.custom.gameMode;
            customGameTime = troom.custom.gameTime;
		}
    }

    private void UnloadUnnecessaryAssets()
    {
        // Nothing is unloaded when the scene manager reports that loading was skipped.
        if (AwesomeSceneManager.Get().IsSkipLoad() == true)
        {
            return;
        }

        AssetBundleManager.get().Unload("scene_game", true, false);

        // Only mode 18 goes beyond unloading "scene_game"; every other mode returns here.
        if (mode != 18)
        {
            return;
        }

        // This branch additionally unloads the party particle and global animation bundles when
        // mode 18 also counts as a party mode.
        if (Constants.Mode.IsPartyMode(mode))
        {
            AssetBundleManager.get().Unload("scene_game_particle_common_party", true, false);

            AssetBundleManager.get().Unload(Global.GlobalUtility.GlobalAssetFullName("global_aniDefense2").ToLower(), true, false);
        }

        UnloadUnnecessaryMap();
    }

    /// <summary>
    /// Lists map bundles, removes the one the current mode uses and unloads the rest. Example: mode
    /// 18 removes "input_Hellblade3stage" and unloads the other six, or five if it is a party mode,
    /// since the roulette entry is then removed too.
    /// </summary>
    private void UnloadUnnecessaryMap()
    {
        List<string> list = new List<string>();

        list.Add("input_sildstar");
        list.Add("input_othello");
        list.Add("input_roulette123");
        list.Add("input_marysclosetask");
        list.Add("input_Hellblade2battlefield");
        list.Add("input_Hellblade3stage");
        list.Add("input_marysastin");

        if (Constants.Mode.IsPartyMode(mode))
        {
            list.Remove("input_roulette123");
        }

        int code = mode;
        switch (code)
        {
            case 1:
            case 3:
            case 15:
            case 31:
            case 33:
                list.Remove("input_roulette123");
                break;
            case 2:
            case 21:
            case 25:
            case 28:
            case 30:
            case 36:
                list.Remove("input_othello");
                break;
            case 6:
            case 22:
                list.Remove("input_Hellblade2battlefield");
                break;
            case 11:
                list.Remove("input_marysclosetask");
                break;
            case 12:
            case 13:
                list.Remove("input_sildstar");
                break;
            case 18:
                list.Remove("input_Hellblade3stage");
                break;
            case 20:
            case 27:
                list.Remove("input_marysastin");
                break;
            default:
                // In an unlisted mode that is not a party mode, the list is emptied and nothing is
                // unloaded; a party mode still unloads every entry except the roulette one.
                if (Constants.Mode.IsPartyMode(mode) == false)
                {
                    list.Clear();
                }
                break;
        }

        for (int i = 0; i < list.Count; i++)
        {
            AssetBundleManager.get().Unload(list[i], true, false);
        }
    }

}
