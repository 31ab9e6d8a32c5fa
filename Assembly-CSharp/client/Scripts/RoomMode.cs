// room modes named by the skill buttons; those of this game point at Constants.Mode,
// the others belong to another build and no room of this game's server carries them
public static class RoomMode
{
	/// <summary>
	/// These three take their values from Constants.Mode, so they follow whatever those hold;
	/// MODE_DEFENSE2_PVP maps to CIVIL_WAR.
	/// </summary>
	public const int MODE_INFECTION = Constants.Mode.INFECTION;
	public const int MODE_DEFENSE2 = Constants.Mode.DEFENSE2;
	public const int MODE_DEFENSE2_PVP = Constants.Mode.CIVIL_WAR;

	/// <summary>
	/// The rest are consecutive literals from 1000 through 1034, and no two of them share a value.
	/// A new entry takes 1035 or above unless an existing one is reused on purpose. Their
	/// distinctness from the three Constants.Mode values above depends on what Constants.Mode
	/// holds.
	/// </summary>
	public const int MODE_DEFAULT = 1000;
	public const int MODE_HOLIDAY = 1001;
	public const int MODE_FLAG_TD_HOLIDAY = 1002;
	public const int MODE_VERSUS = 1003;
	public const int MODE_DEATHMATCH = 1004;
	public const int MODE_BINGO = 1005;
	public const int MODE_SNOWBALL = 1006;
	public const int MODE_SOCCER = 1007;
	public const int MODE_ARMS_RACE = 1008;
	public const int MODE_GG = 1009;
	public const int MODE_SURVIVAL = 1010;
	public const int MODE_SKILLWARS = 1011;
	public const int MODE_BOSSRAID = 1012;
	public const int MODE_BOSSRAID2 = 1013;
	public const int MODE_HIDE_AND_SEEK = 1014;
	public const int MODE_HOT_POTATO = 1015;
	public const int MODE_SNOWZOMBIE = 1016;
	public const int MODE_TUTORIAL3 = 1017;
	public const int MODE_MAGICHUNT = 1018;
	/// <summary>
	/// The ZOMBIE_HOLE entries form their own run from 1019 to 1025. INFECTION_EX is a separate
	/// value, not a flag combined with 1019.
	/// </summary>
	public const int MODE_ZOMBIE_HOLE_INFECTION = 1019;
	public const int MODE_ZOMBIE_HOLE_SURVIVAL = 1020;
	public const int MODE_ZOMBIE_HOLE_VERSUS = 1021;
	public const int MODE_ZOMBIE_HOLE_DEATHMATCH = 1022;
	public const int MODE_ZOMBIE_HOLE_PANDEMIC = 1023;
	public const int MODE_ZOMBIE_HOLE_CIVILWAR = 1024;
	public const int MODE_ZOMBIE_HOLE_INFECTION_EX = 1025;
	public const int MODE_ZOMBIE_POTION_INFECTION = 1026;
	public const int MODE_ZOMBIE_NIGHTMARE = 1027;
	public const int MODE_ZOMBIE_NIGHTMARE_START = 1028;
	public const int MODE_ZOMBIE_NIGHTMARE_PREP = 1029;
	public const int MODE_SHOWDOWN = 1030;
	public const int MODE_TD_MAIN = 1031;
	public const int MODE_TD_QUEST = 1032;
	public const int MODE_MULTI_SURVIVAL = 1033;
	public const int MODE_ARENA_FPS = 1034;
}
