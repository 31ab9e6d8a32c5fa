/*
 * Drives the locally controlled player unit. Each frame it turns contacts with nearby units into
 * attacks, triggers item tiles it stands on, moves back to a valid cell when the terrain collides,
 * and turns the controller's key into a movement direction. Moves through go and stop report the
 * new position to the server with one of two move packet builders, picked by GameManager flags,
 * and then always send a status packet. Skill use, tile touches and self-hits also go out as
 * packets. The unit registers as a GameManager listener in Awake and unregisters in OnDestroy, and
 * handleEvent reacts to server custom events and field changes.
 */
using UnityEngine;
using sylefen;
using static Terrain2D;
using Spine.Unity;

public class MyPlayerUnit : PlayerUnit {

    /// <summary>
    /// Floating value label over the head. Awake hides it, and ShowTextUnit places and fills it
    /// when a type 5 custom event arrives.
    /// </summary>
    [SerializeField]
    private GetTextUnit _bonusMineral;

    private Vector2 _oldDirection;
    /// <summary>
    /// Skin id sent with every shot. Awake sets it from the local player's saved data, and custom
    /// event 18 can replace it later.
    /// </summary>
    private int _arrowSkinId;
    /// <summary>
    /// True when the skin item's sprite has a SPECIAL_ACTION. Only then does shootSkill roll for a
    /// special shot.
    /// </summary>
    private bool _specialArrowSkin;
    /// <summary>
    /// Last item tile that was triggered. Stepping onto the same tile again sends nothing until a
    /// different tile has been triggered.
    /// </summary>
    private ItemTile _lastActivatedTile;
    /// <summary>
    /// Time.time of the last attack, recorded only in modes that use an attack delay.
    /// CheckColliders checks it in every mode and skips attacks within 0.5 s of it. It starts at 0.
    /// </summary>
    private float _attackDelay;
    public bool inTentArea
    {
        get;
        set;
    }

    public bool inCameraArea
    {
        get;
        set;
    }
    /// <summary>
    /// (-1,-1) means no valid position has been recorded yet. AdjustPosition will not restore to
    /// it, and ClearValidPosition resets to it.
    /// </summary>
    private Vector2 _lastValidPosition = new Vector2(-1, -1);

    public override void Awake()
    {
        base.Awake();

        _isMe = true;
        Utility.SetActive(_bonusMineral, false);
        // Registering here lets handleEvent receive game events. OnDestroy removes the listener
        // again.
        GameManager.Get().addListener(this);
        
        // Load the skin from stored player data, so shots carry it before any custom event changes
        // it.
        HandleArrowSkin(GameManager.Get().myPlayer.tplayer.@private.arrowAvatarID);
    }

    public override void Start()
    {
        base.Start();

        // The wrapper and its renderer are checked separately because either can be missing. The
        // see-through copy is drawn at TRANSPARENT_ALPHA on its own sorting layer.
        if (_transparentSprite != null && _transparentSprite.spriteRenderer != null)
        {
            _transparentSprite.color = new Color(1, 1, 1, TRANSPARENT_ALPHA);
            _transparentSprite.spriteRenderer.sortingLayerName = "PlayerTransparent";
        }

        if (_transparentWing != null && _transparentWing.spriteRenderer != null)
        {
            _transparentWing.color = new Color(1, 1, 1, TRANSPARENT_ALPHA);
            _transparentWing.spriteRenderer.sortingLayerName = "WingTransparent";
        }
    }

    public void OnDestroy()
    {
        GameManager.Get().removeListener(this);
    }

    protected virtual void Slow()
    {
		// If the slow state is already set, nothing is resent. Standing on slow tiles therefore
		// sends one move packet, not one per call.
		if (Contains(UnitState.UNIT_STATE_SLOW) == true)
		{
            return;
        }

        base.Slow();
        sendMovePacket();
    }

    public virtual void Push(Vector2 dir, float pushSpeed, int pushLength)
    {
        // A push is ignored while the unit is already pushed or dashing. Otherwise the push starts
        // and stop is called so walking input ends.
        if (isPushing == false && isDashing == false)
        {
            base.Push(dir, pushSpeed, pushLength);
            stop();
        }
    }

