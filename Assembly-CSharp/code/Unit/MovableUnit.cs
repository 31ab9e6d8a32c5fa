/*
 * Holds the constants, serialized scene references and state flags for a unit that moves, and the
 * properties that turn that state into display decisions. The unitInfo setter records the current
 * TUnit and copies its id into the base class. Wing, aura and emblem visibility are worked out on
 * each read from unitInfo, the unit's UnitState set, the special-action fields and the room held
 * by GameManager. The two mirror setters rotate the body, shadow and wing by 180 degrees about Y,
 * and only when the flag actually changes.
 */
using System;
using System.Collections.Generic;
using sylefen;
using UnityEngine;
using UnityEngine.UI;

public partial class MovableUnit : UnitBase
{
	/// <summary>
	/// Direction action names: one walk, one idle and two dash stages for each of the four
	/// directions.
	/// </summary>
	public const string ACTION_UP = "up";

	public const string ACTION_DOWN = "down";

	public const string ACTION_LEFT = "left";

	public const string ACTION_RIGHT = "right";

	public const string ACTION_UP_IDLE = "up_idle";

	public const string ACTION_DOWN_IDLE = "down_idle";

	public const string ACTION_LEFT_IDLE = "left_idle";

	public const string ACTION_RIGHT_IDLE = "right_idle";

	public const string ACTION_UP_DASH_1 = "up_dash1";

	public const string ACTION_DOWN_DASH_1 = "down_dash1";

	public const string ACTION_LEFT_DASH_1 = "left_dash1";

	public const string ACTION_RIGHT_DASH_1 = "right_dash1";

	public const string ACTION_UP_DASH_2 = "up_dash2";

	public const string ACTION_DOWN_DASH_2 = "down_dash2";

	public const string ACTION_LEFT_DASH_2 = "left_dash2";

	public const string ACTION_RIGHT_DASH_2 = "right_dash2";

	public const string EMOTICON_SHOCK = "shock";

	public const string EMOTICON_SHOCK_LONG = "shock_long";

	public const string EMOTICON_QUESTION = "question";

	public const string EMOTICON_MUSIC = "music";

	public const string EMOTICON_HEART = "heart";

	public const string EMOTICON_ANGRY = "angry";

	public const string EMOTICON_SORRY = "sorry";

	public const string EMOTICON_WTF = "wtf";

	public const string EMOTICON_QUIET = "quiet";

	public const string EMOTICON_IDEA = "idea";

	public const string EMOTICON_SLEEP = "sleep";

	private const string INFECTION_EFFECT = "New_InfectionEffect";

	private const string HIT_EFFECT = "New_ZombieHitEffect_1";

	private const string HIT_CRITICAL_EFFECT = "New_ZombieHitEffect_3";

	private const string DIE_EFFECT = "New_ZombieDieEffect";

	public const string SHADOW_NAME = "Shadow";

	public const string BALLOON_SPRITE_NAME = "balloon.txt";

	public const string BALLOON_ACTION_NAME = "shock2";

	public const string MEDIC_SPRITE_NAME = "help.txt";

	/// <summary>
	/// Same text as the name that showWing treats as an exception, so a special action with this
	/// name still shows the wing.
	/// </summary>
	public const string MEDIC_ACTION_NAME = "Action";

	public const string IDLE_ACTION_NAME = "idle";

	public const string SHOT_UNIT_SKILL = "ShotSkillUnit";

	public const string SLASH_SLASH = "//";

	public const string STR_NAMETAG_PATH = "NameTag";

	public const string STR_MARK = "Mark_";

	public const string STR_BACKGROUND = "Background_";

	public const string AURA_PATH = "Data/Sprites/Aura/";

	public const string STR_ICON = "icon_";

	public const string STR_ORA = "ora_";

	public const string DASH = "Dash";

	public const string BOOSTER_EFFECT = "Booster_Effect";

	public const string START = "Start";

	public const string STR_SIDE = "Side";

	public const string STR_UPDOWN = "UpDown";

	private const string SKILL_EFFECT = "SkillEffect";

	private const string RATPREFAB = "RatPrefab";

	private const string DEFAULT_CHATBALLOON = "ChatBalloon_Default";

	protected const float TRANSPARENT_ALPHA = 0.3f;

	private const float BOMB_TIME = 2f;

	private const float SLOW_TIME = 1f;

	private const float ATTACKED_IN_TIME = 1f;

	private const float HP_BAR_TIME = 2f;

	private const float SPIN_TERM = 0.1f;

	private const float RESPAWN_TIME = 3f;

	private PathologicalGames.SpawnPool _dashPool;

	private CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat _hpBarTime = -1f;

	[SerializeField]
	protected BoxCollider2D _boxCollider;

