/*
 * Holds the scene-wide state of a game screen: inspector-wired UI widgets, object pools, unit
 * registries, skill timers and flags for scripted effects. OnApplicationPause stamps the real-time
 * clock when the app pauses. On resume it compares the time spent paused with the current map's
 * intro and outro effect lengths and, if that time is longer, forces the running effect to end.
 * ShowEffect drops calls that have no unit, starts an extra coroutine for WITCH-type skills, then
 * passes the rest to ShowEffectInner if the unit still has a transform.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using I2.Loc;
using sylefen;
using PathologicalGames;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class Scene_Game : Scene_Base
{
    public const float SPECIAL_ACTION_COOL_TIME = 1f;
    private const string RATPREFAB = "RatPrefab";
    /// <summary>
    /// Set elsewhere and read on resume: while one of these flags is true, a pause longer than the
    /// matching effect length ends that effect.
    /// </summary>
    private bool _isDuringDefense2Intro;
    private bool _isDuringDefense2Outro;
    private bool _stageInited;
    /// <summary>
    /// Despite its name, the code shown stores the moment the app pauses here, so the resume check
    /// measures only the time spent paused, not the time since the effect began.
    /// </summary>
    private float _defense2EffectStartTime;
    private Coroutine defense2Intro;
    private Coroutine defense2Outro;
    public UIPanel defense2_ending;
    public UISprite df2endingText;
    private Animator IntroAnim;
    private Animator IntroAnim2;
    private Animator OutroAnim;
    private UI2DSprite blackMask;
    private UI2DSprite whiteMask;
    private UI2DSprite redMask;
    private GameObject EP2_OutroObject;
    private Animator elevatorBg;
    private Animator elevatorFg;
    private ParticleSystem particleGlass;
    private ParticleSystem particleDust;
    private ParticleSystem particleShake;
    private Animator DJBossSkill;
    private Animator Stage4Bg;
    private Animator EndingCredits;

    /// <summary>
    /// Unity calls this with true when the app goes to the background and with false when it
    /// returns.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused)
            this._defense2EffectStartTime = Time.realtimeSinceStartup;
        else
        {
            var currentTime = Time.realtimeSinceStartup;
            // The map is looked up by terrain.dataID on every resume, so terrain must be assigned
            // by then. introEffect and outroEffect are compared directly against seconds.
            ResourceMap mapByID = ResourceManager.get().getMapByID(this.terrain.dataID);
            // Example: paused at 100.0 and resumed at 104.5 gives 4.5; with introEffect 3 the
            // intro is ended with true, and with introEffect 5 nothing happens. This check does
            // not return, so the outro check below also runs.
            if (this._isDuringDefense2Intro && currentTime - this._defense2EffectStartTime > mapByID.introEffect)
                this.OnDefense2IntroEnd(true);
            // Returns unless the outro flag is set and the gap is strictly longer than
            // outroEffect. A gap of exactly 2.0 with outroEffect 2.0 leaves the outro running.
            if (!this._isDuringDefense2Outro || currentTime - this._defense2EffectStartTime <= mapByID.outroEffect)
                return;
            this.OnDefense2OutroEnd(true);
        }
    }

    private Dictionary<Transform, Coroutine> skillDespawnCoroutines = new Dictionary<Transform, Coroutine>();
    private string _ep2BossMode;
    private Coroutine _beforeWarn;
    private Animator[,] _warnings;
    private Coroutine _ep2Stage2Coroutine;
    private GameSprite _trapTileSprite;
    private UI2DSprite _darkMask;
    private Coroutine _djSkillCoroutine;
    private Animator _harleyQuinnSkill;
    private Animator _samuelSkill;

    /// <summary>
    /// Returns null if unit is null or has no transform. Otherwise the result comes from
    /// ShowEffectInner, with shotSkill and pos passed through unchanged.
    /// </summary>
    public Transform ShowEffect(
      ResourceSkill skill,
      MovableUnit unit,
      ShotSkillUnit shotSkill = null,
      Vector3? pos = null)
    {
        // This guard runs before skill is read, so a null unit never touches skill. A null skill
        // with a non-null unit still fails on the next line.
        if (unit == null)
            return null;
        // The WITCH coroutine starts before the transform check, so it can still run when this
        // call goes on to return null. It is owned by this component and stops if the component's
        // GameObject is disabled or destroyed.
        if (skill.effectType == ResourceSkill.EffectType.WITCH)
            this.StartCoroutine(this.ShowAdditionalWitchEffect(skill, unit, shotSkill));
        return unit.transform == null ? null : this.ShowEffectInner(skill, unit, shotSkill, pos);
    }

    /// <summary>
    /// Public but hidden in the inspector, so only code changes it from its default of 101.
    /// </summary>
    [HideInInspector]
    public int createItemTileID = 101;
    public GameObject selectMapPanel;
    public GameObject customMapPanel;
    public GameObject customSettingPanel;
    public UIInput customDesc;
    public UIPopupList customMaxPlayers;
    public UIPopupList customHumanSight;
    public UIPopupList customGameMode;
    public UIPopupList customGameTime;
    public UIOnOffButton customAllowArrow;
    /// <summary>
    /// The three localized strings are built once, when the component instance is created. They do
    /// not follow a later language change unless the array is rebuilt.
    /// </summary>
    private readonly string[] _sights = new string[3]
    {
    LocalizerUtility.Localized("ui.ui_room.btn_sight"),
    LocalizerUtility.Localized("ui.ui_room.btn_sight_damage1"),
    LocalizerUtility.Localized("ui.ui_room.btn_sight_damage2")
    };
    /// <summary>
    /// readonly only stops the array from being replaced; its three elements can still be written.
    /// </summary>
    private readonly int[] _mins = new int[3] { 2, 5, 10 };
    [SerializeField]
    private CC_Grayscale grayscale;
    [SerializeField]
    private CC_PhotoFilter photoFilter;

    public UISlider rpgHpBar;
    public UISlider rpgExpBar;
    public UILabel rpgHpLabel;
    public UILabel rpgExpLabel;
    public UILabel rpgGoldLabel;
    public UILabel rpgInfoLabel;
    public UILabel rpgWeaponLevelLabel;
    public UILabel plazaMapInfoLabel;
    public UILabel plazaMapNameLabel;
    public GameObject secondStartButton;
    public Panel_BossHP defense2BossHP;
    /// <summary>
    /// Starts with two null slots. Unity's serializer can replace this array with the one saved in
    /// the scene, so its length is not guaranteed to stay 2.
    /// </summary>
    public Panel_BossHP[] defense2BossHP2 = new Panel_BossHP[2];
    public GameObject fog;
    public GameObject black;
    private bool _redPanelToggle;
    private int _chatHideMode;
    public bool _isShowDialog;
    private int _upgradeResult = -1;
    public ChattingManager chattingManager;
    public GameObject controllerCircle;
    public GameObject controller;
    public GameObject nextObserveButton;
    public Panel_Observation observationPanel;
    public GameObject ingameObserverCountPanel;
    public UILabel ingameObserverCountLabel;
    public GameObject skill0_Seal_Icon;
    public GameObject skill1_Seal_Icon;
    [SerializeField]
    private Panel_GameSetting _gameSettingPanel;
    [SerializeField]
    private GameObject _gameSettingButton;
    [SerializeField]
    private UISprite _mapImage;
    [SerializeField]
    private UILabel _mapNameText;
    [SerializeField]
    private UILabel _roundText;
    [SerializeField]
    private UISprite _mapDifficulty;
    [SerializeField]
    private Panel_Report _reportPanel;
    [SerializeField]
    private Panel_PartyTentMaking _partyTentPanel;
    [SerializeField]
    private Panel_SelectPet _selectPetPanel;
    [SerializeField]
    private Panel_Occupation _occupationPanel;
    [SerializeField]
    private Panel_Progress _progressPanel;
    [SerializeField]
    private Panel_SwitchPoint _switchPointPanel;
    [SerializeField]
    private BonusTime _bonusTime;
    [SerializeField]
    private UITexture _badgeSprite;
    [SerializeField]
    private UISprite _whiteOutSprite;
    [SerializeField]
    private GameObject _skipCreditsBtn;
    [SerializeField]
    public MatchingTimer matchingTimer;
    [SerializeField]
    public Panel_RoundResult roundResultPanel;
    public GameObject NNNSpeedPanel;
    public GameObject[] NNNSpeedStack;
    /// <summary>
    /// skills, skillTimers and maxCoolTimes each have exactly two entries, so any skill index
    /// shared across them must be 0 or 1.
    /// </summary>
    private ResourceSkill[] skills = new ResourceSkill[2];
    private ResourceSkill oneshotSkill;
    /// <summary>
    /// ObscuredInt keeps its value encoded in memory. The explicit cast wraps the plain literal 1
    /// as the starting count.
    /// </summary>
    private ObscuredInt _oneshotSkillCount = (ObscuredInt)1;
    private int macroCount;
    private float lastClickTerm;
    private float lastSkillAt;
    private bool _enableController = true;
    private bool _enableSkillBtn = true;
    /// <summary>
    /// Eight entries, so valid player indexes are 0 to 7.
    /// </summary>
    private bool[] _playerMute = new bool[8];
    private bool _isDuringEffect;
    private bool _duringCredits;
    private bool _mustLeaveAtResult;
    private bool _showGrayscale;
    private bool _duringCameraMoveEffect;
    private float _raceLastRefreshAt;
    private bool _kickAlert;
    private int _observeTargetIndex;
    public int lastMacroSlot;
    public List<Vector2> catchSwitchPos = new List<Vector2>();
    public Vector2 catchEscapePos;
    private int _catchSwitchIdx;
    private bool _kickVoteAnswered;
    private bool _isCameraWalking;
    private float _fCameraWalkingTimePassed;
    private Vector3 _cameraWalkingFrom;
    private Vector3 _cameraWalkingDest;
    private float _cameraWalkingTime;
    private bool _isZoom;
    private float _zoomValue;
    private float _zoomDuration = -1f;
    private int _sight = 200;
    public bool tweenStart;
    private static Scene_Game _singleton;
    [HideInInspector]
    public MyPlayerUnit player;
    public Terrain2D terrain;
    public GameObject mapObjects;
    public GameObject playerPrefab;
    public GameObject myPlayerPrefab;
    public GameObject npcPrefab;
    public GameObject petPrefab;
    public GameObject tinyFishPrefab;
    public GameObject damagePrefab;
    public UIPanel inGamePanel;
    public UIPanel rpgPanel;
    public UIPanel commonPanel;
    public GameObject rpgTopLeft;
    public GameObject rpgTopRight;
    public GameObject rpgTop;
    public Panel_RespawnAooni respawnAooni;
    public GameObject panel_dead;
    public GameObject panel_injury;
    public GameObject panel_respawnSuccess;
    public GameObject panel_medicSuccess;
    public Panel_ZombieTrigger zombieTrigger;
    public Defense2Score defense2Score;
    public Panel_Defense2Stage defense2Stage;
    public FollowCamera followCamera;
    public Rect curCameraRect;
    public UIPanel upgradePanel;
    public NPCDialog npcDialog;
    public UILabel mapNameLabel;
    public UISprite dpadSprite;
    public UISprite dpadCtrlSprite;
    public UIImageButton[] skillButtons;
    public UISprite[] skillButtonGauges;
    public UILabel[] skillLevels;
    public UI2DSprite[] skillButtonIcons;
    /// <summary>
    /// Both timer arrays start every entry at -1 rather than 0.
    /// </summary>
    private ObscuredFloat[] skillTimers = new ObscuredFloat[2] { -1f, -1f };
    private ObscuredFloat[] maxCoolTimes = new ObscuredFloat[2] { -1f, -1f };
    /// <summary>
    /// Starts at -1, in line with the -1 starting values of the skill timers and _chargeStartAt.
    /// </summary>
    private ObscuredFloat pressTimer = -1f;
    private bool _isPressing;
    private float _chargeStartAt = -1f;
    private bool _canMoveAtCharge;
    /// <summary>
    /// Unlike the other collections here, this list has no initializer and stays null until
    /// something assigns it.
    /// </summary>
    private List<float> _chargingSkillTimeList;
    [SerializeField]
    private GameObject _buffPanel;
    [SerializeField]
    private UIImageButton _specialActionButton;
    [SerializeField]
    private UISprite _actionGauge;
    private float _actionTimer;
    public SpecialActionList specialActionList;
    [SerializeField]
    private UIImageButton _tentButton;
    [SerializeField]
    private UIImageButton _petButton;
    [SerializeField]
    private UIImageButton _screenShotButton;
    public UILabel centerLabel;
    public UISprite centerLabelBg;
    public TweenScale centerLabelTweenScale;
    public TweenAlpha centerLabelTweenAlpha;
    [HideInInspector]
    public float centerLabelTime = -1f;
    public UILabel nameLabel;
    public UILabel modeLabel;
    public GameObject waitingPanel;
    public UIPanel playersPanel;
    public BoxCollider playersPanelParentBoxCollider;
    public TweenPosition playersPanelTweenPosition;
    public TweenAlpha playersPanelTweenAlpha;
    public RoomPlayerLabel[] roomPlayerLabels;
    public GameObject titlePanel;
    public GameObject exitButton;
    public GameObject startGameButton;
    public GameObject makePublicButton;
    public GameObject inviteGameButton;
    public GameObject defense2Mission;
    public UILabel defense2MissionLabel;
    public UIProgressBar defense2Fireman;
    public GameObject roundPanel;
    public UILabel roundLabel;
    public UILabel recordLabel;
    public UI2DSprite criticalSprite;
    public TweenScale criticalSpriteTweenScale;
    public TweenAlpha criticalSpriteTweenAlpha;
    public GameObject timerBonus;
    public UILabel timierBonusLabel;
    public RectTransform threeHeadZombieCanvas;
    public GameObject threeHeadZombieObject;
    public GameObject rankingPanel;
    public UISprite rank;
    public Panel_GameResult gameResultPanel;
    public CircleMask circleMask;
    private float bgmTime;
    /// <summary>
    /// dicUnits and units both hold MovableUnit, but nothing here keeps them in step, so code that
    /// adds or removes a unit must update both. Dictionary.Add throws if a long key is added twice.
    /// </summary>
    public Dictionary<long, MovableUnit> dicUnits = new Dictionary<long, MovableUnit>();
    public List<MovableUnit> units = new List<MovableUnit>();
    /// <summary>
    /// Shot skill units are keyed by long; assigning through the indexer replaces any earlier entry
    /// with the same key.
    /// </summary>
    public Dictionary<long, ShotSkillUnit> shotSkills = new Dictionary<long, ShotSkillUnit>();
    public UISprite warningSprite;
    public TweenPosition warningSpriteTween;
    public Panel_Smell panelSmell;
    public Panel_Smell panelIceSmell;
    public Panel_Smell panelMedic;
    public Panel_Smell panelTargetSmell;
    /// <summary>
    /// ObscuredBool and ObscuredFloat keep these public values encoded in memory. Other code reads
    /// and writes them through the implicit conversions.
    /// </summary>
    public ObscuredBool zombieLight = (ObscuredBool)false;
    public ObscuredFloat shotDelay = (ObscuredFloat)1.5f;
    /// <summary>
    /// These PathologicalGames SpawnPool fields are hidden from the inspector and not initialized
    /// here, so they stay null until code assigns them.
    /// </summary>
    [HideInInspector]
    public SpawnPool poolShotSkillUnit;
    [HideInInspector]
    public SpawnPool poolSprites;
    [HideInInspector]
    public SpawnPool poolMapObjects;
    [HideInInspector]
    public SpawnPool poolChatBalloons;
    [HideInInspector]
    public SpawnPool poolAnimator;
    [HideInInspector]
    public SpawnPool poolUnitEffect;
    public GameObject macroPanel;
    public UILabel macroSlotName;
    public UILabel[] macroButtons;
    public float[] macroPushedAts;
    public GameObject beforeMacroSlotButton;
    public GameObject NextMacroSlotButton;
    public UISprite zombieAttackSprite;
    public GameObject customExitButton;
    public UISprite[] wayButton;
    public Canvas worldCanvas;
    private bool _observerMode;
    private List<Scene_Game.Couple> coupleList = new List<Scene_Game.Couple>();
    [SerializeField]
    private GameObject heartParticle;
    /// <summary>
    /// The 7 is only the starting capacity; the list grows past it if more entries are added.
    /// </summary>
    private List<Scene_Game.OldItemTile> oldInvisibleWalls = new List<Scene_Game.OldItemTile>(7);
    private Terrain2D.ItemTile invisibleWall;
    [SerializeField]
    private UISprite _respawnAooniText;
    [SerializeField]
    private UISprite _deadText;
    [SerializeField]
    private UISprite _revivalText;
    [SerializeField]
    private UISprite _awesomepieceText;
    [SerializeField]
    private UISprite _bonusText;
    [SerializeField]
    private UISprite _timeText;
    [SerializeField]
    private UISprite _sirenText1;
    [SerializeField]
    private UISprite _sirenText2;
    [SerializeField]
    private UISprite _stageText;
    [SerializeField]
    private UISprite _stageInfoText;
    [SerializeField]
    private UISprite _recoveryText;
    [SerializeField]
    private UISprite _injuryText;
    public GameObject bombEffectPrefab;
    private bool inCircle;
}