    public bool IsPushing()
    {
        return isPushing;
    }

    //------------------- override ------------------------//

    public override void Update()
    {
        if (Application.isPlaying == false)
        {
            return;
        }

        // Contacts and tiles are handled before base.Update runs.
        CheckColliders();
        CheckItemTiles();

        base.Update();

        // While attackedIn is zero or more, the rest of the frame is skipped, including position
        // checks and input.
        if ((float)attackedIn >= 0)
        {
            return;
        }

        // position
        if (IsValidPosition() == false)
        {
            // On a blocked cell the unit is moved to the map start or the last valid position. On
            // a free cell the position is stored for that fallback.
            AdjustPosition();
        }
        else
        {
            _lastValidPosition = gamePosition;
        }

        if (isPushing)
        {
            return;
        }

        Vector2 dir = Vector2.zero;
        // Input is read here but applied only when the controller is enabled and no scene effect
        // is playing. Otherwise the method returns without stopping, so any current movement
        // continues.
        int input = GameManager.Get().controller.clickingKey;

        if (Scene_Game.Get().enableController == false)
        {
            return;
        }

        if (Scene_Game.Get().isDuringEffect)
        {
            return;
        }

        // Key 0 maps to (-1,0), 1 to (0,-1), 2 to (1,0) and 3 to (0,1). Any other value stops the
        // unit.
        switch (input)
        {
            case 0:
                dir = new Vector2(-1, 0);
                break;
            case 1:
                dir = new Vector2(0, -1);
                break;
            case 2:
                dir = new Vector2(1, 0);
                break;
            case 3:
                dir = new Vector2(0, 1);
                break;
            default:
                stop();
                return;
        }

        // In hide and seek with buff 18, the direction is reversed. For example, key 2 gives
        // (-1,0).
        if (GameManager.Get().room.mode == (int)ModeType.MODE_HIDE_SEEK && hasBuff(18))
        {
            dir *= -1;
        }

        // Terrain flag 1 holds the unit: it stops on every frame while the flag is set.
        if (Scene_Game.Get().terrain.hasFlags(1))
        {
            stop();
            return;
        }

        if (Mathf.Abs(dir.x) < 0.01f && Mathf.Abs(dir.y) < 0.01f)
        {
            return;
        }

        go(dir);
    }

    // 직격탄 충돌처리
    void CheckColliders()
    {
        // For each entry in _colliders, finds the unit behind it. The unit is attacked when it is
        // close enough and every attack condition holds. The self-attack check below runs for each
        // in-range unit whatever the attack result was.
        Room room = Scene_Game.Get().room;

        for (int i = 0; i < _colliders.Count; ++i)
        {
            Collider2D collider = _colliders[i];

            // Entries can be null and are skipped, as are colliders with no UnitColliderComponent
            // or no unit behind it.
            if (collider == null)
            {
                continue;
            }

            MovableUnit target = null;
            UnitColliderComponent unitCollider = collider.GetComponent<UnitColliderComponent>();
            if (unitCollider != null)
            {
                target = unitCollider.GetUnit();
            }

            if (target == null)
            {
                continue;
            }

            // Each position is lowered by half its unit's height before measuring. For example,
            // heights 40 and 20 shift the two points by 20 and 10. Pairs farther apart than
            // movableUnitAttackDist are skipped.
            if (Vector2.Distance((transform.localPosition - new Vector3(0, height / 2f)), (target.transform.localPosition - new Vector3(0, target.height / 2f))) > GameData.Get().movableUnitAttackDist)
            {
                continue;
            }

            // Every condition must hold: IsAttackable, at least 0.5 s since _attackDelay, the
            // target not marked isNoAttack, and neither the tent-attack nor the CA stun bit set in
            // the target's state.
            if (IsAttackable(target) == true &&
                (Time.time - _attackDelay <= 0.5f) == false &&
                target.isNoAttack == false &&
                (target.unitInfo.state & (int)UnitState.UNIT_STATE_TENT_ATTACK) == 0 &&
                (target.unitInfo.state & (int)UnitState.UNIT_STATE_CA_STUN) == 0)
            {
                bool attack = true;

                // Box skill modes never attack dead targets. Plain box mode never attacks when
                // either side is tagged friendly.
                if (Constants.Mode.IsBoxSkillMode(room.mode))
                {
                    if ((target.unitInfo.state & (int)UnitState.UNIT_STATE_DEAD) != 0)
                    {
                        attack = false;
                    }
                }
                else if (room.mode == (int)ModeType.MODE_BOX)
                {
                    if (unitInfo.enemyTag == (int)UnitTag.UNIT_TAG_FRIENDLY || target.unitInfo.enemyTag == (int)UnitTag.UNIT_TAG_FRIENDLY)
                    {
                        attack = false;
                    }
                }

                if (attack)
                {
                    if (Constants.Mode.IsUseAttackDelay(room.mode))
                    {
                        _attackDelay = Time.time;
                    }

                    Attack(target);
                }
            }

            // Runs only in tower defense, with the flag on and room state not 10.
            if (GameManager.Get().SelfAttackedEnabled == true &&
                Scene_Game.Get().room.mode == (int)ModeType.MODE_TOWER_DEFENSE &&
                room.state != 10)
            {
                SelfAttacked(this, target);
            }
        }
    }

