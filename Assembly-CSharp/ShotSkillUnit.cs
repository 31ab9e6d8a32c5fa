/*
 * Runs one cast skill from the moment a MovableUnit fires it until it ends, with every step
 * branching on the skill's effectType. Init registers the instance in the scene's shotSkills map
 * under the sender id, replacing any earlier one. It then picks the sprite and action, seeds the
 * timers for that type and may run a hit check at once. Update moves the unit, adds up distance or
 * counts timers down each frame and calls CheckUnits. CheckUnits gathers colliders with Physics2D
 * queries, filters them down to new valid targets and reports them through OnShot as one
 * SKILL_ATTACKED packet. Destroy ends the skill through the stop packet and OnStopSkill for the
 * local sender, or through OnBuffFinished for another player's BUFF.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using sylefen;
using PathologicalGames;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ShotSkillUnit : UnitBase
{
    /// <summary>
    /// CheckUnits sets this from the facings of sender and target: the same facing gives Front, the
    /// exact opposite gives Back, anything else gives Side. OnShot sends it as an int, so the
    /// member order (Front 0, Side 1, Back 2) is part of the packet.
    /// </summary>
    public enum AttackDirection
    {
        Front,
        Side,
        Back,
    }

    private ResourceSkill _skill;
    [SerializeField]
    private GameSprite _sprite;
    private MovableUnit _sender;
    /// <summary>
    /// Travel distance added up each frame in the THROW branch and the fallthrough branch, and
    /// compared against shotDistance to end the skill.
    /// </summary>
    private ObscuredFloat _distance = 0.0f;  //  방책사격 스킬의 사정거리
    /// <summary>
    /// Transform position taken at the end of Init. The DIRECT and EXPLODE hit square is measured
    /// from here, not from where the unit is now.
    /// </summary>
    private Vector3 _initPosition;
    /// <summary>
    /// Time.time at Init. EXPLODE keeps flying until explodingTime seconds have passed since this
    /// moment.
    /// </summary>
    private float _shotTime;
    private float _pressingTimer = -1.0f;   //  방책사격 스킬의 선딜
    private float _dashTimer = -1.0f;       //  대쉬 스킬의 대시 시간
    private float _buffTimer = -1.0f;       //  보스버프 스킬의 지속 시간
    private float _effectTimer = -1.0f;     //  보스버프와 폭발탄 스킬의 지속 시간
    private float _pressingEffectTimer = -1.0f;     //  방책 이펙트를 생성하는 주기
    /// <summary>
    /// Restart interval for the PRESSING sound, set to eight check periods.
    /// </summary>
    private float _pressingSoundTimer = -1.0f;
    /// <summary>
    /// Total time PRESSING may run, taken from the skill's coolTime. When it reaches zero, Update
    /// only clears Scene_Game.isPressing, and the stop happens on the next frame.
    /// </summary>
    private float _totalRemainPressTimer;
    /// <summary>
    /// Ids already reported by this instance, so a unit is hit at most once per cast. This holds
    /// even through repeated PRESSING checks and penetrating shots. Init clears it.
    /// </summary>
    private List<long> hitList = new List<long>();
    /// <summary>
    /// Effect transforms tied to this skill. When EXPLODE ends they go back to the "Effect" pool,
    /// and ExitBuffArea removes one entry per unit that leaves.
    /// </summary>
    public List<Transform> effects = new List<Transform>();
    /// <summary>
    /// Colliders of allies that are inside the BUFF area right now; CheckUnits compares each new
    /// overlap against it.
    /// </summary>
    private List<Collider2D> buffTargetList = new List<Collider2D>();
    /// <summary>
    /// Init sets this only for THROW, to whether the sprite has a "Shot" action. When true, the
    /// action name is rebuilt from the direction; OnSpawned resets it to false.
    /// </summary>
    private bool _effectHasDirection;
    /// <summary>
    /// True when the sender is the local player's unit. Only then does CheckUnits run, and only
    /// then does the buff area cast follow-up skills.
    /// </summary>
    private bool _ownership;
    /// <summary>
    /// Falls back to false whenever the sprite has no "Active" action, so the "_Special" suffix is
    /// added only to actions that exist.
    /// </summary>
    private bool _special;

    public ResourceSkill Skill { get { return _skill; } }

    /// <summary>
    /// Clears the references when the pool hands this instance out. Because _sprite becomes null
    /// here, Init fetches the GameSprite component again. Timers and lists are not touched here;
    /// Init sets or clears them.
    /// </summary>
    public void OnSpawned()
    {
        _skill = null;
        _sprite = null;
        _distance = 0.0f;
        _sender = null;
        _ownership = false;
        _effectHasDirection = false;
    }

    /// <summary>
    /// Drops the sprite assets when the instance goes back to the pool, so a reused instance does
    /// not show the old image.
    /// </summary>
    public void OnDespawned()
    {
        if (_sprite != null)
        {
            if (_sprite.spriteRenderer != null)
            {
                _sprite.spriteRenderer.sprite = null;
                _sprite.resourceSprite = null;
            }
        }
    }

    /// <summary>
    /// Expects a non-null sender and skill, and a live Scene_Game, since the map lookup below does
    /// not check for null. The final position is set only after the sprite setup.
    /// </summary>
    public void Init(MovableUnit sender, ResourceSkill skill, Vector2 gamePosition, Vector2 gameDirection, int arrowSkinId, bool special = false)
    {
        _skill = skill;
        _sender = sender;
        this.isFreeMove = true;
        _ownership = sender == GameManager.Get().myPlayerUnit;
        _special = special;

        // Keeps at most one instance per sender. The old one is destroyed, which sends a stop
        // packet if it is local, and then removed by hand, because Destroy only unregisters it for
        // the local sender.
        if (Scene_Game.Get().shotSkills.ContainsKey(sender.id))
        {
            ShotSkillUnit prevSkill = Scene_Game.Get().shotSkills[sender.id];
            prevSkill.Destroy();
            Scene_Game.Get().shotSkills.Remove(sender.id);
        }
        Scene_Game.Get().shotSkills.Add(sender.id, this);
        hitList.Clear();
        buffTargetList.Clear();

        // The box collider is removed; hits are found by the Physics2D queries in CheckUnits
        // instead.
        var boxCollider = this.GetComponent<BoxCollider2D>();
        if (boxCollider != null)
            Destroy(boxCollider);

        if (_sprite == null)
            _sprite = this.GetComponent<GameSprite>();
        _sprite.resourceSprite = skill.GetSprite(sender);

        // A positive skin id swaps in the item's sprite, unless the room is in a DF2 skill mode or
        // mode 23 and has already started.
        if(0 < arrowSkinId)
        {
            bool useSkin = true;
            if (Scene_Game.Get() != null && Scene_Game.Get().room != null)
            {
                if ((Constants.Mode.IsDF2SkillMode(Scene_Game.Get().room.mode) || Scene_Game.Get().room.mode == 23) &&
                    Scene_Game.Get().room.isStarted)
                    useSkin = false;
            }

            if (useSkin)
            {
                ResourceItem item = ResourceManager.get().getItemByID(arrowSkinId);
                if (null != item && null != item.sprite)
                {
                    _sprite.resourceSprite = item.sprite;
                }
            }
        }

        if (skill.effectType == ResourceSkill.EffectType.DIRECT)
        {
            _sprite.removeOnFinish = true;
            _sprite.actionName = "Play";
            _sprite.Play(1);
        }
        else if (skill.effectType == ResourceSkill.EffectType.THROW)
        {
            _effectHasDirection = _sprite.resourceSprite.hasAction("Shot");
            if (!_effectHasDirection)
            {
                _sprite.actionName = "throw_Spin";
            }
            else
            {
                if (_special)
                    _special = _sprite.resourceSprite.hasAction("Active");

                // Later tests overwrite earlier ones, so the vertical part wins. Direction (1,-1)
                // takes the y<0 string. A zero direction leaves type empty and gives
                // "throw_Spin_".
                string type = string.Empty;
                if (gameDirection.x < 0)
                    type = "B_MOVE1@00007";
                if (gameDirection.x > 0)
                    type = "B_MOVE3@00006";
                if (gameDirection.y < 0)
                    type = "B_MOVE2@00008";
                if (gameDirection.y > 0)
                    type = "B_MOVE2@00005";

                _sprite.actionName = string.Format("throw_Spin_{0}{1}", type, _special ? "_Special" : string.Empty);
            }
            _sprite.Play(-1);
        }
        else if (skill.effectType == ResourceSkill.EffectType.PRESSING)
        {
            _sprite.removeOnFinish = true;
            _sprite.actionName = "Play";
            _sprite.Play(1);
            // All three timers start at one check period, so the first periodic check comes one
            // period after the check run at cast. With a period of 0.25 the sound repeats every 2
            // seconds.
            _buffTimer = skill.buffDuration;
            _totalRemainPressTimer = (float)skill.coolTime;
            _pressingTimer = skill.pressingCheckPeriod;
            _pressingEffectTimer = skill.pressingCheckPeriod;
            _pressingSoundTimer = skill.pressingCheckPeriod * 8f;
        }
        else if (skill.effectType == ResourceSkill.EffectType.PUSH)
        {
            _sprite.removeOnFinish = false;
            _sprite.actionName = "push";
            _sprite.Play(1);
        }
        else if (skill.effectType == ResourceSkill.EffectType.DASH_ATTACK)
        {
            // Writes speed and distance into the skill object that was passed in, and derives the
            // dash length from them. Example: dashRange 2 gives (2+1)*32 = 96; dashSpeed 2 with
            // moveSpeed 48 gives speed 96, so _dashTimer is 1 second.
            skill.shotSpeed = skill.dashSpeed * sender.unitInfo.moveSpeed;
            skill.shotDistance = (skill.dashRange + 1) * 32;
            _dashTimer = (float)skill.shotDistance / (float)skill.shotSpeed;
            _sprite.removeOnFinish = true;
            _sprite.actionName = "dash";
            _sprite.Play(1);
        }
        else if(skill.effectType == ResourceSkill.EffectType.WITCH)
        {
            _sprite.removeOnFinish = true;
            _sprite.actionName = "witched";
            _sprite.Play(1);
        }
        else if(skill.effectType == ResourceSkill.EffectType.BUFF)
        {
            _buffTimer = skill.buffDuration;
            // Parenting keeps the effect on the sender, and Update also copies the sender's
            // position and direction each frame.
            this.transform.SetParent(sender.transform);
            _sprite.removeOnFinish = true;
            _sprite.actionName = "buff";
            _sprite.Play(1);
        }
        else if (skill.effectType == ResourceSkill.EffectType.EXPLODE)
        {
            // The effect lingers effectTime plus one second after it lands.
            _effectTimer = skill.effectTime + 1f;
            _sprite.removeOnFinish = true;
            _sprite.actionName = "explode";
            _sprite.Play(1);
        }
        else if (skill.effectType == ResourceSkill.EffectType.EP3_BOSS)
        {
            _sprite.actionName = "ep3_boss";
            _sprite.Play(1);
        }

        this.gamePosition = gamePosition;
        this.gameDirection = gameDirection;
        _initPosition = this.transform.position;
        _shotTime = Time.time;

        // PRESSING and PUSH test for hits at the moment of the cast as well as later in Update.
        if (skill.effectType == ResourceSkill.EffectType.PRESSING ||
            skill.effectType == ResourceSkill.EffectType.PUSH)
            CheckUnits();

        // In mode 18 only this check at cast is skipped; Update still checks DIRECT each frame
        // through the fallthrough branch.
        if (skill.effectType == ResourceSkill.EffectType.DIRECT)
        {
            bool isEventMode = Scene_Game.Get() != null &&
                               Scene_Game.Get().room != null &&
                               Scene_Game.Get().room.mode == 18;    // Event 17th
            if (!isEventMode)
                CheckUnits();
        }

        if (skill.shotSound != null)
            AudioController.Play(skill.shotSound);

        if (Scene_Game.Get() != null)
            Scene_Game.Get().ShowEffect(skill, sender, this);
    }

    /// <summary>
    /// Puts every valid hit into one packet. The unit ids and directions are added in pairs, so
    /// attackDirection must line up index by index with hitGameObj. Invincible players are left out
    /// here but stay in hitList, so this instance does not try them again.
    /// </summary>
    private void OnShot(List<GameObject> hitGameObj, List<AttackDirection> attackDirection)
    {
        var packet = new Packet();
        packet.type = Packet.Type.SKILL_ATTACKED;

        var skillInfo = new SkillAttacked();
        skillInfo.skillID = _skill.id;

        for (var c = 0;c < hitGameObj.Count; ++c)
        {
            var hitUnitGameObject = hitGameObj[c];
            // The unit is read straight from the object, or through its UnitColliderComponent if
            // it has none.
            var hitUnit = hitUnitGameObject.GetComponent<UnitBase>();
            if (hitUnit == null)
            {
                var collider = hitUnitGameObject.GetComponent<UnitColliderComponent>();
                if (collider != null)
                    hitUnit = collider.GetUnit();
            }

            if (hitUnit == null)
                continue;

            var hitPlayerUnit = hitUnit as PlayerUnit;
            if(hitPlayerUnit != null)
            {
                if(hitPlayerUnit.Contains(UnitState.UNIT_STATE_INVINCIBLE))
                {
                    continue;
                }
            }

            skillInfo.unitIDs.Add(hitUnit.id);
            skillInfo.directions.Add((int)attackDirection[c]);
        }
        Utility.AppendValue(packet, skillInfo);

        ClientManager.SendPacket(packet, true);

    }

    /// <summary>
    /// Each effect type has its own branch that returns. DIRECT, PUSH and any other type fall
    /// through to the shared move, range and hit code at the end.
    /// </summary>
    public void Update()
    {
        if (_skill.effectType == ResourceSkill.EffectType.THROW)
        {
            // The directional action is rebuilt every frame from the current gameDirection, using
            // the same rule as Init.
            if (_effectHasDirection)
            {
                if (_special)
                    _special = _sprite.resourceSprite.hasAction("Active");

                string type = string.Empty;
                Vector2 direction = gameDirection;
                if (direction.x < 0)
                    type = "B_MOVE1@00007";
                if (direction.x > 0)
                    type = "B_MOVE3@00006";
                if (direction.y < 0)
                    type = "B_MOVE2@00008";
                if (direction.y > 0)
                    type = "B_MOVE2@00005";

                _sprite.actionName = string.Format("throw_Spin_{0}{1}", type, _special ? "_Special" : string.Empty);
            }

            // Moves shotSpeed units per second and ends once the distance reaches shotDistance,
            // before any hit check on that frame. Example: speed 320 and distance 160 give 0.5
            // seconds of flight.
            gamePosition += gameDirection * (float)_skill.shotSpeed * Time.deltaTime;
            _distance += (float)_skill.shotSpeed * Time.deltaTime;
            if ((float)_distance >= (float)_skill.shotDistance)
            {
                Destroy();
                return;
            }
            CheckUnits();
            return;
        }

        //  방책사격 스킬인 경우
        if (_skill.effectType == ResourceSkill.EffectType.PRESSING)
        {
            // PRESSING runs only on the caster's own client, because it depends on the local
            // Scene_Game.isPressing flag. Other clients' copies stay still.
            if (!_sender.isMe)
                return;

            // The flag may be cleared by the budget below or from outside. Either way, the special
            // action ends and the skill stops.
            if (!Scene_Game.Get().isPressing)
            {
                _sender.duringSpecialAction = false;
                OnStopSkill();
                return;
            }

            this._totalRemainPressTimer -= Time.deltaTime;
            _pressingTimer -= Time.deltaTime;
            if (_totalRemainPressTimer <= 0.0f)
            {
                Scene_Game.Get().isPressing = false;
                return;
            }

            // A periodic hit check. Since hitList blocks repeats, each period only adds units that
            // had not been hit before.
            if (_pressingTimer <= 0.0f)
            {
                CheckUnits();
                _pressingTimer = _skill.pressingCheckPeriod;
            }

            _pressingEffectTimer -= Time.deltaTime;
            if (_pressingEffectTimer <= 0.0f)
            {
                Scene_Game.Get().ShowEffect(_skill, _sender, this);
                _pressingEffectTimer = _skill.pressingCheckPeriod;
            }

            // The sound restarts every eight periods rather than every period.
            if (_skill.shotSound != null)
            {
                if (_pressingSoundTimer > 0.0f)
                {
                    _pressingSoundTimer -= Time.deltaTime;
                }
                else
                {
                    AudioController.Stop(_skill.shotSound);
                    AudioController.Play(_skill.shotSound);
                    _pressingSoundTimer = _skill.pressingCheckPeriod * 8f;
                }
            }
            return;
        }

        // WITCH and EP3_BOSS sit 16 units below the sender and check every frame. Nothing in this
        // branch ends them.
        if (_skill.effectType == ResourceSkill.EffectType.WITCH ||
            _skill.effectType == ResourceSkill.EffectType.EP3_BOSS)
        {
            Vector2 position = _sender.gamePosition;
            position.y -= 16f;
            gamePosition = position;
            CheckUnits();
            return;
        }

        if (_skill.effectType == ResourceSkill.EffectType.BUFF)
        {
            gamePosition = _sender.gamePosition;
            gameDirection = _sender.gameDirection;

            if (_effectHasDirection)
            {
                if (_special)
                    _special = _sprite.resourceSprite.hasAction("Active");

                string type = string.Empty;
                Vector2 direction = gameDirection;
                if (direction.x < 0)
                    type = "B_MOVE1@00007";
                if (direction.x > 0)
                    type = "B_MOVE3@00006";
                if (direction.y < 0)
                    type = "B_MOVE2@00008";
                if (direction.y > 0)
                    type = "B_MOVE2@00005";

                _sprite.actionName = string.Format("buff_Spin_{0}{1}", type, _special ? "_Special" : string.Empty);
            }

            // The buff ends when its time runs out or the sender dies. It also ends on stun,
            // unless it is a cheerleader buff.
            if (_buffTimer > 0)
            {
                _buffTimer -= Time.deltaTime;
                if (_sender.Contains(UnitState.UNIT_STATE_DEAD))
                {
                    Destroy();
                    return;
                }
                else if (!ConstantExtensions.IsCheerLeaderBuffSkill(_skill.id) && _sender.Contains(UnitState.UNIT_STATE_STUN))
                {
                    Destroy();
                    return;
                }
                CheckUnits();
            }
            else
            {
                Destroy();
            }
            return;
        }

        // The dash lasts its computed time and checks every frame. Hits do not end it, because
        // CheckUnits leaves DASH_ATTACK out of the end-on-hit rule.
        if (_skill.effectType == ResourceSkill.EffectType.DASH_ATTACK)
        {
            if (_dashTimer > 0.0f)
            {
                _dashTimer -= Time.deltaTime;
                CheckUnits();
            }
            else
            {
                Destroy();
            }
            return;
        }

        if (_skill.effectType == ResourceSkill.EffectType.EXPLODE)
        {
            //  폭발탄이면 착탄까지의 시간 검사
            if ((float)_skill.explodingTime < Time.time - _shotTime)
            {
                _sprite.Play(-1);
                CheckUnits();

                _effectTimer -= Time.deltaTime;
                if (_effectTimer <= 0.0f)
                {
                    // Needs a pool named "Effect". Each effect is unparented before it is
                    // despawned, so it does not stay attached to this unit.
                    SpawnPool effectPool = PoolManager.Pools["Effect"];
                    for (int i = 0; i < effects.Count; ++i)
                    {
                        Transform effect = effects[i];
                        if (effect == null)
                            continue;

                        effect.SetParent(null);
                        if (effectPool.IsSpawned(effect))
                            effectPool.Despawn(effect, true);
                    }
                    Destroy();
                }
            }
            else
                gamePosition += gameDirection * (float)_skill.shotSpeed * Time.deltaTime;
            return;
        }

        // PUSH does not move, but its distance still grows, so shotDistance divided by shotSpeed
        // acts as its lifetime. Example: 96 / 192 gives 0.5 seconds.
        if (_skill.effectType == ResourceSkill.EffectType.PUSH)
        {
            _distance += (float)_skill.shotSpeed * Time.deltaTime;
        }
        else
        {
            gamePosition += gameDirection * (float)_skill.shotSpeed * Time.deltaTime;
            _distance += (float)_skill.shotSpeed * Time.deltaTime;
        }

        // A strict greater-than here, unlike the greater-or-equal used in the THROW branch.
        if ((float)_distance > (float)_skill.shotDistance)
        {
            Destroy();
            return;
        }

        CheckUnits();
    }

    private void SendStopSkill()
    {
        var pkt = new StopSkill();
        pkt.skillID = _skill.id;
        pkt.unitID = _sender.id;
        ClientManager.SendPacket(Packet.Type.SKILL_STOP, pkt);
    }

    /// <summary>
    /// Always removes the sender's entry from shotSkills. Only Firman skills are also despawned to
    /// the pool here; for other skills this method only stops the sound.
    /// </summary>
    public void OnStopSkill()
    {
        Scene_Game.Get().shotSkills.Remove(_sender.id);

        if(ConstantExtensions.IsFirmanSkill(_skill.id))
        {
            var collider = this.GetComponent<BoxCollider2D>();
            if (collider != null)
            {
                Destroy(collider);
            }

            if(Scene_Game.Get() != null)
            {
                if(Scene_Game.Get().poolShotSkillUnit != null)
                {
                    if(Scene_Game.Get().poolShotSkillUnit.IsSpawned(this.transform))
                    {
                        Scene_Game.Get().poolShotSkillUnit.Despawn(this.transform, true);
                    }
                }
            }
            if (ConstantExtensions.IsCheerLeaderBuffSkill(_skill.id))
            {
                AudioController.Stop(_skill.shotSound, 0.5f);
            }
            else
            {
                AudioController.Stop(_skill.shotSound);
            }
        }
        else
        {
            // The empty or null sound check is made only in this branch.
            if(!string.IsNullOrEmpty(_skill.shotSound))
                AudioController.Stop(_skill.shotSound);
        }
    }

    /// <summary>
    /// For the local sender: notify the server, then clean up here. For another client's BUFF:
    /// release the allies it tracks. Other remote instances do nothing here.
    /// </summary>
    private void Destroy()
    {
        if(_sender.isMe)
        {
            SendStopSkill();
            OnStopSkill();
        }
        else if (_skill.effectType == ResourceSkill.EffectType.BUFF)
        {
            OnBuffFinished();
        }
    }

    //  충돌검사
    private void CheckUnits()
    {
        // Hits are decided only on the owner's client, and other clients learn of them through the
        // packet.
        if (!_ownership)
            return;

        List<GameObject> hitUnitGameObject = new List<GameObject>();
        if (_skill.effectType == ResourceSkill.EffectType.THROW ||
            _skill.effectType == ResourceSkill.EffectType.DASH_ATTACK)
        {
            // A circle of radius shotRange around the unit's current position.
            Collider2D[] collider2DArr = Physics2D.OverlapCircleAll(this.transform.position, (float)_skill.shotRange);
            for (int i = 0; i < collider2DArr.Length; ++i)
            {
                hitUnitGameObject.Add(collider2DArr[i].gameObject);
            }
        }
        else if (_skill.effectType == ResourceSkill.EffectType.DIRECT ||
                 _skill.effectType == ResourceSkill.EffectType.EXPLODE)
        {
            // A square with half-size explodingRange, placed shotDistance along gameDirection from
            // _initPosition, with game y subtracted. Example: start (100,200), direction (1,0),
            // distance 64, range 16 give center (164,200) and the area (148,184) to (180,216).
            Vector2 targetPosition = gameDirection * (float)_skill.shotDistance;
            Vector2 pos = new Vector2(_initPosition.x + targetPosition.x, _initPosition.y - targetPosition.y);
            Vector2 areaMin = new Vector2(pos.x - (float)_skill.explodingRange, pos.y - (float)_skill.explodingRange);
            Vector2 areaMax = new Vector2(pos.x + (float)_skill.explodingRange, pos.y + (float)_skill.explodingRange);

            Collider2D[] collider2DArr = Physics2D.OverlapAreaAll(areaMin, areaMax);
            for (int j = 0; j < collider2DArr.Length; ++j)
            {
                hitUnitGameObject.Add(collider2DArr[j].gameObject);
            }
        }
        else if (_skill.effectType == ResourceSkill.EffectType.PUSH)
        {
            // A grid of 32-unit cells. Width 3 gives halfWidth 1 and columns -1..1; width 4 also
            // gives 1, so three columns. Start 1 with height 2 gives rows 1..2.
            int halfWidth = ((int)_skill.shotAreaWidth - 1) / 2;
            int sideStart = 0 - halfWidth;
            int sideEnd = 0 + halfWidth;
            int lengthStart = _skill.shotAreaStartPos;
            int lengthEnd = lengthStart + (int)_skill.shotAreaHeight - 1;
            Vector3 origin = this.transform.position;
            Vector2 senderDirection = _sender.gameDirection;

            // Facing with no x part. When facing y>0, the rows are mirrored, so 1..2 becomes
            // -2..-1; any other vertical facing keeps them positive.
            if (senderDirection.x == 0)
            {
                if (senderDirection.y > 0)
                {
                    int prevStart = lengthStart;
                    lengthStart = -lengthEnd;
                    lengthEnd = -prevStart;
                }

                for (int x = sideStart; x <= sideEnd; ++x)
                {
                    for (int y = lengthStart; y <= lengthEnd; ++y)
                    {
                        Vector3 center = new Vector3(origin.x + x * 32, origin.y + y * 32, origin.z);
                        Collider2D[] collider2DArr = Physics2D.OverlapCircleAll(center, (float)_skill.shotRange);
                        for (int k = 0; k < collider2DArr.Length; ++k)
                        {
                            hitUnitGameObject.Add(collider2DArr[k].gameObject);
                        }
                    }
                }
            }
            else
            {
                // Facing with an x part: facing x<0 mirrors the range onto the negative side in
                // the same way.
                if (senderDirection.x < 0)
                {
                    int prevStart = lengthStart;
                    lengthStart = -lengthEnd;
                    lengthEnd = -prevStart;
                }

                for (int y = sideStart; y <= sideEnd; ++y)
                {
                    for (int x = lengthStart; x <= lengthEnd; ++x)
                    {
                        Vector3 center = new Vector3(origin.x + x * 32, origin.y + y * 32, origin.z);
                        Collider2D[] collider2DArr = Physics2D.OverlapCircleAll(center, (float)_skill.shotRange);
                        for (int k = 0; k < collider2DArr.Length; ++k)
                        {
                            if (!hitUnitGameObject.Contains(collider2DArr[k].gameObject))
                                hitUnitGameObject.Add(collider2DArr[k].gameObject);
                        }
                    }
                }
            }
        }
        else if (_skill.effectType == ResourceSkill.EffectType.PRESSING)
        {
            // Two circles 32 units either side of the unit, on the vertical axis when the facing
            // has no x part and on the horizontal axis otherwise.
            Vector3 firstPos;
            Vector3 secondPos;
            if (gameDirection.x == 0)
            {
                firstPos = this.transform.position + Vector3.up * 32f;
                secondPos = this.transform.position + Vector3.down * 32f;
            }
            else
            {
                firstPos = this.transform.position + Vector3.left * 32f;
                secondPos = this.transform.position + Vector3.right * 32f;
            }

            Collider2D[] firstArr = Physics2D.OverlapCircleAll(firstPos, (float)_skill.shotRange);
            Collider2D[] secondArr = Physics2D.OverlapCircleAll(secondPos, (float)_skill.shotRange);
            for (int i = 0; i < firstArr.Length; ++i)
            {
                hitUnitGameObject.Add(firstArr[i].gameObject);
            }
            for (int i = 0; i < secondArr.Length; ++i)
            {
                hitUnitGameObject.Add(secondArr[i].gameObject);
            }
        }
        else if (_skill.effectType == ResourceSkill.EffectType.BUFF)
        {
            Vector3 position = this.transform.position;
            // The area is width*32 by height*32, centered on the unit. Width 3 gives a half extent
            // of 96/2 = 48.
            Vector2 areaMin = new Vector2(position.x - (int)_skill.shotAreaWidth * 32 / 2, position.y - (int)_skill.shotAreaHeight * 32 / 2);
            Vector2 areaMax = new Vector2(position.x + (int)_skill.shotAreaWidth * 32 / 2, position.y + (int)_skill.shotAreaHeight * 32 / 2);

            Collider2D[] areaColliders = Physics2D.OverlapAreaAll(areaMin, areaMax);
            for (int i = 0; i < areaColliders.Length; ++i)
            {
                if (!buffTargetList.Contains(areaColliders[i]))
                    EnterBuffArea(areaColliders[i]);
            }

            // Copied to an array because ExitBuffArea removes items from buffTargetList. This
            // branch returns without reporting any hits.
            Collider2D[] targets = buffTargetList.ToArray();
            for (int i = 0; i < targets.Length; ++i)
            {
                if (!areaColliders.Contains(targets[i]))
                    ExitBuffArea(targets[i]);
            }
            return;
        }

        // EXPLODE stops early when nothing overlaps. For other types the filter below simply ends
        // up with an empty list.
        if (_skill.effectType == ResourceSkill.EffectType.EXPLODE && 0 >= hitUnitGameObject.Count)
        {
            return;
        }

        // Each object must pass, in order: not seen yet, has a unit, is not the sender, has not
        // been hit before, passes the mode checks, is a target, can be attacked, and the room has
        // started. Only then is its id recorded.
        var hitedUnits = new List<GameObject>();
        for (var i = 0; i < hitUnitGameObject.Count; ++i)
        {
            var hitUnit = hitUnitGameObject[i];
            if (hitedUnits.Contains(hitUnit))
                continue;

            var unitCollider = hitUnit.GetComponent<UnitColliderComponent>();
            if (unitCollider == null)
            {
                continue;
            }
            var unitBase = unitCollider.GetUnit();
            if (unitBase == null)
            {
                continue;
            }

            if (unitBase == _sender)
                continue;

            if (hitList.Contains(unitBase.id))
                continue;

            var room = Scene_Game.Get().room;
            // In mode 25, a sender whose player has role 2 hits nobody.
            if (room.mode == 25)
            {
                var player = room.GetTPlayerByID(_sender.unitInfo.playerID);
                if (player != null && player.game.role == 2)
                    continue;
            }

            bool isTarget = unitBase.unitInfo.enemyTag != _sender.unitInfo.enemyTag;
            // In mode 36 the enemy-tag test is replaced: only the predatorId and preyId players
            // count as targets.
            if (room.mode == 36)
            {
                var modeManager = room.modeManager as ModeManager36;
                if (modeManager != null)
                    isTarget = unitBase.unitInfo.playerID == modeManager.predatorId ||
                               unitBase.unitInfo.playerID == modeManager.preyId;
            }
            if (!isTarget)
                continue;

            if (!unitBase.attackable)
                continue;

            if (!room.isStarted)
                continue;

            hitList.Add(unitBase.id);
            hitedUnits.Add(hitUnit);
        }

        List<AttackDirection> attackDirection = new List<AttackDirection>();
        // Uses Unity's Vector2 equality, which accepts nearly equal vectors. Diagonal or other
        // mixed facings end up as Side.
        for (var i = 0; i < hitedUnits.Count; ++i)
        {
            var target = hitedUnits[i].GetComponent<UnitColliderComponent>().GetUnit();
            if (_sender.gameDirection == target.gameDirection)
                attackDirection.Add(AttackDirection.Front);
            else if (_sender.gameDirection == -target.gameDirection)
                attackDirection.Add(AttackDirection.Back);
            else
                attackDirection.Add(AttackDirection.Side);
        }

        if (hitedUnits.Count > 0)
        {
            OnShot(hitedUnits, attackDirection);

            // A non-penetrating skill ends after its first reported hit. PRESSING and DASH_ATTACK
            // keep going whatever they hit.
            if (!(bool)_skill.penetration &&
                _skill.effectType != ResourceSkill.EffectType.PRESSING &&
                _skill.effectType != ResourceSkill.EffectType.DASH_ATTACK)
                Destroy();
        }
    }

    /// <summary>
    /// Accepts only living units that share the sender's enemyTag and are not tracked yet. Every
    /// client shows the effect, but only the owner casts buffSkill on that ally's player, through
    /// the local player unit.
    /// </summary>
    public void EnterBuffArea(Collider2D c)
    {
        if (c == null)
            return;

        MovableUnit unit = null;
        UnitColliderComponent collider = c.GetComponent<UnitColliderComponent>();
        if (collider == null)
            return;
        unit = collider.GetUnit();
        if (unit == null)
            return;
        if (unit.Contains(UnitState.UNIT_STATE_DEAD))
            return;
        if (unit.unitInfo.enemyTag != _sender.unitInfo.enemyTag)
            return;
        if (buffTargetList.Contains(c))
            return;

        var effect = ResourceManager.get().getSkillByID(this._skill.buffEffectSkill);
        Scene_Game.Get().ShowEffect(effect, unit, this);

        buffTargetList.Add(c);
        if(_ownership)
            GameManager.Get().myPlayerUnit.shootSkill(_skill.buffSkill, unit.unitInfo.playerID);
    }

    /// <summary>
    /// Has no dead-unit check, so dead allies can still leave the area. The owner casts
    /// buffCancelSkill, then at most one matching effect is removed. The loop breaks right after,
    /// because removing shifts the list.
    /// </summary>
    public void ExitBuffArea(Collider2D c)
    {
        if (c == null)
            return;

        MovableUnit unit = null;
        UnitColliderComponent collider = c.GetComponent<UnitColliderComponent>();
        if (collider == null)
            return;
        unit = collider.GetUnit();
        if (unit == null)
            return;
        if (unit.unitInfo.enemyTag != _sender.unitInfo.enemyTag)
            return;
        if (!buffTargetList.Contains(c))
            return;

        buffTargetList.Remove(c);

        if (_ownership)
            GameManager.Get().myPlayerUnit.shootSkill(_skill.buffCancelSkill, unit.unitInfo.playerID);

        for(int i = 0; i < effects.Count;++i)
        {
            if(unit.HasSkillEffect(effects[i]))
            {
                unit.RemoveSkillEffect(effects[i], true);
                effects.Remove(effects[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Works only for BUFF. It copies the list, because each ExitBuffArea call removes from it, and
    /// then releases every tracked ally.
    /// </summary>
    public void OnBuffFinished()
    {
        if (_skill.effectType != ResourceSkill.EffectType.BUFF)
            return;

        Collider2D[] array = new Collider2D[buffTargetList.Count];
        buffTargetList.CopyTo(array);
        for(int i = 0; i < array.Length; ++i)
        {
            ExitBuffArea(array[i]);
        }
    }
}