	[SerializeField]
	private UnitColliderComponent _unitColliderComponent;

	[SerializeField]
	protected GameSprite _sprite;

	[SerializeField]
	protected GameSprite _transparentSprite;

	protected GameObject _shadowSprite;

	/// <summary>
	/// Picks between the two shadow renderers below; makeRightSpriteWithLeft mirrors only the old
	/// shadow, and only when this is set.
	/// </summary>
	protected bool _useOldShadow;

	[SerializeField]
	protected SpriteRenderer _newShadowSprite;

	[SerializeField]
	protected GameSpriteRenderer _oldShadowSprite;

	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat speedTimer = -1f;

	[SerializeField]
	protected GameSprite _balloonSprite;

	[SerializeField]
	protected SpriteRenderer _emblem;

	[SerializeField]
	protected SpriteRenderer _clanMark;

	[SerializeField]
	protected SpriteRenderer _clanMarkBG;

	[SerializeField]
	protected GameObject _clanPlane;

	[SerializeField]
	protected GameSprite _medic;

	[SerializeField]
	protected GameLabel _nameLabel;

	[SerializeField]
	protected GameLabel _clanLabel;

	[SerializeField]
	protected GameLabel _chatLabel;

	[SerializeField]
	protected GameLabel _loverLabel;

	[SerializeField]
	protected Image _nameEmblem;

	[SerializeField]
	protected Text _nameLabel2;

	[SerializeField]
	protected Transform _playerCanvas;

	[SerializeField]
	protected Transform _chatBalloonCanvas;

	[SerializeField]
	protected GameObject _iceObject;

	[SerializeField]
	protected ChatBalloon _chatBalloon;

	/// <summary>
	/// The two-argument Vector3 constructor leaves z at 0.
	/// </summary>
	private Vector3 _chatBalloonPosition = new Vector3(0f, 67f);

	public GameObject HeartEffect;

	/// <summary>
	/// Backing field for unitInfo; assign through the property so id and the merged type and name
	/// stay consistent.
	/// </summary>
	private TUnit _unitInfo;

	[SerializeField]
	protected GameSprite _wing;

	[SerializeField]
	protected GameSprite _transparentWing;

	[SerializeField]
	protected BoxBar2D _hpBar;

	[SerializeField]
	protected GameSpriteTrailer _gameSpriteTrailer;

	[SerializeField]
	protected SpriteRenderer _corpse;

	[SerializeField]
	protected Animator _defense2Die;

	[SerializeField]
	protected GameObject _aura;

	protected int _curAuraId;

	[SerializeField]
	protected Image _civilWarHpBlue;

	[SerializeField]
	protected Image _civilWarHpRed;

	[SerializeField]
	protected Image _civilWarHpZombie;

	[SerializeField]
	protected Image _civilWarHP;

	private float _lastHeightForLabels;

	protected float _dashVelocityRatio = 1f;

	protected bool _showName = true;

	protected bool useHitEffect;

	[HideInInspector]
	public bool showHPBarAlways;

	protected bool cannotSurvive;

	[HideInInspector]
	public bool showShadow = true;

	[HideInInspector]
	public bool isAutomove;

	[HideInInspector]
	public bool isNoAttack;

	[HideInInspector]
	public float speedTerm;

	[HideInInspector]
	public int speedGap;

	[HideInInspector]
	public int maxSpeed;

	[HideInInspector]
	public float speedRatio;

	private bool _hasClan;

	private bool _isCoupleRingEquiped;

	private string _lastSpriteAction;

	private Vector2 _lastDir;

	private int _lastResourceUnit;

	private bool _isReadyToBomb;

	private bool _startBombing;

	private bool _endBombing;

	private bool _readyToBombDecrease;

	protected bool _isTransparent;

	protected bool _isCorpse;

	protected bool _isDefense2Die;

	protected List<SkillEffect> _skillEffects = new List<SkillEffect>();

	protected List<Collider2D> _colliders = new List<Collider2D>();

	public List<BuffBase> buffs = new List<BuffBase>();

	protected float _addY;

	protected bool _isHostZombie;

	protected bool _isDashing;

	protected bool _isSpinning;

	private float _readyToBombTimer = -1f;

	private bool _duringSpecialAction;

	public bool effectAction;

	public bool isEffectActionStart;

	protected string _specialActionName;

	protected bool _isDashFinalDelay;

	private Coroutine _dashCoroutine;

	private Coroutine _spinCoroutine;

	/// <summary>
	/// The three-argument Color constructor sets alpha to 1.
	/// </summary>
	private static Color BOMB_TINT_COLOR = new Color(0.7058824f, 0f, 1f);

	private bool _isStarted;

	private bool _makeRightSpriteWithLeft;

	private bool _makeRightWingWithLeft;

	private float _addScale;