    /// <summary>
    /// Checks the rules in order and returns true on the first that matches: a friendly self
    /// against a human target; an item-unit target; own dataID from 4000 to 4999 against a
    /// different tag; hide and seek with the target CA-stunned and self not. Box mode and battle
    /// royal then decide. Every other mode returns false.
    /// </summary>
    bool IsAttackable(MovableUnit target)
    {
        // Can be null for an unknown resource id. Only the item-unit rule reads it.
        ResourceUnit unit = ResourceManager.get().getUnitByID(target.resourceUnit);

        Room room = Scene_Game.Get().room;

        if (unitInfo.enemyTag == (int)UnitTag.UNIT_TAG_FRIENDLY)
        {
            if (Constants.EnemyTag.IsHuman(target.unitInfo.enemyTag))
            {
                return true;
            }
        }

        if (unit != null && unit.isItemUnit == true)
        {
            return true;
        }

        if (unitInfo.@base.dataID >= 4000 && unitInfo.@base.dataID < 5000)
        {
            if (unitInfo.enemyTag != target.unitInfo.enemyTag)
            {
                return true;
            }
        }

        if (room.mode == (int)ModeType.MODE_HIDE_SEEK)
        {
            if (target.Contains(UnitState.UNIT_STATE_CA_STUN) && Contains(UnitState.UNIT_STATE_CA_STUN) == false)
            {
                return true;
            }
        }

        // Box mode decides here, so the battle royal rules are never reached in it. Only untagged
        // targets in the tent-attack state can be hit, and only when self is untagged too.
        if (room.mode == (int)ModeType.MODE_BOX)
        {
            if (unitInfo.enemyTag == (int)UnitTag.UNIT_TAG_NONE &&
                target.unitInfo.enemyTag == (int)UnitTag.UNIT_TAG_NONE &&
                (target.unitInfo.state & (int)UnitState.UNIT_STATE_TENT_ATTACK) != 0)
            {
                return true;
            }

            return false;
        }

        if (room.mode != (int)ModeType.MODE_BATTLE_ROYAL)
        {
            return false;
        }

        // In battle royal, only the preyId recorded by ModeManager36 can be hit, and only while it
        // is CA-stunned and does not have buff 15.
        if (room.modeManager is ModeManager36 == false)
        {
            return false;
        }

        if ((room.modeManager as ModeManager36).preyId != target.unitInfo.playerID)
        {
            return false;
        }

        if (target.Contains(UnitState.UNIT_STATE_CA_STUN) == false)
        {
            return false;
        }

        return target.hasBuff(15) == false;
    }

    //------------------- item tile ------------------------//

