/*
 * Supplies one shared holder of audio keys and lazily loaded UI resources. The string constants
 * are keys for background music and sound effects. The instance comes from get(), and Clear()
 * swaps in a fresh one. Each atlas getter loads a GameObject through Utility.LoadResource on first
 * use, keeps it in a private field and returns its UIAtlas component on every call. Some atlas
 * paths are built from Localizer.LocalizingPath() and the nation short name. Materials load
 * through Resources.Load. AddSound registers a clip with AudioController under an ID, and
 * GetSprite loads a sprite by folder and file name.
 */
using UnityEngine;

public class DataManager
{
    /// <summary>
    /// Each background-music key holds exactly its own constant name as its value, so the
    /// identifier and the string read the same wherever either is searched for.
    /// </summary>
    public const string BGM_AOONI = "BGM_AOONI";
    public const string BGM_INGAME = "BGM_INGAME";
    public const string BGM_MAIN = "BGM_MAIN";
    public const string BGM_SHOP = "BGM_SHOP";
    public const string BGM_TREASURE = "BGM_TREASURE";
    public const string BGM_EVENT = "BGM_EVENT";
    public const string BGM_ONE_VS_ONE_2 = "BGM_ONE_VS_ONE_2";
    public const string BGM_BONUS = "BGM_BONUS";
    public const string BGM_INFECTION = "BGM_INFECTION";
    public const string BGM_BOSS = "BGM_BOSS";
    public const string BGM_XMAS = "BGM_XMAS";
    public const string BGM_CLUB = "BGM_CLUB";
    public const string BGM_CLUB_CHASE = "BGM_CLUB_CHASE";
    public const string BGM_EP2_BOSS_FAST = "BGM_EP2_BOSS_FAST";
    public const string BGM_EP2_BOSS_SLOW = "BGM_EP2_BOSS_SLOW";
    public const string BGM_MOVING_ELEVATOR = "BGM_MOVING_ELEVATOR";
    public const string BGM_PLAZA = "BGM_PLAZA";
    public const string BGM_EP3_STAGE1 = "BGM_EP3_STAGE1";
    public const string BGM_EP3_STAGE2 = "BGM_EP3_STAGE2";
    public const string BGM_EP3_STAGE3 = "BGM_EP3_STAGE3";
    public const string BGM_EP3_STAGE4 = "BGM_EP3_STAGE4";
    public const string BGM_EP3_ENDING = "BGM_EP3_ENDING";
    public const string BGM_CREDITS = "BGM_CREDITS";
    public const string BGM_AQUA = "BGM_AQUA";
    public const string BGM_XMAS_NEW = "BGM_XMAS_NEW";
    public const string BGM_NNN = "BGM_NNN";
    public const string BGM_EXTRA1_STAGE = "BGM_EXTRA1_STAGE";
    public const string BGM_EXTRA1_BOSS = "BGM_EXTRA1_BOSS";

