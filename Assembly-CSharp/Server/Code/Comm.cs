/// <summary>
/// Holds string keys as compile-time constants. LAST_CHANNEL_DOMAIN, LAST_CHANNEL_ADDRESS and
/// USER_LEVEL are not literals but copy entries of Constants.Key, so changing those keys changes
/// these too. LAST_CHANNEL_ADDRESS takes Constants.Key.LAST_CHANNEL_IP, despite the different name.
/// </summary>
public static class Comm
{
	public const string NATION = "nation";
	public const string SERVER_ID = "id";
	public const string NAME = "name";
	public const string ADDRESS = "address";
	public const string DOMAIN = "domain";
	public const string PORT = "port";
	public const string USER_COUNT = "userCount";
	public const string TYPE = "type";
	public const string INSPECTION = "inspection";
	public const string USE_LOGIN_SERVER = "useLoginServer";
	public const string MAX_USER_COUNT = "maxUserCount";
	public const string MIN_LEVEL = "minLevel";
	public const string MAX_LEVEL = "maxLevel";

	public const string LAST_CHANNEL_DOMAIN = Constants.Key.LAST_CHANNEL_DOMAIN;
	public const string LAST_CHANNEL_ADDRESS = Constants.Key.LAST_CHANNEL_IP;
	public const string USER_LEVEL = Constants.Key.LAST_LEVEL;

	public const string LOCALIZE_NONOVICE_CHANNEL = "NOVICE_CHANNEL";
}