    void CheckItemTiles()
    {
        // Sends one touch event per tile triggered, then applies local effects by tile id. Nothing
        // happens when there is no tile, the unit is dead, the tile is the last one triggered, the
        // room disables item tiles, the tile is not activatable, its effect is playing, or the
        // unit is in shadow state.
        Terrain2D terrain = Scene_Game.Get().terrain;

        ItemTile itemTile = terrain.collideItemTile(this.gamePosition);
        if (itemTile == null) return;

        if (Contains(UnitState.UNIT_STATE_DEAD)) return;

        if (_lastActivatedTile == itemTile) return;

        Room room = Scene_Game.Get().room;

        if (room.troom.enableItemTile == false) return;

        if (itemTile.data.activatable == false) return;

        if (itemTile.isEffectNow == true) return;

        if (Contains(UnitState.UNIT_STATE_SHADOW)) return;

        // Stored before sending, so the following frames on the same tile send nothing again.
        _lastActivatedTile = itemTile;

        sylefen.Packet p = new sylefen.Packet();
        p.type = sylefen.Packet.Type.EVENT_TOUCHED;
        sylefen.EventTouched eventTouched = new sylefen.EventTouched();
        // The tile is named "id_" plus its data id, for example id_103. Position and field are
        // sent with it.
        eventTouched.name = "id_" + itemTile.data.id;
        eventTouched.position.Add(this.gamePosition.x);
        eventTouched.position.Add(this.gamePosition.y);
        eventTouched.fieldID = Scene_Game.Get().terrain.fieldID;
        Utility.AppendValue(p, eventTouched);
        ClientManager.SendPacket(p, true);

        // hole
        if (unitInfo.enemyTag == (int)UnitTag.UNIT_TAG_FRIENDLY || Constants.EnemyTag.IsHuman(unitInfo.enemyTag))
        {
            if (itemTile.data.id == 101)
            {
                AudioController.Play("OR_BotHundredBytesFatal");
            }
        }

        // Tile 103 sends skill 250 with knockback at this position and returns, as do slow tiles
        // 6210 to 6299. Neither reaches the sound for tiles 6000 to 6003.
        if (itemTile.data.id == 103)
        {
            sendUnitAttackedPacket(250, true);
            AudioController.Play("OstDesClangAlt01p01");
            return;
        }

        // collide slow
        else if (itemTile.data.id >= 6210 && itemTile.data.id < 6300)
        {
            Slow();
            return;
        }

        if (itemTile.data.id == 6000 || itemTile.data.id == 6001 || itemTile.data.id == 6002 || itemTile.data.id == 6003)
        {
            AudioController.Play("OR_102de09bf9374016ac84b10d5623aba1");
        }
    }

    bool IsValidPosition()
    {
        // The position is valid when the terrain reports no collision for this unit at its grid
        // cell.
        return !(Scene_Game.Get().terrain.isCollideWith(this, (int)gridPos.x, (int)gridPos.y));
    }

    /// <summary>
    /// Prefers the map's start position. Only when the map has none does it use the last valid
    /// position, and if none was recorded the position stays as it is. The move packet is sent in
    /// every case that passes the guards.
    /// </summary>
    void AdjustPosition()
    {
        if (Scene_Game.Get().isDuringEffect) // 이펙트 구간 제외 (로딩 중에)
            return;

        if (Scene_Game.Get().ObserverMode == true) // 관전자 제외
            return;

        // 내 위치 잡을 좌표 구하기
        MapData.MapObject vPos = Scene_Game.Get().terrain.mapData.GetStartPosition();

        if (vPos == null)
        {
            if (_lastValidPosition != new Vector2(-1, -1))
                this.gamePosition = _lastValidPosition;
        }
        else
            this.gamePosition = new Vector2(vPos.x, vPos.y);

        sendMovePacket();
    }