    /// <summary>
    /// In this first sound-effect group, each value again equals its constant name.
    /// </summary>
    public const string SE_BUY_SKIN = "SE_BUY_SKIN";
    public const string SE_EXPLOSION_ZOMBIE = "SE_EXPLOSION_ZOMBIE";
    public const string SE_OCCUPATION = "SE_OCCUPATION";
    public const string SE_DESTROY_SWITCH = "SE_DESTROY_SWITCH";
    public const string SE_CHANGE_BARREL = "SE_CHANGE_BARREL";
    public const string SE_CHANGE_HUMAN = "SE_CHANGE_HUMAN";
    public const string SE_GAIN_ITEMBOX = "SE_GAIN_ITEMBOX";
    public const string SE_HUMAN_USEITEM = "SE_HUMAN_USEITEM";
    public const string SE_ZOMBIE_SCREAM = "SE_ZOMBIE_SCREAM";
    public const string SE_ZOMBIE_ATTACK = "SE_ZOMBIE_ATTACK";
    public const string SE_OCCUPATION2 = "SE_OCCUPATION2";
    public const string SE_SWORD_ATTACK = "SE_SWORD_ATTACK";
    public const string SE_SWORD_HIT = "SE_SWORD_HIT";
    public const string SE_CHEERLEADER_ATTACK = "SE_CHEERLEADER_ATTACK";
    public const string SE_CHEERLEADER_BUFF = "SE_CHEERLEADER_BUFF";
    public const string SE_DJ_SKILL = "SE_DJ_SKILL";
    public const string SE_HARLEYQUINN_0 = "SE_HARLEYQUINN_0";
    public const string SE_HARLEYQUINN_1 = "SE_HARLEYQUINN_1";
    public const string SE_HARLEYQUINN_BANISH = "SE_HARLEYQUINN_BANISH";
    public const string SE_JOKER_BERSERK = "SE_JOKER_BERSERK";
    public const string SE_SAMUEL_CHOP = "SE_SAMUEL_CHOP";
    public const string SE_SAMUEL_STRAIGHT = "SE_SAMUEL_STRAIGHT";
    public const string SE_BRIDGE_DISTROY = "SE_BRIDGE_DISTROY";
    public const string SE_THREEGUARD_COMING = "SE_THREEGUARD_COMING";
    public const string SE_THREEGUARD_WAIL = "SE_THREEGUARD_WAIL";
    public const string SE_SWITCH_ON = "SE_SWITCH_ON";
    public const string SE_DJ_DESTROY = "SE_DJ_DESTROY";
    public const string SE_DJ_START = "SE_DJ_START";
    public const string SE_FIRSTBLOOD_ATTACK = "SE_FIRSTBLOOD_ATTACK";
    public const string SE_SAMUEL_BREAK_GROUND = "SE_SAMUEL_BREAK_GROUND";
    public const string SE_SAMUEL_DESTROY = "SE_SAMUEL_DESTROY";
    public const string SE_SAMUEL_POWERUP = "SE_SAMUEL_POWERUP";
    public const string SE_BOOOO = "SE_BOOOO";
    public const string SE_JELLYBOIL = "SE_JELLYBOIL";
    public const string SE_MOSQUITO = "SE_MOSQUITO";
    public const string SE_ARCHER_BACKSTEP = "SE_ARCHER_BACKSTEP";
    public const string SE_CABINET = "SE_CABINET";
    public const string SE_CANNOT_SKILL = "SE_CANNOT_SKILL";
    public const string SE_HEROES1_BOSS_JUMP = "SE_HEROES1_BOSS_JUMP";
    public const string SE_HEROES1_BOSS_LAND = "SE_HEROES1_BOSS_LAND";
    public const string SE_HITMAN_SHOT = "SE_HITMAN_SHOT";
    public const string SE_HITMAN_STRONG = "SE_HITMAN_STRONG";
    public const string SE_HITMAN_WEAK = "SE_HITMAN_WEAK";
    public const string SE_RANGER_CRI_ATTACK = "SE_RANGER_CRI_ATTACK";
    public const string SE_RANGER_SHOT = "SE_RANGER_SHOT";
    public const string SE_RANGER_SLOW_ATTACK = "SE_RANGER_SLOW_ATTACK";
    public const string SE_SLOW_PLAYER = "SE_SLOW_PLAYER";
    public const string SE_TELEPORT_APPEAR = "SE_TELEPORT_APPEAR";
    public const string SE_TELEPORT_BANISH = "SE_TELEPORT_BANISH";
    public const string SE_ZOMBIE_REQUID_DROP = "SE_ZOMBIE_REQUID_DROP";
    public const string SE_ZOMBIE_REQUID_SHOT = "SE_ZOMBIE_REQUID_SHOT";
    public const string SE_BBOING = "SE_BBOING";
    public const string SE_GLASSBREAK = "SE_GLASSBREAK";
    public const string SE_QUESTION = "SE_QUESTION";
    public const string SE_RANGER_CHARGE = "SE_RANGER_CHARGE";
    public const string SE_RANGER_FINAL_SHOT = "SE_RANGER_FINAL_SHOT";
    public const string SE_SURPRISE = "SE_SURPRISE";
    public const string SE_YYBOOM_ARROWBOOM = "SE_YYBOOM_ARROWBOOM";
    public const string SE_YYBOOM_ARROWFIRE = "SE_YYBOOM_ARROWFIRE";
    public const string SE_YYBOOM_BOOM = "SE_YYBOOM_BOOM";
    public const string SE_YYBOOM_BOOMBOOM = "SE_YYBOOM_BOOMBOOM";
    public const string SE_YYBOOM_FIRE = "SE_YYBOOM_FIRE";
    public const string SE_YYBOOM_FLYAWAY = "SE_YYBOOM_FLYAWAY";
    public const string SE_SELETION_ZOMBIE = "SE_SELETION_ZOMBIE";
    public const string SE_VICTORY = "SE_VICTORY";
    public const string SE_ZOMBIE_DEATH = "SE_ZOMBIE_DEATH";
    public const string SE_ZOMBIE_RESPAWN = "SE_ZOMBIE_RESPAWN";
    public const string SE_TOUCH_HEART = "SE_TOUCH_HEART";
    public const string SE_HEART_DEFAULT = "SE_HEART_DEFAULT";
    public const string SE_HEART_FAST = "SE_HEART_FAST";
    public const string SE_GET_MONEY_1 = "SE_GET_MONEY_1";
    public const string SE_GET_MONEY_2 = "SE_GET_MONEY_2";
    public const string SE_SIREN = "SE_SIREN";

