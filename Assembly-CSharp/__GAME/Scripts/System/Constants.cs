/*
 * Central table of compile-time ids, string keys, asset names and color palettes, plus small
 * static checks that sort those ids into groups. Most members are consts grouped by topic into
 * nested classes, and most checks are plain comparisons against those consts. Three Mode checks
 * instead read per-mode flags from GameManager's login result, and the Scene check reads Unity's
 * active scene. A few static fields (the run-time switches, the color tables, GAS_ITEMS) can be
 * reassigned, so their values depend on whoever writes them last. Several outer constants alias
 * nested ones (KEY_* to Key, ACCOUNT_TYPE_* to AccountType), so editing the nested value changes
 * both names at once.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Nothing here is instantiated; every member is static or const, and C# copies each const value
/// into its uses at compile time.
/// </summary>
public class Constants
{
	public const int TILE_SIZE = 32;
	public const string LESIA_MAP_HEADER_SYMBOL = "LesiaMap_ByGaltavan";
	public const int LESIA_MAP_HEADER_VERSION = 1;
	public const uint LESIA_MAP_HEADER_KEY = 2442277906u;
	public const int DEFAULT_SERVER_PORT = 8283;
	public const int DEFAULT_LOGIN_SERVER_PORT = 8233;
	public const float KICK_OUT_TIMER = 0.5f;
	public const string TONGKENI_UPDATE_URL_PREFIX = "http://web.patch-server.example/updates_3/";
	public const string AKAMAI_UPDATE_URL_PREFIX = "http://cdn.patch-server.example/updates_3/";
	public const int MAX_LEVEL = 100;
	public const int MAX_CLAN_LEVEL = 15;
	public const int CLAN_ROOM_ID = -5000;
	/// <summary>
	/// Differs from Key.GAS_EVENT only by the trailing underscore, so the two strings are not
	/// interchangeable in lookups or comparisons.
	/// </summary>
	public const string GAS_EVENT_HEADER = "gasEvent_";

	/// <summary>
	/// These switches are static fields, not consts, so the values shown are only the startup
	/// defaults and any code may reassign them at run time; readers always see the latest
	/// assignment.
	/// </summary>
	public static bool DEVELOPMENT_MODE = false;
	/// <summary>
	/// UPDATE_URL_PREFIX reads this field on every access, so changing it after startup changes
	/// which prefix later reads return.
	/// </summary>
	public static bool USE_AKAMAI = true;
	public static bool LOG = false;
	public static bool USE_ONLY_ASSETBUNDLE = true;
	public static bool USE_XIGNCODE = true;
	public static bool ONESTORE = false;

	/// <summary>
	/// Holds the word itself as a key-like string, unlike TARGET_VERSION, which holds a dotted
	/// version number.
	/// </summary>
	public const string VERSION = "VERSION";
	public const string TARGET_VERSION = "2.2.2";
	public const string XML_PATH = "Data/*";

	/// <summary>
	/// Asset names are whole words, except ASSET_ITEM, which alone ends with an underscore.
	/// </summary>
	public const string ASSET_GAMEDATA = "gamedata";
	public const string ASSET_UNIT = "unit";
	public const string ASSET_ITEM = "item_";
	public const string ASSET_MAP = "map";
	public const string ASSET_SKILL = "skill";
	public const string ASSET_CLAN_MARK = "clanmark";
	public const string ASSET_ITEM_TILE = "itemtile";
	public const string ASSET_EMBLEM_GUIDE = "emblemguide";
	public const string ASSET_LAB = "lab";
	public const string ASSET_GAMEMODE = "gamemode";
	public const string ASSET_COLLECTION = "collection";
	public const string ASSET_PATTERN = "pattern";
	public const string ASSET_TUTORIAL = "tutorial";
	public const string ASSET_UPGRADE = "upgrade";
	public const string ASSET_ATTENDANCE = "attendance";

	/// <summary>
	/// These aliases take their strings from Constants.Key, so they always equal those keys;
	/// KEY_GUEST_ID_CONFIRMED, KEY_PLAYER_GUID, KEY_ZH_ID and KEY_FIRST_PLAY carry their own
	/// literals and have no counterpart in Key.
	/// </summary>
	public const string KEY_ID = Key.USER_ID;
	public const string KEY_PASSWORD = Key.PASSWORD;
	public const string KEY_GUEST_ID = Key.GUEST_USER_ID;
	public const string KEY_GUEST_ID_CONFIRMED = "GUEST_USER_ID_CONFIRMED";
	public const string KEY_PLAYER_GUID = "PLAYER_GUID";
	public const string KEY_ZH_ID = "ZH_ID";
	public const string KEY_FIRST_PLAY = "FIRST_PLAY";
	/// <summary>
	/// Resolves to Key.TERMS_AGREE, whose string is the mixed-case "TermsAgree", not the upper-case
	/// form the field name suggests.
	/// </summary>
	public const string KEY_AGREE_TERMS = Key.TERMS_AGREE;
	public const string KEY_AUTO_LOGIN = Key.USE_AUTOLOGIN;
	public const string KEY_LATEST_LOGIN_TYPE = Key.LAST_ACCOUNT_TYPE;

	/// <summary>
	/// Same ints as AccountType: ZH 0, GPGS 1, FB 2, GC 3, GUEST 4, so either name can be used in a
	/// comparison or a switch, but not both as separate case labels.
	/// </summary>
	public const int ACCOUNT_TYPE_ZH = AccountType.ZH;
	public const int ACCOUNT_TYPE_GPGS = AccountType.GOOGLE;
	public const int ACCOUNT_TYPE_FB = AccountType.FACEBOOK;
	public const int ACCOUNT_TYPE_GC = AccountType.GAMECENTER;
	public const int ACCOUNT_TYPE_GUEST = AccountType.GUEST;

	public const string PLATFORM_ANDROID = "Android";
	public const string UNKNOWN = "n/a";

	public const string ONESTORE_APPID = "YOUR_ONESTORE_APPID";
	public const string ADMOB_BANNER_ID = "YOUR_ADMOB_BANNER_ID";
	public const string ADMOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public const string ADMOB_IOS_BANNER_ID = "YOUR_ADMOB_IOS_BANNER_ID";

    /// <summary>
    /// Thirty entries, each with alpha 255, so valid indexes run from 0 to 29 and index 30 throws
    /// IndexOutOfRangeException; being a public static array, its elements can be overwritten at
    /// run time.
    /// </summary>
    public static UnityEngine.Color32[] ClanMarkColors = new UnityEngine.Color32[]
    {
        new UnityEngine.Color32(131, 24, 24, 255),
		new UnityEngine.Color32(173, 31, 31, 255),
		new UnityEngine.Color32(217, 39, 39, 255),
		new UnityEngine.Color32(131, 60, 24, 255),
		new UnityEngine.Color32(173, 78, 31, 255),
		new UnityEngine.Color32(217, 98, 39, 255),
		new UnityEngine.Color32(131, 95, 24, 255),
		new UnityEngine.Color32(173, 125, 31, 255),
		new UnityEngine.Color32(217, 157, 39, 255),
		new UnityEngine.Color32(95, 131, 24, 255),
		new UnityEngine.Color32(126, 173, 31, 255),
		new UnityEngine.Color32(158, 217, 39, 255),
		new UnityEngine.Color32(24, 130, 131, 255),
		new UnityEngine.Color32(31, 173, 172, 255),
		new UnityEngine.Color32(39, 216, 217, 255),
		new UnityEngine.Color32(24, 94, 131, 255),
		new UnityEngine.Color32(31, 126, 173, 255),
		new UnityEngine.Color32(39, 157, 217, 255),
		new UnityEngine.Color32(24, 58, 131, 255),
		new UnityEngine.Color32(31, 79, 173, 255),
		new UnityEngine.Color32(39, 97, 217, 255),
		new UnityEngine.Color32(97, 24, 131, 255),
		new UnityEngine.Color32(125, 31, 173, 255),
		new UnityEngine.Color32(159, 97, 217, 255),
		new UnityEngine.Color32(131, 24, 93, 255),
		new UnityEngine.Color32(173, 31, 126, 255),
		new UnityEngine.Color32(217, 39, 156, 255),
		new UnityEngine.Color32(255, 255, 255, 255),
		new UnityEngine.Color32(128, 128, 128, 255),
		new UnityEngine.Color32(0, 0, 0, 255)
	};

	/// <summary>
	/// Twenty-seven entries, each six hexadecimal digits with no leading '#'; valid indexes run
	/// from 0 to 26, and some values repeat, so an entry is identified by its index rather than its
	/// string.
	/// </summary>
	public static string[] NickNameColorCodes = new string[]
	{
		"D6A8A8",
		"FFFF80",
		"40C040",
		"38D038",
		"C6A8A8",
		"A8A8FF",
		"42D042",
		"A8D0A8",
		"D6A8A8",
		"D0A8A8",
		"A8FFA8",
		"D8A8A8",
		"ABFFAB",
		"C2D0A8",
		"FFFE80",
		"C2D0D0",
		"D0D0D0",
		"3BD03B",
		"FFFF80",
		"39D039",
		"D8A8A8",
		"A8FFD0",
		"3FD03F",
		"A8D0FF",
		"D6A8A8",
		"A8D0FF",
		"FFFC80"
	};

	/// <summary>
	/// Jagged array of six rows with lengths 6, 2, 2, 2, 3 and 6, so the inner index must be
	/// checked against its own row: [4][2] is the last entry of row 4, while [1][2] is out of
	/// range.
	/// </summary>
	public static string[][] RareNickColorCodes = new string[][]
	{
		new string[]
		{
			"FF00FF",
			"FFFF00",
			"80E0FF",
			"FF82C8",
			"60FFB4",
			"FF99CC"
		},
		new string[]
		{
			"FF6C9E",
			"80E0FF"
		},
		new string[]
		{
			"FF80FF",
			"FF00FF"
		},
		new string[]
		{
			"F566D8",
			"60FFB4"
		},
		new string[]
		{
			"ACFDFF",
			"FFE682",
			"ACE9FF"
		},
		new string[]
		{
			"00D8D8",
			"FF80FF",
			"FFFF00",
			"FF82C8",
			"FFE682",
			"9CFDFD"
		}
	};

	public static string Inmobi_Key = "YOUR_INMOBI_KEY";

	/// <summary>
	/// Evaluated on every read: it tests the static flag and returns one of two literals that equal
	/// the two *_UPDATE_URL_PREFIX consts above; the getter does not reference those consts, so the
	/// literals here are separate copies of the same text.
	/// </summary>
	public static string UPDATE_URL_PREFIX
	{
		get
		{
			if(Constants.USE_AKAMAI)
			{
				return "http://cdn.patch-server.example/updates_3/";
			}
			else
			{
				return "http://web.patch-server.example/updates_3/";
			}
		}
	}

	public class Path {
		public const string MODE_BUTTON_IMAGE_PATH = "UI/Mode/";
		/// <summary>
		/// One {0} slot: string.Format with 3 gives "mode_button_3", a bare name without
		/// MODE_BUTTON_IMAGE_PATH in front.
		/// </summary>
		public const string MODE_BUTTON_IMAGE_NAME_FORMAT = "mode_button_{0}";
		/// <summary>
		/// Folder and file name in a single format string, e.g. 5 gives "ModeName/mode_name_5".
		/// </summary>
		public const string LOCALIZING_MODE_NAME_IMAGE_PATH = "ModeName/mode_name_{0}";
	}

	public class Localizing {
		public const string LOC_COMMON_PEOPLE = "common_people";
		public const string LOC_COMMON_ROUND = "common_round";
		/// <summary>
		/// Joins two arguments with a single space, e.g. string.Format with 4 and "x" gives "4 x";
		/// unlike its neighbors, it is a pattern rather than a lookup key.
		/// </summary>
		public const string LOC_COMMON_SPECIFIED_NUMBER_OF_PEOPLE = "{0} {1}";
		public const string LOC_GAME_CREATE_ROOM = "game_create_room";
		/// <summary>
		/// The symbol itself, not a key to look up like the other entries.
		/// </summary>
		public const string LOC_GAME_INFINITY = "∞";
		/// <summary>
		/// Need a mode number filled in, e.g. mode 5 gives "game_mode_name_5" and
		/// "game_mode_explain_5".
		/// </summary>
		public const string LOC_GAME_MODE_NAME_format = "game_mode_name_{0}";
		public const string LOC_GAME_MODE_EXPLAIN_format = "game_mode_explain_{0}";
	}

	public class Login {
		public const string CHANNEL_STRING = "채널";
		public const int USER_SAFETY_COUNT = 100;
		public const float CHANNEL_CHANGE_COOLDOWN = 2.5f;
		public const int MAX_LOGIN_FAILED_REQUEST = 10;
	}

	/// <summary>
	/// Lookups use the string value, not the field name, and several differ: LAST_CHANNEL_DOMAIN is
	/// "LAST_CHANNEL", SHOW_SNOW is "SNOW_SNOW_NEW" and VIDE_ADV_COUNT is "VIDEO_ADV_COUNT".
	/// Editing a string means anything stored under the old string is no longer reached through
	/// this field.
	/// </summary>
	public class Key {
        public const string USER_ID = "USER_ID"; 
        public const string PASSWORD = "PASSWORD";
        public const string GUEST_USER_ID = "GUEST_USER_ID";
        public const string LAST_CHANNEL_DOMAIN = "LAST_CHANNEL";
        public const string LAST_CHANNEL_IP = "LAST_CHANNEL_IP";
        public const string BGM = "BGM";
        public const string BGM_VOLUME = "BGM_VOLUME";
		/// <summary>
		/// Separate keys from BGM and BGM_VOLUME, so values saved under them sit alongside the
		/// regular settings without replacing them.
		/// </summary>
		public const string BGM_ONOFF_SAVE_FOR_CUTSCENE = "BGM_ONOFF_SAVE_FOR_CUTSCENE";
		public const string BGM_VOLUME_SAVE_FOR_CUTSCENE = "BGM_VOLUME_SAVE_FOR_CUTSCENE";
        public const string FX = "FX";
        public const string FX_VOLUME = "FX_VOLUME";
        public const string INVITE_ROOM = "INVITE_ROOM";
        public const string FRIEND_REQUEST = "FRIEND_REQUEST";
        /// <summary>
        /// The string carries a "_2" suffix that the field name lacks, so a value stored under
        /// plain "REWARD_AD_HIDE_UNTIL" is not read through this key.
        /// </summary>
        public const string REWARD_AD_HIDE_UNTIL = "REWARD_AD_HIDE_UNTIL_2";
        public const string MACRO_SLOT = "MACRO_SLOT";
        public const string LAST_MACRO_SLOT = "LAST_MACRO_SLOT";
        public const string HIDE_PLAYER_LIST = "HIDE_PLAYER_LIST";
	public const string HIDE_PLAYER_LIST_ANIMATION = "HIDE_PLAYER_LIST_ANIMATION";
        public const string PLAZA_EMBLEM_SHOW = "PLAZA_EMBLEM_SHOW";
        public const string PLAZA_JOIN_MESSAGE = "PLAZA_JOIN_MESSAGE";
        public const string CONTROLLER_CENTER_CIRCLE = "CONTROLLER_CENTER_CIRCLE";
        public const string CHAT_WINDOW_HISTORY_MINIMUM = "CHAT_WINDOW_HISTORY_MINIMUM";
	public const string HIDE_SHADOW = "HIDE_SHADOW";
        public const string LAST_VIDEO_ADV_WATCH = "LAST_VIDEO_ADV_WATCH";
        public const string VIDE_ADV_COUNT = "VIDEO_ADV_COUNT";
        public const string COLLECTION_NEW_COMPLETE = "COLLECTION_NEW_COMPLETE";
        public const string SHOW_SNOW = "SNOW_SNOW_NEW";
        public const string HAVE_UNITY5_PATCHSET = "HAVE_UNITY5_PATCHSET";
        public const string PURCHASE_GIFT_STACK = "PURCHASE_GIFT_STACK";
        public const string LAST_ACCOUNT_TYPE = "LAST_ACCOUNT_TYPE";
        public const string LAST_ACCOUNT_ID = "LAST_ACCOUNT_ID";
        public const string NATION = "NATION";
        public const string LANGUAGE = "LANGUAGE";
        /// <summary>
        /// Each of the three on-screen controls has an X, a Y and a SCALE key, all named by the
        /// same pattern.
        /// </summary>
        public const string CONTROLLER_POS_X = "CONTROLLER_POS_X";
        public const string CONTROLLER_POS_Y = "CONTROLLER_POS_Y";
        public const string CONTROLLER_SCALE = "CONTROLLER_SCALE";
        public const string BUTTON0_POS_X = "BUTTON0_POS_X";
        public const string BUTTON0_POS_Y = "BUTTON0_POS_Y";
        public const string BUTTON0_SCALE = "BUTTON0_SCALE";
        public const string BUTTON1_POS_X = "BUTTON1_POS_X";
        public const string BUTTON1_POS_Y = "BUTTON1_POS_Y";
        public const string BUTTON1_SCALE = "BUTTON1_SCALE";
        public const string ALREADY_JOIN_MEMBER = "ALREADY_JOIN_MEMBER";
        public const string HIGH_END = "HIGH_END";
        public const string USE_HIT_EFFECT = "USE_HIT_EFFECT";
        public const string LAST_LEVEL = "LAST_LEVEL";
        public const string USE_AUTOLOGIN = "USE_AUTOLOGIN";
		public const string IOS_PRESENT_ENABLED = "iOS_Present_Enabled"; // iOS 하위호환 코드
		/// <summary>
		/// From here on, many strings are mixed case or camelCase even where the field name is
		/// upper case; the exact string is what has to match.
		/// </summary>
		public const string BESTFRIEND_EVENT_ENABLE = "BestFriend_Event_Enabled";
		/// <summary>
		/// Its string shares no words with the field name, so searching for one will not turn up
		/// the other.
		/// </summary>
		public const string BESTFRIEND_WAITING_FOR_ACCEPT = "MILITARY_CROCODILE";
		public const string USING_SENTRY_CACHE = "USING_SENTRY_CACHE";
		public const string COUPLE_ENABLED = "Couple_Enabled";
		public const string LADDER_ENABLED = "Ladder_Enabled";
		public const string CLAN_ROOM_ENABLED = "Clan_Room_Enabled";
		public const string PET_ENABLED = "Pet_Enabled";
		public const string PLAZA_ENABLED = "Plaza_Enabled"; // 이전호환성을 위해서 이 키 값을 쓴다. plaza item buyable에 쓰이고 있었다.

		public const string DEFENSE_ENABLED = "Defense_Enabled";

	public const string DEFENSE2_COUNT = "Defense2_Count";
        /// <summary>
        /// USE_NEWMOVEPACKET and USE_NEWMOVEPACKET2 are distinct strings, so each flag is stored
        /// and read on its own.
        /// </summary>
        public const string USE_NEWMOVEPACKET = "useNewMovePacket";
        public const string USE_NEWMOVEPACKET2 = "useNewMovePacket2";
        public const string SELFATTACKED = "selfAttacked";
        public const string USE_AUTOMOVE = "useAutoMove";
        public const string USE_NEW_DF2_EP3_STAGE1 = "useNewDF2EP3Stage1";
        public const string USE_DF2_DIE_EFFECT = "useDF2DieEffect";
        public const string CURRENT_EVENT = "currentEvent";
        public const string CAN_GIFT_CASH = "canGiftCash";
        public const string CURRENT_ATTENDANCE = "currentAttendance";

        public const string GAS_EVENT = "gasEvent";

		public const string NOTICE_IMAGE_SEQUENCE_KEY = "NOTICE_IMAGE_SEQUENCE_KEY";

		public const string MEGAPHONE_ALERT_COOLTIME = "MEGAPHONE_ALERT_COOLTIME";

		public const string VALENTINE_EVENT_ENABLED = "valentineEventEnabled";
        public const string TODAY_VALENTINE_MINERAL = "valentineMineral";
		/// <summary>
		/// Also exposed as the outer KEY_AGREE_TERMS, which copies this value.
		/// </summary>
		public const string TERMS_AGREE = "TermsAgree";
		public const string VALENTINE_EVENT_SUCCESS_NUMBER = "valentineEventSuccessNumber";
    }

	/// <summary>
	/// The two team values start at zero: RED is 0 and BLUE is 1.
	/// </summary>
	public class Team {
		public const int RED = 0;
		public const int BLUE = 1;
	}

	/// <summary>
	/// NONE (0) marks the absence of a role; the real roles take 1 through 10.
	/// </summary>
	public class DF2_Role {
		public const int NONE = 0;
		public const int ARCHER = 1;
		public const int MEDIC = 2;
		public const int CHAIRMAN = 3;
		public const int FIREMAN = 4;
		public const int BOMBERMAN = 5;
		public const int BACKATTACKER = 6;
		public const int SWORDMAN = 7;
		public const int CHEERLEADER = 8;
		public const int RANGER = 9;
		public const int HITMAN = 10;
	}

	public class DF2_Skill {
		/// <summary>
		/// Skill ids in the 1000s come in blocks of ten per role (1000 archer, 1010 chairman, 1020
		/// fireman, 1030 medic, through 1090 ranger), in an order that differs from DF2_Role, so a
		/// skill id cannot be computed from a role value.
		/// </summary>
		public const int ARCHER_ATTACK = 1000;
		public const int ARCHER_DASH = 1001;
		public const int CHAIRMAN_ATTACK = 1010;
		public const int FIREMAN_ATTACK = 1020;
		public const int MEDIC_ATTACK = 1030;
		public const int BOMBERMAN_ATTACK = 1040;
		public const int BACKATTACKER_ATTACK = 1050;
		public const int BACKATTACKER_HIT = 1051;
		public const int BACKATTACKER_DASH = 1052;
		public const int SWORDMAN_DASH = 1060;
		public const int CHEERLEADER_BUFF = 1070;
		public const int CHEERLEADER_PUSH = 1071;
		public const int HITMAN_SHOT = 1080;
		public const int HITMAN_WEAK = 1081;
		/// <summary>
		/// 1083 follows 1081 directly; 1082 is not assigned.
		/// </summary>
		public const int HITMAN_STRONG = 1083;
		public const int RANGER_CHANGE = 1090;
		public const int RANGER_CRITICAL = 1091;
		public const int RANGER_SLOW = 1092;
		/// <summary>
		/// The PVP ids run from 2000 to 2010 without gaps and cover archer through cheerleader
		/// only; there are no PVP entries for hitman or ranger.
		/// </summary>
		public const int PVP_ARCHER_ATTACK = 2000;
		public const int PVP_CHAIRMAN_ATTACK = 2001;
		public const int PVP_FIREMAN_ATTACK = 2002;
		public const int PVP_MEDIC_ATTACK = 2003;
		public const int PVP_BOMBERMAN_ATTACK = 2004;
		public const int PVP_BACKATTACKER_ATTACK = 2005;
		public const int PVP_BACKATTACKER_HIT = 2006;
		public const int PVP_BACKATTACKER_DASH = 2007;
		public const int PVP_SWORDMAN_DASH = 2008;
		public const int PVP_CHEERLEADER_BUFF = 2009;
		public const int PVP_CHEERLEADER_PUSH = 2010;
		/// <summary>
		/// 1110 lies outside the per-role blocks 1000 to 1099.
		/// </summary>
		public const int SUICIDE_BOMB = 1110;
	}

	public class EnemyTag {
		public const int HUMAN = 0;
		public const int AOONI = 1;
		public const int NPC = 2;
		public const int HUMAN_2 = 3;

        /// <summary>
        /// True only for HUMAN (0) and HUMAN_2 (3); AOONI (1), NPC (2) and any other value give
        /// false.
        /// </summary>
        public static bool IsHuman( int x )
        {
            return x == HUMAN || x == HUMAN_2;
        }
	}

    // TMode는 server쪽 테이블을 불러오는 것이기 때문에 여러 조건이 있고
    // Mode는 하드코딩해서 변하지 않기 때문에 swtich 문 내부에 다른 mode를 명시할 수 있다.
    public class Mode
    {
        /// <summary>
        /// TEST is 100, well above the int mode ids 0 to 36 declared below, so it cannot collide
        /// with them; as an enum it needs a cast before it can be compared with those ints.
        /// </summary>
        public enum eID
        {
            TEST = 100
        }

        /// <summary>
        /// Returns a new array on each call, so callers may modify it freely. A team mode gets only
        /// even sizes: CATCH (1) yields {2, 4, 6, 8}, while INFECTION (0) yields all seven sizes
        /// from 2 to 8.
        /// </summary>
        public static int[] GetPlayerLimits( int mode )
        {
            return IsTeamMode(mode) ? new int[] { 2, 4, 6, 8 } : new int[] { 2, 3, 4, 5, 6, 7, 8 };
        }

        /// <summary>
        /// Mode ids run from 0 to 36; 24 is not assigned.
        /// </summary>
        public const int INFECTION = 0;
        public const int CATCH = 1;
        public const int BOMB = 2;
        public const int CATCH_LADDER = 3;
        public const int KNIFE = 4;
        public const int OCCUPATION = 5;
        public const int DEFENSE = 6;
        public const int INFECTION_2 = 7;
        public const int WAREHOUSE = 8;
        public const int WAREHOUSE_CLAN_LADDER = 9;
        public const int INFECTION_HARDCORE = 10;
        public const int CLAN_ROOM = 11;
        public const int CUSTOM = 12;
        public const int CUSTOM_PLAY = 13;
        public const int ONE_VS_ONE_LADDER = 14;
        public const int CATCH_CLAN_LADDER = 15;
        public const int RPG = 16;
        public const int FOC = 17;
        public const int PLAZA = 18;
        public const int ICE = 19;
        public const int INFECTION_3 = 20;
        public const int ONE_VS_ONE_2 = 21;
        public const int DEFENSE2 = 22;
        /// <summary>
        /// DF2_SKILL equals DEFENSE2 (22), so the two cannot both appear as case labels in the same
        /// switch; the compiler rejects duplicate cases.
        /// </summary>
        public const int DF2_SKILL = DEFENSE2;
        public const int SNOW_FIGHT = 23;
        public const int CIVIL_WAR = 25;
        public const int RACE = 26;
        public const int INFECTION_3_EVENT = 27;
        public const int BOMB_EVENT = 28;
        public const int DEFENSE_2_EVENT = 29;
        public const int ONE_VS_ONE_2_EVENT = 30;
        public const int CATCH_EVENT = 31;
        public const int CHATTING_ROOM = 32;
        public const int CATCH_LADDER_PRACTICE = 33;
        public const int CA_BOMBERMAN = 34;
        public const int ESCAPE_RND = 35;
        public const int NOMNOMNOM = 36;

        /// <summary>
        /// Exact match against a fixed list of 17 ids; any other value, including an unknown one,
        /// is not a team mode. The result decides which size list GetPlayerLimits returns.
        /// </summary>
        public static bool IsTeamMode( int mode )
        {
            return mode == CATCH ||
                mode == CATCH_LADDER ||
                mode == KNIFE ||
                mode == OCCUPATION ||
                mode == WAREHOUSE ||
                mode == WAREHOUSE_CLAN_LADDER ||
                mode == ONE_VS_ONE_LADDER ||
                mode == CATCH_CLAN_LADDER ||
                mode == FOC ||
                mode == ONE_VS_ONE_2 ||
                mode == SNOW_FIGHT ||
                mode == CIVIL_WAR ||
                mode == ONE_VS_ONE_2_EVENT ||
                mode == CATCH_EVENT ||
                mode == CATCH_LADDER_PRACTICE ||
                mode == CA_BOMBERMAN ||
                mode == ESCAPE_RND;
        }

        public static bool IsLadderMode( int mode )
        {
            // All five ladder ids are also in IsTeamMode, so every ladder mode gets the even size
            // list from GetPlayerLimits.
            return mode == CATCH_LADDER ||
                mode == WAREHOUSE_CLAN_LADDER ||
                mode == ONE_VS_ONE_LADDER ||
                mode == CATCH_CLAN_LADDER ||
                mode == CATCH_LADDER_PRACTICE;
        }

        public static bool IsDefenseMode( int mode )
        {
            // DEFENSE, DEFENSE2 and DEFENSE_2_EVENT; compare IsDF2SkillMode, which drops DEFENSE
            // and adds CIVIL_WAR.
            return mode == DEFENSE || mode == DEFENSE2 || mode == DEFENSE_2_EVENT;
        }

        /// <summary>
        /// Unlike the fixed checks, this one reads the useDash flag from the mode table delivered
        /// in the login result.
        /// </summary>
        public static bool IsCanZombieDash( int mode )
        {
            // Requires GameManager's loginResult and its modes list to be loaded first; the list
            // is read again on each call.
            List<sylefen.TMode> modes = GameManager.Get().loginResult.modes;
            for( int i = 0; i < modes.Count; i++ )
            {
                // Linear search in which the first entry with a matching modeId decides the
                // answer; later entries with the same id are never consulted.
                if( mode == modes[i].modeId )
                    return modes[i].useDash;
            }
            // No match, including an empty table, gives false, so a mode missing from the table
            // has dash turned off.
            return false;
        }

        public static bool IsBoxSkillMode( int mode )
        {
            // Same lookup as IsCanZombieDash, but it returns the useBox flag; it also gives false
            // when no entry matches.
            List<sylefen.TMode> modes = GameManager.Get().loginResult.modes;
            for( int i = 0; i < modes.Count; i++ )
            {
                if( mode == modes[i].modeId )
                    return modes[i].useBox;
            }
            return false;
        }

        public static bool IsPartyMode( int mode )
        {
            // Same lookup, returning campMode; an unknown mode is treated as not a party mode.
            List<sylefen.TMode> modes = GameManager.Get().loginResult.modes;
            for( int i = 0; i < modes.Count; i++ )
            {
                if( mode == modes[i].modeId )
                    return modes[i].campMode;
            }
            return false;
        }

        public static bool IsDF2SkillMode( int mode )
        {
            // CIVIL_WAR counts here even though IsDefenseMode rejects it, while DEFENSE (6) is
            // excluded.
            return mode == DEFENSE2 || mode == DEFENSE_2_EVENT || mode == CIVIL_WAR;
        }

        public static bool IsZombiePotionMode( int mode )
        {
            // Only PLAZA (18) and CLAN_ROOM (11); every other id gives false.
            return mode == PLAZA || mode == CLAN_ROOM;
        }

        public static bool IsUseAttackDelay( int mode )
        {
            // Written as an exclusion, so every mode, including an unknown one, uses the attack
            // delay except NOMNOMNOM (36) and CA_BOMBERMAN (34).
            return mode != NOMNOMNOM && mode != CA_BOMBERMAN;
        }

        public static bool IsZombieHole( int mode )
        {
            // Compares against RoomMode values, a separate id table from the int consts in this
            // class, so the argument must come from that table.
            return mode == RoomMode.MODE_ZOMBIE_HOLE_INFECTION ||
                mode == RoomMode.MODE_ZOMBIE_HOLE_SURVIVAL ||
                mode == RoomMode.MODE_ZOMBIE_HOLE_VERSUS ||
                mode == RoomMode.MODE_ZOMBIE_HOLE_DEATHMATCH ||
                mode == RoomMode.MODE_ZOMBIE_HOLE_PANDEMIC ||
                mode == RoomMode.MODE_ZOMBIE_HOLE_CIVILWAR ||
                mode == RoomMode.MODE_ZOMBIE_HOLE_INFECTION_EX;
        }

        public static bool IsArenaFPS( int mode )
        {
            // Single comparison against RoomMode rather than against the consts above.
            return mode == RoomMode.MODE_ARENA_FPS;
        }

        public static bool IsTowerDefenceMode( int mode )
        {
            // True for either of the two RoomMode tower-defense ids.
            return mode == RoomMode.MODE_TD_MAIN || mode == RoomMode.MODE_TD_QUEST;
        }
    }

	public class Theme {
		/// <summary>
		/// RANDOM takes 0; actual themes use 1 through 18.
		/// </summary>
		public const int RANDOM = 0;
		public const int SCHOOL_HALL = 1;
		public const int DORMITORY = 2;
		public const int DUNGEON = 3;
		public const int CLASSROOM = 4;
		public const int ZOMBIE_LAB = 5;
		public const int ROOFTOP = 6;
		public const int VACANT_LAND = 7;
		public const int REFRIGERATION_WAREHOUSE = 8;
		public const int DEFENCE = 9;
		public const int CAFETERIA = 10;
		public const int DEFENCE2_EP1 = 11;
		public const int NATURE_PARK = 12;
		public const int GARBAGE_WAREHOUSE = 13;
		public const int CLUB = 14;
		public const int DEFENCE2_EP2 = 15;
		public const int DEFENCE2_EP3 = 16; //2016 09월 업데이트 에피소드3 사용
        public const int AQUARIUM = 17; // corpse, apocalypse Map
        public const int DEFENSE2_HEROES1 = 18; // 2017 5월
	}

	public class Defense2Mode {
		/// <summary>
		/// Modes 0 to 5, with COUNT (6) equal to the number of modes, so a loop from 0 to COUNT - 1
		/// visits each one; there is no EP3 hard entry.
		/// </summary>
		public const int EP1_NORMAL = 0;
		public const int EP1_HARD = 1;
		public const int EP2_NORMAL = 2;
		public const int EP2_HARD = 3;
		public const int EP3_NORMAL = 4;
		public const int EXTRA1 = 5; // 2016 5월 업데이트 익스트라 1
		public const int COUNT = 6;

		/// <summary>
		/// Maps a mode to the map id of its first stage, and each result equals a Defense2Map
		/// STAGE0 const: EP2_HARD (3) returns 925, which is Ep2.STAGE0_HARD, and EXTRA1 (5) returns
		/// 941, which is Extra1.STAGE0_NORMAL.
		/// </summary>
		public static int GetMapID( int mode )
		{
			switch( mode )
			{
			case EP1_NORMAL : return 909;
			case EP1_HARD : return 914;
			case EP2_NORMAL : return 919;
			case EP2_HARD : return 925;
			case EP3_NORMAL : return 931;
			case EXTRA1 : return 941;
			}

			// An unknown mode gives 0, which lies outside every Defense2Map range, so IsEp1,
			// IsEp2, IsEp3 and IsExtra1 all report false for it.
			return 0;
		}
	}

	public class AlertType {
		/// <summary>
		/// Values start at 1; 0 is not assigned to any alert.
		/// </summary>
		public const int ALERT_INVITE_CLAN = 1;
		public const int ALERT_GO_SHOP = 2;
		public const int ALERT_INVITE_ROOM = 3;
	}

	public class ChannelType {
		/// <summary>
		/// Channel kinds numbered from 0, with NORMAL as the first.
		/// </summary>
		public const int NORMAL = 0;
        public const int LADDER = 1;
        public const int PLAZA = 2;
	}

	public class ItemID	{
		/// <summary>
		/// Ids are not declared in numeric order; AWESOME_PACK (1005), for example, appears after
		/// the 2000s.
		/// </summary>
		public const int DEFAULT_CHAT_BALLOON = 899;
		public const int DEFAULT_NAMETAG = 1300;
		public const int RECOVER_LADDER = 1002;
		public const int RESET_LADDER_ID = 1011;
		public const int RENAME = 1017;
		public const int CLAN_INCREASE_MAX_PLAYERS = 1003;
		public const int VIP_WAITING_ROOM = 1004;
		public const int STARTER_PACK = 1006;
		public const int UPGRADE_CUSTOM_ROOM_SLOT = 1007;
		public const int UPGRADE_CUSTOM_ROOM_SIZE = 1008;
		public const int UPGRADE_EXP = 2001;
		public const int UPGRADE_GOLD = 2002;
		public const int UPGRADE_CRITICAL = 2003;
		public const int UPGRADE_CHATTING_MACRO_SLOT = 2004;
		public const int AWESOME_PACK = 1005;
        public const int NICK_COLOR = 1009;	// NOT USE
        public const int NAMETAG_GACHA = 1012;
        public const int VIDEO_ADVERTISEMENT_REWARD = 1013;
        public const int INFINITE_SKIN_SET = 1014;	// NOT USE
		public const int COUPLE_RING = 1024;
		public const int OLYMPIC_AWESOME_PACK = 1035;
		public const int CHILDREN_AWESOME_PACK = 1028;
		public const int AWESOMEPACK_MINEAL_3000 = 1053; // 별사탕 팩
        public const int EXP_BOOST = 1100;	// NOT USE
        public const int MINERAL_BOOST = 1101;	// NOT USE
        public const int ZOMBIE_POTION = 1102;	// NOT USE
        public const int GO_TO_PET_SHOP = 1103;	// NOT USE
		/// <summary>
		/// The four mineral ids are consecutive (3100 to 3103), which IsMineral matches one by one.
		/// </summary>
		public const int MINERAL_3000 = 3100;
		public const int MINERAL_17000 = 3101;
		public const int MINERAL_35000 = 3102;
		public const int MINERAL_110000 = 3103;
		public const int GAS_60 = 3006;
		public const int GAS_180 = 3007;
		public const int GAS_390 = 3008;
		public const int GAS_700 = 3009;
		/// <summary>
		/// 3011 follows 3009; 3010 is not assigned.
		/// </summary>
		public const int GAS_1500 = 3011;
		public const int GAS_CHARGER_1 = 3200;
		public const int GAS_CHARGER_2 = 3201;
		public const int GAS_DELIVERY = 3202;
		public const int GAS_DELIVERY_WITH_REMOVE_ADD = 3203;
		public const int EP1_HARD_MODE_TICKET = 5000;	// NOT USE
        public const int PET_FOOD = 5200;
        public const int PET_RENAME = 5201;		// NOT USE
        public const int PET_NAME_COLOR = 5202;	// NOT USE
        public const int REMOVE_AD_ITEM = 9003;
		/// <summary>
		/// Holds six ids, while IsGas accepts seven (it also takes GAS_DELIVERY, 3202), so the two
		/// give different answers for 3202; the chargers 3200 and 3201 appear in neither. As a
		/// public static List, it can be changed at run time.
		/// </summary>
		public static List<int> GAS_ITEMS = new List<int>(){
			GAS_60,
			GAS_180,
			GAS_390,
			GAS_700,
			GAS_1500,
			GAS_DELIVERY_WITH_REMOVE_ADD
		};

		/// <summary>
		/// Exact match against six ids; UPGRADE_CHATTING_MACRO_SLOT is also one of the ids
		/// HasMaxLevel accepts.
		/// </summary>
		public static bool IsBuyableIfHaveOne( int itemID ) {
			return itemID == NICK_COLOR ||
			itemID == PET_FOOD ||
			itemID == ZOMBIE_POTION ||
			itemID == EXP_BOOST ||
			itemID == MINERAL_BOOST ||
			itemID == UPGRADE_CHATTING_MACRO_SLOT;
		}

		public static bool IsMineral( int itemID ) {
			// Exact match only, not a range: 3102 gives true, while 3104 gives false.
			return itemID == MINERAL_3000 ||
				itemID == MINERAL_17000 ||
				itemID == MINERAL_35000 ||
				itemID == MINERAL_110000;
		}

		public static bool IsGas( int itemID ) {
			// Seven ids: the five gas packs and both delivery ids, but not the two chargers.
			return itemID == GAS_60 ||
				itemID == GAS_180 ||
				itemID == GAS_390 ||
				itemID == GAS_700 ||
				itemID == GAS_1500 ||
				itemID == GAS_DELIVERY ||
				itemID == GAS_DELIVERY_WITH_REMOVE_ADD;
		}

		public static bool HasMaxLevel( int itemID ) {
			// The six upgrade ids 1007, 1008 and 2001 to 2004; any other item gives false.
			return itemID == UPGRADE_EXP ||
				itemID == UPGRADE_GOLD ||
				itemID == UPGRADE_CRITICAL ||
				itemID == UPGRADE_CHATTING_MACRO_SLOT ||
				itemID == UPGRADE_CUSTOM_ROOM_SLOT ||
				itemID == UPGRADE_CUSTOM_ROOM_SIZE; 
		}
	}

	public class CustomEventType {
        /// <summary>
        /// Values run from 1 to 7 and then 13 to 49, with 8 to 12 unassigned; they are compared as
        /// plain ints, so each must stay distinct.
        /// </summary>
        public const int KILLED_SWITCH = 1;
        public const int OCCUPATION = 2; // level이 높은 순서대로 정렬해서  임의로 팀을 정해서 보내준다
        public const int MODE6_GAME_LEVEL = 3; // winnerTeam, zombieCount, lossCount, remainingTime
        public const int ATTACK_CRITICAL = 4; // critical type, critical multiplier
        public const int ARROW_SKIN_CHANGED = 5;
		public const int SELECT_BASE_5_SECONDS = 6;
        public const int ZOMBIE_ATTACKED = 7; // morph 포인트가 얼마만큼 깎이는지 서버에 있으면 어떻게 보내줄 방법이 없으니 보여주는 용도이므로 이미 클라이언트에게 보내준 액션으로 보여주는 게 낫다.
        public const int ICE_START = 13;
        public const int ICE_BREAK = 14;
        public const int KICK_VOTE_ANSWER = 15;
        public const int RESERVE_RESPAWN = 16;
        public const int CHAT_MUTE = 17;
        public const int BONUS_MINERAL = 18;
        public const int TRY_RESPAWN = 19;
        public const int READY_TO_BOMB = 20;                    // for infection3
        public const int DEFENSE2_ZOMBIE_TRIGGER = 21;          // for defense2
        public const int DEFENSE2_BOSS_DIED = 22;               // for defense2
        public const int DEFENSE2_INTRO_ENDED = 23;             // for defense2
        public const int DEFENSE2_OUTRO_ENDED = 24;             // for defense2
        public const int OCCUPATION_2 = 25;
        /// <summary>
        /// The DEFFENSE2 spelling belongs to the identifier, so references must use it exactly.
        /// </summary>
        public const int DEFFENSE2_DIRECTING = 26;              // for defense2
        public const int DEFFENSE2_EP2_BOSS_EFFECT = 27;        // 2017 05월
        public const int DEFFENSE2_EP2_BOSS_EFFECT2 = 28;       // 2017 05월
        public const int FAREWELL = 29;							// 2017 06월
        public const int RACE_COUNT_321_SE = 30;				// 마라톤 3.2.1 Start SE 출력
        public const int RACE_START_SE = 31;					// 마라톤 시작 SE 출력
        public const int ICE_WARNING = 32;						// 아이디빙 깨지기 전 경고출력 (ICE_BREAK의 확장성을 고려하여 KEY_BREAK 대신에 WAINING 으로 명명합니다.)
        public const int REFRESH_TENT_UI = 33;					// 2017 09월 할로윈(Zombie Lab Halloween) 텐트 초기 포획 조건.
		public const int REQUEST_SUBROOM_SECRET = 34;			// 2017 09월 할로윈(Zombie Lab Halloween) 텐트 보스 포획 조건.
		public const int FLOW_CAMERA_MOVE = 35;					// 2017 09월 할로윈(Zombie Lab Halloween) FOC 시작시 카메라 이동을 위한 좌표.
		public const int THREEGUARD_LOCATION = 36;				// 2017 09월 할로윈(Zombie Lab Halloween) 폼 전환시에 3개의 CharGuard 위치
		public const int DJBBOSS_SKILL = 37;					// 2017 09월 할로윈(Zombie Lab Halloween) DJBBOSS 스킬 사용
		public const int HARLEYQUINN_SKILL = 38;				// 2017 09월 할로윈(Zombie Lab Halloween) HARLEYQUINN 스킬 사용
		public const int SAMUEL_SKILL = 39;						// 2017 09월 할로윈(Zombie Lab Halloween) SAMUELL 스킬 사용
		public const int CANNOT_SURVIVE = 40;
		public const int SHOW_CREDITS = 41;						// 2017 09월 할로윈(Zombie Lab Halloween) 일시정지 UI에 Credit 보여주기
		public const int ROUND_RESULT = 42;						// 2017 09월 할로윈(Zombie Lab Halloween) FOC (1라운드 승자) 보여주기
		public const int NNN_INFO = 43;							// 2017 09월 할로윈(Zombie Lab Halloween) NNN - 캐릭터 체인지
		public const int NNN_FOLLOW_SKILL = 44;					// 2017 09월 할로윈(Zombie Lab Halloween) NNN - 캐릭터 체인지 효과
		public const int NNN_SPEED_STACK = 45;					// 2017 09월 할로윈(Zombie Lab Halloween) NNN - 캐릭터 체인지 효과
		public const int ARCHERBOSS_SKILL = 46;					// 2017 09월 할로윈(Zombie Lab Halloween) ARCHERBOSS - shoot and target
		public const int ADD_TIMER = 47;						// 2017 09월 할로윈(Zombie Lab Halloween) ARCHERBOSS - 타이머 잔여 시간 늘리기
		public const int HEROES_HELP_FRIEND = 48;				// 2017 09월 할로윈(Zombie Lab Halloween) HEROES_HELP_FRIEND - 캐릭터 친구에게 돕기
		public const int VALLENTINE_EVENT_2017 = 49;
	}

	public class CustomLobbyEvent {
		/// <summary>
		/// Numbered on its own, starting at 1, so its values overlap CustomEventType ids; an int is
		/// meaningful only together with the table it came from.
		/// </summary>
		public const int VALLENTINE_EVENT_2017_GET_REWARD = 1;
	}

	public class BuffType {
		/// <summary>
		/// Values run from 1 to 19; 7 is not assigned.
		/// </summary>
		public const int ZOMBIE_POTION = 1;
		public const int VACCINE_POTION = 2; // 2016 2월에는 안씀. 3월 업데이트부터 화살에 타격을 입을 경우 효과가 발동되도록 코드를 추가해서 사용할 예정임.
		public const int SHOES_STUB = 3;
		public const int LIGHT_STUB = 4;
		public const int BOW = 5;
		public const int ARROW = 6;
		public const int GREEN_POTION = 8;
		public const int RED_POTION = 9; //2016 2월 인피니티모의 팀보상으로 사용 중.
		public const int GYM_CLOTHES = 10;
		public const int ZOMBIE_LIGHT = 11;
		public const int SHOES_REAL = 12;
		public const int LIGHT_REAL = 13;
		public const int CAMOFLAGE = 14;
		public const int SNOW_FIGHT_SHIELD = 15;	//2016 2월 졸업 전쟁 이벤트 & EP2 EX 보스 어둠대신 일시적으로 이거 쓰기로 했다.
		public const int ZOMBIE_TRANSFORM = 16;		//2016년 5월 업데이트 시 강좌 습득으로 사용.
		public const int DARK_SIGHT = 17;			// 2017년 09월 업데이트 할로윈(Zombie Lab Halloween) 시 아켄의 스킬 1로 사용.
		public const int CA_DAEMON = 18;			// 2017년 09월 업데이트 할로윈(Zombie Lab Halloween) 시 콜비의 스킬 1로 사용.
		public const int ADD_ATTACK = 19;			// 2017년 09월 업데이트 할로윈(Zombie Lab Halloween) 시 시스티나의 스킬 1로 사용.
	}

    public class ItemTileID {
        /// <summary>
        /// Declared out of numeric order: the ids are 101, 103, 106 and 109.
        /// </summary>
        public const int START_BLOCK = 106;
        public const int FINISH_BLOCK = 109;
        public const int SPIKE_BLOCK = 101;
        public const int WEB_BLOCK = 103;
    }

    public class NPCScriptType {
        /// <summary>
        /// Script kinds numbered from 1 to 3.
        /// </summary>
        public const int TEXT = 1; // 대사만 출력..
        public const int SELECTION = 2; // 선택지 출력 (query 같은 메시지 전송)
        public const int ACTION = 3;    // 기대에 true,false를 찾은 다음 action 실행, 만일 id가 있을 경우 id라는 이름으로 server에 ack를 전송.
    }

    public class AvatarIndex {
        /// <summary>
        /// Contiguous values from 0 to 4, one per avatar part.
        /// </summary>
        public const int WING = 0;
        public const int AURA = 1;
        public const int CHAT_BALLOON = 2;
        public const int NAME_TAG = 3;
        public const int RING = 4;
    }

    public class PlayerMode {
        /// <summary>
        /// Starts at 1, so 0 matches neither PLAYER nor OBSERVER.
        /// </summary>
        public const int PLAYER = 1;
        public const int OBSERVER = 2;
    }

    public class AccountType {
        /// <summary>
        /// Source of the outer ACCOUNT_TYPE_* aliases; a change here changes those consts as well.
        /// </summary>
        public const int ZH = 0;
        public const int GOOGLE = 1;
        public const int FACEBOOK = 2;
        public const int GAMECENTER = 3;
        public const int GUEST = 4;
    }

	public class PetState {
		/// <summary>
		/// A single flag value, 1.
		/// </summary>
		public const int IS_SUMMONED = 1;
	}

    public class Defense2Map {
        /// <summary>
        /// Inclusive ranges: Ep1 covers 909 to 918, Ep2 919 to 930, Ep3 931 to 940 and Extra1 941
        /// to 948. They meet without overlap, so each id from 909 to 948 falls in exactly one
        /// episode; for example, 918 gives IsEp1 true, and 919 gives IsEp2.
        /// </summary>
        public static bool IsEp1(int id) { return Defense2Map.Ep1.STAGE0_NORMAL <= id && id <= Defense2Map.Ep1.STAGE4_HARD; }

		public static bool IsEp2(int id) { return Defense2Map.Ep2.STAGE0_NORMAL <= id && id <= Defense2Map.Ep2.STAGE5_HARD; }

		public static bool IsEp3(int id) { return Defense2Map.Ep3.STAGE0_NORMAL <= id && id <= Defense2Map.Ep3.STAGE4_HARD; }

		public static bool IsExtra1(int id) { return Defense2Map.Extra1.STAGE0_NORMAL <= id && id <= Defense2Map.Extra1.STAGE3_HARD; }

        /// <summary>
        /// Delegates to IsExtra1 alone.
        /// </summary>
        public static bool IsExtra(int id) { return IsExtra1(id); }

        /// <summary>
        /// True for 909, 914, 919, 925, 931, 936, 941 and 945, the first normal stage and the first
        /// hard stage of each episode.
        /// </summary>
        public static bool IsStage0(int id) { return Defense2Map.Ep1.IsStage0(id) || Defense2Map.Ep2.IsStage0(id) || Defense2Map.Ep3.IsStage0(id) || Defense2Map.Extra1.IsStage0(id); }

        /// <summary>
        /// True only for 914, 925 and 936, the STAGE0_HARD ids of Ep1, Ep2 and Ep3; every other id,
        /// Extra1's included, gives false.
        /// </summary>
        public static bool IsHard(int id) { return id == Defense2Map.Ep1.STAGE0_HARD || id == Defense2Map.Ep2.STAGE0_HARD || id == Defense2Map.Ep3.STAGE0_HARD; }

        /// <summary>
        /// The ternary inverts the test: false for 913, 918, 944 and 948, the last stage of Ep1 and
        /// of Extra1 in both difficulties, and true for any other id, including ids outside the
        /// defense maps.
        /// </summary>
        public static bool ShowPoint(int id) { return id == Defense2Map.Ep1.STAGE4_NORMAL || id == Defense2Map.Ep1.STAGE4_HARD || id == Defense2Map.Extra1.STAGE3_NORMAL || id == Defense2Map.Extra1.STAGE3_HARD ? false : true; }

        public class Ep1 {
            /// <summary>
            /// Hard ids start right after the last normal id, so each hard stage equals its normal
            /// stage plus the number of stages: 5 here (910 becomes 915), 6 in Ep2, 5 in Ep3 and 4
            /// in Extra1.
            /// </summary>
            public const int STAGE0_NORMAL = 909;
            public const int STAGE1_NORMAL = 910;
            public const int STAGE2_NORMAL = 911;
            public const int STAGE3_NORMAL = 912;
            public const int STAGE4_NORMAL = 913;

            public const int STAGE0_HARD = 914;
            public const int STAGE1_HARD = 915;
            public const int STAGE2_HARD = 916;
            public const int STAGE3_HARD = 917;
            public const int STAGE4_HARD = 918;

            /// <summary>
            /// Each IsStageN matches the same stage in either difficulty, e.g. IsStage2 is true for
            /// 911 and 916.
            /// </summary>
            public static bool IsStage0(int id){ return id == STAGE0_NORMAL || id == STAGE0_HARD; }
            public static bool IsStage1(int id){ return id == STAGE1_NORMAL || id == STAGE1_HARD; }
            public static bool IsStage2(int id){ return id == STAGE2_NORMAL || id == STAGE2_HARD; }
            public static bool IsStage3(int id){ return id == STAGE3_NORMAL || id == STAGE3_HARD; }
            public static bool IsStage4(int id){ return id == STAGE4_NORMAL || id == STAGE4_HARD; }
        }

        public class Ep2 {
            public const int STAGE0_NORMAL = 919;
            public const int STAGE1_NORMAL = 920;
            public const int STAGE2_NORMAL = 921;
            public const int STAGE3_NORMAL = 922;
            public const int STAGE4_NORMAL = 923;
            public const int STAGE5_NORMAL = 924;

            public const int STAGE0_HARD = 925;
            public const int STAGE1_HARD = 926;
            public const int STAGE2_HARD = 927;
            public const int STAGE3_HARD = 928;
            public const int STAGE4_HARD = 929;
            public const int STAGE5_HARD = 930;

            public static bool IsStage0(int id){ return id == STAGE0_NORMAL || id == STAGE0_HARD; }
            public static bool IsStage1(int id){ return id == STAGE1_NORMAL || id == STAGE1_HARD; }
            public static bool IsStage2(int id){ return id == STAGE2_NORMAL || id == STAGE2_HARD; }
            public static bool IsStage3(int id){ return id == STAGE3_NORMAL || id == STAGE3_HARD; }
            public static bool IsStage4(int id){ return id == STAGE4_NORMAL || id == STAGE4_HARD; }
            public static bool IsStage5(int id){ return id == STAGE5_NORMAL || id == STAGE5_HARD; }
        }


        public class Ep3 {
            public const int STAGE0_NORMAL = 931;
            public const int STAGE1_NORMAL = 932;
            public const int STAGE2_NORMAL = 933;
            public const int STAGE3_NORMAL = 934;
            public const int STAGE4_NORMAL = 935;

            public const int STAGE0_HARD = 936;
            public const int STAGE1_HARD = 937;
            public const int STAGE2_HARD = 938;
            public const int STAGE3_HARD = 939;
            public const int STAGE4_HARD = 940;

            public static bool IsStage0(int id){ return id == STAGE0_NORMAL || id == STAGE0_HARD; }
            public static bool IsStage1(int id){ return id == STAGE1_NORMAL || id == STAGE1_HARD; }
            public static bool IsStage2(int id){ return id == STAGE2_NORMAL || id == STAGE2_HARD; }
            public static bool IsStage3(int id){ return id == STAGE3_NORMAL || id == STAGE3_HARD; }
            public static bool IsStage4(int id){ return id == STAGE4_NORMAL || id == STAGE4_HARD; }
        }

        // 2016 5월 업데이트 EXTRA1
        public class Extra1 {
            public const int STAGE0_NORMAL = 941;
            public const int STAGE1_NORMAL = 942;
            public const int STAGE2_NORMAL = 943;
            public const int STAGE3_NORMAL = 944;

            public const int STAGE0_HARD = 945;
            public const int STAGE1_HARD = 946;
            public const int STAGE2_HARD = 947;
            public const int STAGE3_HARD = 948;

            public static bool IsStage0(int id){ return id == STAGE0_NORMAL || id == STAGE0_HARD; }
            public static bool IsStage1(int id){ return id == STAGE1_NORMAL || id == STAGE1_HARD; }
            public static bool IsStage2(int id){ return id == STAGE2_NORMAL || id == STAGE2_HARD; }
            public static bool IsStage3(int id){ return id == STAGE3_NORMAL || id == STAGE3_HARD; }
        }


    }

	public class Emblem {
		/// <summary>
		/// Shares the value 909 with Defense2Map.Ep1.STAGE0_NORMAL, so emblem ids and map ids
		/// cannot be told apart by value alone.
		/// </summary>
		public const int COUPLE_EMBLEM = 909;
	}

    public class SpawnUnit {
        /// <summary>
        /// True only for 2598, 2599 and 2600; any other id gives false.
        /// </summary>
        public static bool IsSpawnUnit(int id) { return id == 2600 || id == 2599 || id == 2598; }
    }

    public class Scene {
        /// <summary>
        /// Compared with the active scene's name by exact, case-sensitive string equality.
        /// </summary>
        static private string[] uguiScenes = {"UIShowroom_Scene", "LobbyInventory_Scene", "LobbyShop_Scene"};
        /// <summary>
        /// Reads the name of the scene SceneManager reports as active and looks it up in uguiScenes
        /// with LINQ Contains; a scene whose name differs from the list even by case gives false.
        /// </summary>
        static public bool IsUGUIScene(Scene_Base scene)
        {
            return uguiScenes.Contains( UnityEngine.SceneManagement.SceneManager.GetActiveScene().name );
        }
    }

	public enum BestFriendState{
		/// <summary>
		/// Values start at 1, so default(BestFriendState), which is 0, matches no named member.
		/// </summary>
		NotRegistered = 1,
		WaitForAccept = 2,
		Registered = 3
	}

	/// <summary>
	/// !!! old 버전이다. sylefenSerializer의 NetworkConstants_Base.cs
	/// </summary>
	public static class FieldFlags
	{
		/// <summary>
		/// Distinct single bits, so the flags combine with |: MOVE_LOCK | INSTANT is 3, and a test
		/// such as (flags &amp; INSTANT) != 0 checks one flag regardless of the other.
		/// </summary>
		public const int MOVE_LOCK = 0x0001;
		public const int INSTANT = 0x0002;
	}

	public enum ResultAdType {
		/// <summary>
		/// Numbered from 0, so default(ResultAdType) is the first member.
		/// </summary>
		TnK_ONLY = 0,
		ADMOB_ONLY = 1,
		ADMOB_TNK = 2,
		PICKING_ONLY = 3,
		INMOBI_TNK = 4
	}
}