    /// <summary>
    /// Returns false without moving in several cases: pushed, locked, stunned, iced in box mode,
    /// MODE_24 before start, base.go refusing, or in box state outside box skill modes. In box
    /// skill modes, moving instead leaves the box state and restores the normal sprite and name
    /// label.
    /// </summary>
    public override bool go(Vector2 dir)
    {
        if (isPushing)
        {
            return false;
        }

        if (GameManager.Get().isLocked)
            return false;

        Room room = GameManager.Get().room;

        if (Constants.Mode.IsBoxSkillMode(room.mode))
        {
            if (Contains(UnitState.UNIT_STATE_BOX) == true)
            {
                Remove(UnitState.UNIT_STATE_BOX, false);
                _sprite.resourceSprite = _resourceUnit.sprite;
                Utility.SetActive(_nameLabel, true);
                AudioController.Play("box_release");
            }
        }
        else if (Contains(UnitState.UNIT_STATE_BOX) == true)
        {
            return false;
        }

        if (Contains(UnitState.UNIT_STATE_STUN))
        {
            return false;
        }

        if (room.mode == (int)ModeType.MODE_BOX)
        {
            if (Contains(UnitState.UNIT_STATE_ICE) == true)
            {
                return false;
            }
        }
        else if (room.mode == (int)ModeType.MODE_24)
        {
            if (room.isStarted == false)
            {
                return false;
            }
        }
        else if (room.mode == (int)ModeType.MODE_CTF)
        {
            // CTF refreshes the player list on every move attempt, even one that base.go later
            // refuses.
            Scene_Game.Get().refreshPlayerList(true);
        }

        if (base.go(dir) == false)
        {
            return false;
        }

        // Layout, the transparent copy's sprite and the packets are updated only after base.go
        // succeeds.
        updateLayout(false, false);

        if (_transparentSprite != null)
            _transparentSprite.resourceSprite = _resourceUnit.sprite;

        // NewMovePacket2Enabled wins over NewMovePacketEnabled. With neither set, only the status
        // packet is sent.
        if (GameManager.Get().NewMovePacket2Enabled == true)
        {
            sendMovePacket2();
        }
        else if (GameManager.Get().NewMovePacketEnabled == true)
        {
            sendMovePacket();
        }

        sendStatusPacket();
        
        return true;
    }

    public override void stop()
    {
        // While moving and not dashing, both sprites get Play(-1) first. _sprite gets it only if
        // its resource has an ATTACK action.
        if (isMoving == true)
        {
            if (isDashing == false)
            {
                if (_transparentSprite != null)
                {
                    _transparentSprite.Play(-1);
                }

                if (_sprite != null && _sprite.resourceSprite.hasAction(ActionName.ATTACK))
                {
                    _sprite.Play(-1);
                }
            }
        }
              
        // The unit stays in motion during a special action, an ATTACK special action, a sprite
        // action ending in START, or the moving state. Only after those checks are the base stop,
        // the packets and the sprite Stop calls made.
        if (duringSpecialAction == true)
            return;

        if (_sprite != null)
        {
            if (_specialActionName == ActionName.ATTACK)
            {
                return;
            }

            string actionName = _sprite.actionName;

            // The length check keeps Substring from throwing on names shorter than four characters
            // before the last four are compared with ActionName.START.
            if ( actionName.Length >= 4)
            {
                if (actionName.Substring(actionName.Length - 4, 4).Equals(ActionName.START))
                {
                    return;
                }
            }                
        }

        if (Contains(UnitState.UNIT_STATE_MOVING))
        {
            return;
        }
        
        base.stop();

        if (GameManager.Get().NewMovePacket2Enabled == true)
        {
            sendMovePacket2();
        }

        else if (GameManager.Get().NewMovePacketEnabled == true)
        {
            sendMovePacket();
        }

        sendStatusPacket();
        
        if (_sprite != null)
            _sprite.Stop();
        if (_transparentSprite != null)
            _transparentSprite.Stop();
    }

    public override void SetTransparent(bool set, bool setLabels = false)
    {
		base.SetTransparent(set, setLabels);

        // Both sprites are set to an empty action name and then back to the transparent copy's
        // previous name. _sprite ends on the same action as _transparentSprite.
        if (_transparentSprite != null)
        {
            string actionName;
            actionName = _transparentSprite.actionName;
            _transparentSprite.actionName = string.Empty;
            _sprite.actionName = _transparentSprite.actionName;

            _transparentSprite.actionName = actionName;
            _sprite.actionName = actionName;
        }
    }