    /// <summary>
    /// From here on, many values no longer match their constant names. For example,
    /// SE_TARGET_ARROW_POW holds "Target_arrow_pow". Anything matched at runtime compares the
    /// value, so use the value when tracing a sound.
    /// </summary>
    public const string SE_TARGET_ARROW_POW = "Target_arrow_pow";
    public const string SE_TARGET_CHAIR = "Target_chair";
    public const string SE_TARGET_SYRINGE = "Target_syringe";
    public const string SE_NPC_BOMB_BEGIN = "NPC_Bomb_begin";
    public const string SE_MASTER_CHANGE = "Master_Change";
    public const string SE_BROKE_WONDOW = "Broke_window";
    public const string SE_GOOD_SIGNAL = "Good_signal";
    public const string SE_BAD_SIGNAL = "Bad_signal";
    public const string SE_PRISON_BREAK = "Prison_break";
    /// <summary>
    /// These keys, and SE_MEDIC, go back to values that equal their names, even though they sit
    /// among keys that don't.
    /// </summary>
    public const string SE_END_ATTACK_1 = "SE_END_ATTACK_1";
    public const string SE_END_ATTACK_2 = "SE_END_ATTACK_2";
    public const string SE_END_JUMP = "SE_END_JUMP";
    public const string SE_END_LAND = "SE_END_LAND";
    public const string SE_END_WAIL = "SE_END_WAIL";
    public const string SE_MEDIC = "SE_MEDIC";

    public const string SE_BACK_ATTACK = "Back_Attack";
    public const string SE_BREAK_GLASS = "Break_glass";
    public const string SE_DING = "Ding";
    public const string SE_PPUNG_HAMMER = "Ppung_hammer";
    public const string SE_SAVE = "SE_SAVE";
    public const string SE_WARNING = "Warning";

    public const string SE_CEILING_BREAK = "Ceiling_break";
    public const string SE_LAB_RESEARCHER_MUSCLE = "Lab_researcher_muscle";
    public const string SE_SCHOOLMASTER_POWER = "SchoolMaster_power";

    public const string SE_SHOCK = "SE_SHOCK";
    public const string SE_SHOCK_AOONI = "SE_SHOCK_AOONI";
    
    /// <summary>
    /// These values mix upper and lower case ("SE_countdown"), so a case-sensitive lookup must use
    /// this exact spelling.
    /// </summary>
    public const string SE_COUNTDOWN = "SE_countdown";
    public const string SE_DOOR_2 = "SE_door_2";

    public const string SE_ICE_START = "Ice_start";
    public const string SE_ICE_END = "Ice_end";

    public const string SE_RACE_START = "SE_RACE_START";
    public const string SE_RACE_COUNT_123 = "SE_RACE_COUNT_123";

    public const string SE_SKILL_BOW = "Skill_Bow";
    /// <summary>
    /// The value here is "Shot_arrow_pow", and the value, not this constant's name, is what a
    /// lookup keyed on it would match.
    /// </summary>
    public const string SE_SHOW_ARROW_POW = "Shot_arrow_pow";
    public const string SE_SHOT_CHAIR = "Shot_chair";
    public const string SE_SHOT_FIRE = "Shot_fire";
    public const string SE_SHOT_SYRINGE = "Shot_syringe";
    public const string SE_COKE_BOMB = "Coke_bomb";
    public const string SE_PPUNG_HAMMER_SWING = "Ppung_hammer_swing";
    public const string SE_NPC_REVIVAL = "NPC_revival";
    public const string SE_NPC_SPAWN = "NPC_spawn";
    public const string SE_NPC_BOMB = "NPC_Bomb";

    public const string SE_SUMMON_MOUSE = "Summon_mouse";
    public const string SE_SUMMON_WONSI = "Summon_wonsi";
    public const string SE_ZOMBIE_DASH = "SE_zombie_dash";
    public const string SE_WITCH_JUMP = "Witch_jump";
    public const string SE_WITCH_LAND = "Witch_land";
    public const string SE_WITCH_LAND_ATTACK = "Witch_land_attack";

    /// <summary>
    /// Static slot shared by every caller. The constructor, get() and Clear() all write it, and
    /// everything else reaches the instance fields through it.
    /// </summary>
    static DataManager singleton;

