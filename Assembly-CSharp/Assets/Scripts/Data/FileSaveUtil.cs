/// <summary>
/// Holds the lobby reload preference key, which aliases Constants.Key.LAST_LEVEL.
/// </summary>
public static class FileSaveUtil
{
	public const string lobbyReloadPref = Constants.Key.LAST_LEVEL;
}