    override public void handleTUnit(TUnit unit, bool applyPosition = true)
    {
        base.handleTUnit(unit, applyPosition);
        // Listeners are told after the base has applied each server update of this unit.
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.MY_PLAYER_UNIT_UPDATED));
    }


    public void sendStatusPacket()
    {
        // Full state report as list fields: position, direction, state bits, field and move speed.
        Packet p = new Packet();
        p.type = Packet.Type.UNIT_STATE_CHANGED;
        UnitMove m = new UnitMove();
        TUnit u = new TUnit();

        u.position.Add(gamePosition.x);
        u.position.Add(gamePosition.y);
        u.direction.Add(gameDirection.x);
        u.direction.Add(gameDirection.y);
        u.state = (int)state;
        u.fieldID = Scene_Game.Get().terrain.fieldID;
        u.moveSpeed = unitInfo.moveSpeed;

        m.unit = u;
        Utility.AppendValue(p, m);

        ClientManager.SendPacket(p,true);
    }

    // unitstatechanged 의 경량화버전입니다
    public void sendMovePacket()
    {
        // Carries the same values as sendStatusPacket, in flat TMove fields.
        Packet p = new Packet();
        p.type = Packet.Type.UNIT_MOVED_SHORT;
        UnitMoveShort m = new UnitMoveShort();
        TMove u = new TMove();

        u.positionX = gamePosition.x;
        u.positionY = gamePosition.y;
        u.directionX = gameDirection.x;
        u.directionY = gameDirection.y;
        u.fieldID = Scene_Game.Get().terrain.fieldID;
        u.state = (int)state;
        u.moveSpeed = unitInfo.moveSpeed;

        m.move = u;
        Utility.AppendValue(p, m);

        ClientManager.SendPacket(p, true);
    }

    public void sendMovePacket2()
    {
        Packet p = new Packet();
        p.type = Packet.Type.UNIT_MOVED2;
        // Unlike the other two, this packet includes the unit id and passes false as SendPacket's
        // second argument.
        p.move = Utility.makeMovePacket(id, gamePosition.x, gamePosition.y, gameDirection.x, gameDirection.y, Scene_Game.Get().terrain.fieldID, (int)state, unitInfo.moveSpeed);
        
        ClientManager.SendPacket(p, false);
    }

    private void sendUnitAttackedPacket(int skillID, bool knockback)
    {
        Packet p = new Packet();
        p.type = Packet.Type.UNIT_ATTACKED;
        UnitAttacked u = new UnitAttacked();
        u.attackerID = -1;    // -1 은 서버에서 모든유저들을 캐릭터를 대상으로 공격 판정하는것으로 예약됨
        u.skillID = skillID;
        u.position.Add(gamePosition.x);
        u.position.Add(gamePosition.y);
        u.knockback = knockback;
        Utility.AppendValue(p, u);

        ClientManager.SendPacket(p, true);
    }

    public bool shootSkill(int skillID, long targetPlayerId)
    {
        Vector2 position = gamePosition;
        Vector2 direction = gameDirection;

        if (Contains(UnitState.UNIT_STATE_STUN))
            return false;

        if (GameManager.Get().isLocked)
            return false;

        // Skills 201, 500 and 501 are handled locally and never reach base.shootSkill or
        // USE_SKILL_2. Skill 501 opens the fragment popup and returns false, and the popup
        // callback later stores the chosen id in createItemTileID.
        switch (skillID)
        {
            // shield block
            case 201:
                if (Contains(UnitState.UNIT_STATE_SHADOW))
                {
                    return false;
                }
                return true;

            // item block box
            case 500:
                AudioController.Play("propBuilding");
                Scene_Game.Get().putItemTile(this.gamePosition, Scene_Game.Get().createItemTileID, true);
                return true;

            // item block select
            case 501:
                Panel_SelectBlock_Alert popup = GameManager.Get().showCustomAlert("MSG_SELECT_FRAGMENT", null, delegate (Panel_Alert parent, int result)
                {
                    Scene_Game.Get().createItemTileID = result;
                    Scene_Game.Get().UpdateSkillButtons();
                }, Panel_Alert.ButtonType.NONE, null, null, false) as Panel_SelectBlock_Alert;

                popup.select(Scene_Game.Get().createItemTileID);

                return false;
        }

        // Every skill except 200 is fired 16 units lower. For example, from (100,80) the shot
        // starts at (100,64), and the packet carries this shifted position.
        if (skillID != 200)
            position.y -= 16;

        // Random.Range with int arguments gives 0 to 5 and only 3 counts, so with a special skin
        // one shot in six on average is special.
        bool special = _specialArrowSkin && Random.Range(0, 6) == 3;

        // The packet is sent only when the base accepts the shot, using the same position, skin
        // and special flag.
        if (base.shootSkill(skillID, position, direction, _arrowSkinId, special))
        {
            sylefen.Packet p = new sylefen.Packet();
            p.type = sylefen.Packet.Type.USE_SKILL_2;
            sylefen.ShotSkill shotSkill = new sylefen.ShotSkill();
            shotSkill.unitID = targetPlayerId; // only for crow 
            shotSkill.skillID = skillID;
            shotSkill.direction.Add(direction.x);
            shotSkill.direction.Add(direction.y);
            shotSkill.position.Add(position.x);
            shotSkill.position.Add(position.y);
            shotSkill.arrowSkinID = _arrowSkinId;
            shotSkill.special = special;
            Utility.AppendValue(p, shotSkill);

            ClientManager.SendPacket(p, true);

            return true;
        }

        return false;
    }

    public override void handleEvent(GameEvent e)
    {
        base.handleEvent(e);

        if (e.type == GameEventType.SOCKET_GOT_PACKET)
        {
            // Custom event 5 shows its first parameter as floating text. Custom event 18 switches
            // the arrow skin.
            sylefen.Packet p = e.args[0] as sylefen.Packet;

            if (p.type == sylefen.Packet.Type.FIRE_CUSTOM_EVENT)
            {
                sylefen.FireCustomEvent fireCustomEvent = Utility.GetExtensible<sylefen.FireCustomEvent>(p);
                switch (fireCustomEvent.type)
                {
                    case 5:
                        ShowTextUnit(fireCustomEvent.@params[0]);
                        break;

                    case 18:
                        HandleArrowSkin(fireCustomEvent.@params[0]);
                        break;
                }
            }
        }

        if (e.type == GameEventType.FIELD_JOINED)
        {
            // Joining a field empties the contact list, so units from the old field are no longer
            // attacked. The unit then stops and reports its position.
            _colliders.Clear();
            stop();
            sendMovePacket();
        }
        else if (e.type == GameEventType.STURN_ENDED)
        {
            GameManager.Get().dispatchEvent(new GameEvent(GameEventType.MY_PLAYER_UNIT_UPDATED));
        }
    }

    private void HandleArrowSkin(int arrowSkinId)
    {
        _arrowSkinId = arrowSkinId;
        ResourceItem item = ResourceManager.get().getItemByID(_arrowSkinId);
        // False when the item id is unknown.
        _specialArrowSkin = item != null && item.sprite.hasAction(ActionName.SPECIAL_ACTION);
    }

    public void OnExitCameraArea()
    {
        // Nothing here sets inCameraArea back to true. The follow camera pivot returns to (0,0).
        inCameraArea = false;
        Scene_Game.Get().followCamera.SetPivot(0, 0);
    }

    private void ShowTextUnit(int value)
    {
        // The label sits 14 units above the unit's mid-height. For example, height 40 gives y =
        // 34.
        _bonusMineral.transform.localPosition = new Vector3(0, height / 2f + 14f);
        _bonusMineral.Init(value);        
    }

    public void ClearValidPosition()
    {
        // Until Update stores a new valid position, AdjustPosition can only use the map start, or
        // else leave the position as it is.
        _lastValidPosition = new Vector2(-1, -1);
    }

    /// <summary>
    /// Cloaked units are visible only to units with the same enemy tag. Self, and units with
    /// missing info on either side, are always visible.
    /// </summary>
    public bool CanSee(MovableUnit unit)
    {
        if (unit == this || unit.unitInfo == null || unitInfo == null)
            return true;

        if (unit.Contains(UnitState.UNIT_STATE_CLOAKING))
            return unit.unitInfo.enemyTag == unitInfo.enemyTag;

        return true;
    }
}