    /// <summary>
    /// The constructor is private, so instances can only be made inside this class. It stores
    /// itself in the static slot, which means both get() and Clear() leave singleton pointing at
    /// the object they just built.
    /// </summary>
    private DataManager()
    {
        singleton = this;
    }

    /// <summary>
    /// The first call creates the instance, and later calls return that same object until Clear()
    /// replaces it.
    /// </summary>
    public static DataManager get()
    {
        if (singleton == null)
            singleton = new DataManager();
        return singleton;
    }
    /// <summary>
    /// Clear() builds a fresh instance whose cache fields all start null, so the next access to any
    /// atlas or material getter loads it again. References that callers already took from the old
    /// instance stay as they were.
    /// </summary>
    static public void Clear()
    {
        singleton = new DataManager();
    }

    /// <summary>
    /// Holds the loaded GameObject, not the UIAtlas. The getter calls GetComponent&lt;UIAtlas&gt;()
    /// on it on every read.
    /// </summary>
    GameObject _medalAtlas;
    public UIAtlas medalAtlas
    {
        get
        {
            // The comparison with null uses Unity's object equality, so a destroyed GameObject
            // also counts as null and triggers a reload. If the load yields nothing, or something
            // that isn't a GameObject, the "as" cast gives null, and the GetComponent call below
            // then throws NullReferenceException.
            if (_medalAtlas == null) _medalAtlas = Utility.LoadResource("Atlases/MedalAtlas", typeof(GameObject), true /*bCaching*/) as GameObject;
            return _medalAtlas.GetComponent<UIAtlas>();
        }
    }

	GameObject _buffsAtlas;
    public UIAtlas buffsAtlas
    {
        get
        {
            if (_buffsAtlas == null) _buffsAtlas = Utility.LoadResource("Atlases/BuffsAtlas", typeof(GameObject), true /*bCaching*/) as GameObject;
			return _buffsAtlas.GetComponent<UIAtlas>();
        }
    }

	GameObject _emblemAtlas;
    public UIAtlas emblemAtlas
    {
        get
        {
            if (_emblemAtlas == null) _emblemAtlas = Utility.LoadResource("Atlases/Emblem_Atlas", typeof(GameObject), true /*bCaching*/) as GameObject;
			return _emblemAtlas.GetComponent<UIAtlas>();
        }
    }

	GameObject _cashItemAtlas;
	public UIAtlas cashItemAtlas
	{
		get
		{
			// The path is prefixed by Localizer.LocalizingPath(), so which folder is loaded
			// depends on localization at the first access. After that, the cached GameObject is
			// reused until Clear(), even if the localization path changes later.
			if (_cashItemAtlas == null) _cashItemAtlas = Utility.LoadResource(Localizer.LocalizingPath() + "Atlases/CashItemAtlas", typeof(GameObject), true /*bCaching*/) as GameObject;
			return _cashItemAtlas.GetComponent<UIAtlas> ();
		}
	}
	
    GameObject _clanMarkAtlas;
	public UIAtlas clanMarkAtlas
    {
        get
        {
			if (_clanMarkAtlas == null) _clanMarkAtlas = Utility.LoadResource("Atlases/ClanMarkAtlas", typeof(GameObject), true /*bCaching*/) as GameObject;
			return _clanMarkAtlas.GetComponent<UIAtlas>();
        }
    }

	GameObject _newEmblemAtlas;
	public UIAtlas newEmblemAtlas
	{
		get
		{
			if (_newEmblemAtlas == null) _newEmblemAtlas = Utility.LoadResource("Atlases/NewEmblem_Atlas", typeof(GameObject), true /*bCaching*/) as GameObject;
			return _newEmblemAtlas.GetComponent<UIAtlas>();
		}
	}

	GameObject _gameSettingAtlas;
	public UIAtlas gameSettingAtlas
	{
		get
		{
			if (_gameSettingAtlas == null) _gameSettingAtlas = Utility.LoadResource("Atlases/GameSettingAtlas", typeof(GameObject), true /*bCaching*/) as GameObject;
			return _gameSettingAtlas.GetComponent<UIAtlas>();
		}
	}

    GameObject _collectionAtlas;
	public UIAtlas collectionAtlas
    {
        get
        {
            if (_collectionAtlas == null) _collectionAtlas = Utility.LoadResource("Atlases/ReviseCollection", typeof(GameObject), true /*bCaching*/) as GameObject;
            return _collectionAtlas.GetComponent<UIAtlas>();
        }
    }