	[HideInInspector]
	public bool isPet;

	private bool _duringHitEffect;

	private bool _duringDieEffect;

	private bool _duringInfectionEffect;

	private Transform _effectObj;

	private bool _duringCharge;

	private Transform _chargeEffect;

	protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat attackedIn = -1f;

	protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat attackedInTempValue = 0f;

	protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat slowTimer = -1f;

	[HideInInspector]
	public bool attackable = true;

	private float _lastMoveAt;

	private float _specialActionAt;

	private static Predicate<BuffBase> lba;

	public bool CannotSurvive
	{
		get
		{
			return cannotSurvive;
		}
		set
		{
			cannotSurvive = value;
		}
	}

	/// <summary>
	/// In plaza mode this follows the GameManager plaza emblem flag; every other room mode returns
	/// true.
	/// </summary>
	public bool showLadderMark
	{
		get
		{
			if (GameManager.Get().room.mode == TEnum.RoomMode.RM_PLAZA)
			{
				return GameManager.Get().PlazaEmblemShowEnabled;
			}
			return true;
		}
	}

	/// <summary>
	/// Looks up the player by unitInfo.id, so unitInfo must already be set. The result is false
	/// when the player, its public data or a non-negative ladderMarkID is missing; an id of 0 still
	/// counts as a mark.
	/// </summary>
	private bool hasLadderMark
	{
		get
		{
			Room room = GameManager.Get().room;
			TPlayer tPlayerByID = room.GetTPlayerByID(unitInfo.id);
			if (tPlayerByID != null && tPlayerByID.@public != null && tPlayerByID.@public.ladderMarkID >= 0)
			{
				return true;
			}
			return false;
		}
	}

	public bool isTransparent
	{
		get
		{
			return _isTransparent;
		}
	}

	public bool isCorpse
	{
		get
		{
			return _isCorpse;
		}
	}

	public bool isDefense2Die
	{
		get
		{
			return _isDefense2Die;
		}
	}

	public bool isHostZombie
	{
		get
		{
			return _isHostZombie;
		}
	}

	public bool isDashing
	{
		get
		{
			return _isDashing;
		}
	}

	public bool isSpinning
	{
		get
		{
			return _isSpinning;
		}
	}

	/// <summary>
	/// The setter acts only on a real change. The field is stored before showWing is read because
	/// showWing depends on duringSpecialAction. The transparent wing is toggled only when it is
	/// assigned.
	/// </summary>
	public bool duringSpecialAction
	{
		get
		{
			return _duringSpecialAction;
		}
		set
		{
			if (_duringSpecialAction != value)
			{
				_duringSpecialAction = value;
				Utility.SetActive(_wing, showWing);
				if ((bool)_transparentWing)
				{
					Utility.SetActive(_transparentWing, showWing);
				}
			}
		}
	}

	/// <summary>
	/// Mirrors the body by rotating the transforms 180 degrees about Y; false puts them back to
	/// zero rotation. The new-style shadow renderer is left as it is, while the old one also gets
	/// SetXFlip. The change guard keeps repeated assignments from doing any work.
	/// </summary>
	public bool makeRightSpriteWithLeft
	{
		get
		{
			return _makeRightSpriteWithLeft;
		}
		set
		{
			if (_makeRightSpriteWithLeft != value)
			{
				_makeRightSpriteWithLeft = value;
				if ((bool)_sprite)
				{
					_sprite.transform.localRotation = Quaternion.Euler((!value) ? Vector3.zero : new Vector3(0f, 180f, 0f));
				}
				if ((bool)_transparentSprite)
				{
					_transparentSprite.transform.localRotation = Quaternion.Euler((!value) ? Vector3.zero : new Vector3(0f, 180f, 0f));
				}
				if (_useOldShadow && (bool)_oldShadowSprite)
				{
					_oldShadowSprite.SetXFlip(value);
					_oldShadowSprite.transform.localRotation = Quaternion.Euler((!value) ? Vector3.zero : new Vector3(0f, 180f, 0f));
				}
			}
		}
	}

	/// <summary>
	/// Works like makeRightSpriteWithLeft but only for the two wing sprites, and apart from the
	/// body flag, so body and wing can face different ways.
	/// </summary>
	public bool makeRightWingWithLeft
	{
		get
		{
			return _makeRightWingWithLeft;
		}
		set
		{
			if (_makeRightWingWithLeft != value)
			{
				_makeRightWingWithLeft = value;
				if ((bool)_wing)
				{
					_wing.transform.localRotation = Quaternion.Euler((!value) ? new Vector3(0f, 0f, 0f) : new Vector3(0f, 180f, 0f));
				}
				if ((bool)_transparentWing)
				{
					_transparentWing.transform.localRotation = Quaternion.Euler((!value) ? new Vector3(0f, 0f, 0f) : new Vector3(0f, 180f, 0f));
				}
			}
		}
	}

	public GameSprite sprite
	{
		get
		{
			return _sprite;
		}
	}

	public GameSprite transparentSprite
	{
		get
		{
			return _transparentSprite;
		}
	}

	/// <summary>
	/// Sprite height scaled by its local Y scale, for example 40 × 1.5 = 60; requires sprite to be
	/// assigned.
	/// </summary>
	public override float height
	{
		get
		{
			return sprite.height * sprite.transform.localScale.y;
		}
	}

	public override Rect bounds
	{
		get
		{
			return sprite.bounds;
		}
	}

	/// <summary>
	/// With a collider component, the Y is moved by the collider parent's local Y minus half its
	/// local Y scale. For example, transform y 10, parent y 20, scale y 16 gives 10 + 20 − 8 = 22.
	/// Without one, the transform position is returned unchanged.
	/// </summary>
	public Vector3 groundPosition
	{
		get
		{
			if ((bool)_unitColliderComponent)
			{
				Transform parent = _unitColliderComponent.GetParent();
				return new Vector3(base.transform.position.x, base.transform.position.y + parent.localPosition.y - parent.localScale.y / 2f, base.transform.position.z);
			}
			return new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
		}
	}

	public BoxBar2D hpBar
	{
		get
		{
			return _hpBar;
		}
	}

	/// <summary>
	/// The previous info is kept so a new object arriving with a null type or name inherits them,
	/// which means the incoming object is modified. Assigning null clears the info but leaves id as
	/// it was.
	/// </summary>
	public TUnit unitInfo
	{
		get
		{
			return _unitInfo;
		}
		set
		{
			TUnit unitInfo = _unitInfo;
			_unitInfo = value;
			if (_unitInfo != null)
			{
				id = _unitInfo.id;
				if (unitInfo != null)
				{
					if (_unitInfo.type == null)
					{
						_unitInfo.type = unitInfo.type;
					}
					if (_unitInfo.name == null)
					{
						_unitInfo.name = unitInfo.name;
					}
				}
			}
		}
	}

	/// <summary>
	/// True only when unitInfo and its base exist and the wing id is neither 0 nor -1. The unit
	/// must also not be cloaked, boxed, iced or dead, and not in a special action other than
	/// "Action". A unit in the special action "Action" therefore keeps its wing.
	/// </summary>
	public bool showWing
	{
		get
		{
			if (unitInfo != null && !Contains(UnitState.UNIT_STATE_CLOAKING) && !Contains(UnitState.UNIT_STATE_BOX) && !Contains(UnitState.UNIT_STATE_ICE) && !(duringSpecialAction && _specialActionName != "Action") && unitInfo.@base != null && unitInfo.@base.wing != 0 && unitInfo.@base.wing != -1 && !Contains(UnitState.UNIT_STATE_DEAD))
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Uses the same state checks as showWing but reads the aura id and ignores special actions, so
	/// an aura stays visible during any special action.
	/// </summary>
	public bool showAura
	{
		get
		{
			if (unitInfo != null && !Contains(UnitState.UNIT_STATE_BOX) && !Contains(UnitState.UNIT_STATE_ICE) && !Contains(UnitState.UNIT_STATE_CLOAKING) && unitInfo.@base != null && unitInfo.@base.aura != 0 && unitInfo.@base.aura != -1 && !Contains(UnitState.UNIT_STATE_DEAD))
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Write-only; forwards to the trailer, so _gameSpriteTrailer must be assigned before this is
	/// set.
	/// </summary>
	public bool trailEnabled
	{
		set
		{
			_gameSpriteTrailer.trailEnabled = value;
		}
	}

	/// <summary>
	/// Each assignment calls handleResourceUpdated, even when the value is the same, so the new
	/// scale is applied through the resource refresh.
	/// </summary>
	public float addScale
	{
		get
		{
			return _addScale;
		}
		set
		{
			_addScale = value;
			handleResourceUpdated();
		}
	}

	/// <summary>
	/// Requires a ladder mark that the mode allows, a unit that is not a corpse, a room that has
	/// not started, a mode other than bronze medal match and no scene effect running. Any one
	/// failing hides the emblem.
	/// </summary>
	public bool isShowEmblem
	{
		get
		{
			Room room = GameManager.Get().room;
			if (hasLadderMark && showLadderMark && !isCorpse && !room.isStarted && showLadderMark && !(room.mode == TEnum.RoomMode.RM_BRONZE_MEDAL_MATCH) && !Scene_Game.Get().isDuringEffect)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Read-only view of _duringCharge; nothing in this part sets it.
	/// </summary>
	public bool duringCharge => _duringCharge;
}