	GameObject _imageTextAtlas;
	public UIAtlas imageTextAtlas
	{
		get
		{
			// The localization prefix is concatenated into the format string first, and only then
			// is {0} filled with the nation short name. For example, if the prefix were "L/" and
			// the short name "XY", the path loaded would be "L/Atlases/ImageTextAtlas_XY".
			if (_imageTextAtlas == null) _imageTextAtlas = Utility.LoadResource(string.Format(Localizer.LocalizingPath() + "Atlases/ImageTextAtlas_{0}", Global.GlobalManager.Get().NationShortName()), typeof(GameObject), true) as GameObject;
			return _imageTextAtlas.GetComponent<UIAtlas>();
		}
	}

    GameObject _DF2_EP1;
    public UIAtlas DF2_EP1
    {
        get
        {
            // The same prefix-plus-nation pattern as imageTextAtlas, with the "EP1_" stem. This is
            // also true for the EP2 and EP3 getters below.
            if (_DF2_EP1 == null)
                _DF2_EP1 = Utility.LoadResource(string.Format(Localizer.LocalizingPath() + "Atlases/EP1_{0}", Global.GlobalManager.Get().NationShortName()), typeof(GameObject), true /*bCaching*/) as GameObject;
            return _DF2_EP1.GetComponent<UIAtlas>();
        }
    }

    GameObject _DF2_EP2;
    public UIAtlas DF2_EP2
    {
        get
        {
            if (_DF2_EP2 == null)
                _DF2_EP2 = Utility.LoadResource(string.Format(Localizer.LocalizingPath() + "Atlases/EP2_{0}", Global.GlobalManager.Get().NationShortName()), typeof(GameObject), true /*bCaching*/) as GameObject;
            return _DF2_EP2.GetComponent<UIAtlas>();
        }
    }

    GameObject _DF2_EP3;
    public UIAtlas DF2_EP3
    {
        get
        {
            if (_DF2_EP3 == null)
                _DF2_EP3 = Utility.LoadResource(string.Format(Localizer.LocalizingPath() + "Atlases/EP3_{0}", Global.GlobalManager.Get().NationShortName()), typeof(GameObject), true) as GameObject;
            return _DF2_EP3.GetComponent<UIAtlas>();
        }
    }

    /// <summary>
    /// Material caches return the asset itself rather than a component. If Resources.Load finds
    /// nothing, or the cast fails, the getter returns null and the field stays null, so the next
    /// read tries the load again.
    /// </summary>
    Material mMaterial2D;
    public Material material2D
    {
        get
        {
            if (mMaterial2D == null)
                mMaterial2D = Resources.Load("Effect/Materials/2D", typeof(Material)) as Material;
            return mMaterial2D;
        }
    }

    Material mMaterial2DDepth1;
    public Material material2DDepth1
    {
        get
        {
            // Same lazy pattern as material2D, for the "2Ddepth1" material.
            if (mMaterial2DDepth1 == null)
                mMaterial2DDepth1 = Resources.Load("Effect/Materials/2Ddepth1", typeof(Material)) as Material;
            return mMaterial2DDepth1;
        }
    }

    Material mChatBalloon;
    public Material materialChatBalloon
    {
        get
        {
            // Same lazy pattern for the chat balloon material. Like the other two material
            // getters, it does not go through Utility.LoadResource.
            if (mChatBalloon == null)
                mChatBalloon = Resources.Load("Effect/Materials/2DChatBalloon", typeof(Material)) as Material;
            return mChatBalloon;
        }
    }

    /// <summary>
    /// Loads the clip at path, adds it to category under audioID, and sets the loop mode on the
    /// item that AddToCategory returns. When loop is true, the mode is LoopSubitem; when it is
    /// false (the default), the mode is DoNotLoop. The loaded clip is passed on even if the "as
    /// AudioClip" cast produced null.
    /// </summary>
    void AddSound(AudioCategory category, string path, string audioID, bool loop = false)
    {
		AudioController.AddToCategory(category, Utility.LoadResource(path, typeof(AudioClip), true /*bCaching*/) as AudioClip, audioID).Loop = loop ? AudioItem.LoopMode.LoopSubitem : AudioItem.LoopMode.DoNotLoop;
    }

    /// <summary>
    /// Builds the path "SpriteAtlases/{path}/{fileName}" and loads it as a Sprite. For example,
    /// path "Icons" and fileName "Coin" give "SpriteAtlases/Icons/Coin". Unlike the atlas getters,
    /// there is no field here, so any reuse comes from the caching flag passed to
    /// Utility.LoadResource. If the loaded object is not a Sprite, the cast returns null.
    /// </summary>
    public Sprite GetSprite(string path, string fileName)
    {
        Sprite sprite = Utility.LoadResource(string.Format("SpriteAtlases/{0}/{1}", path, fileName), typeof(Sprite), true /*bCaching*/) as Sprite;
        return sprite;
    }
}
