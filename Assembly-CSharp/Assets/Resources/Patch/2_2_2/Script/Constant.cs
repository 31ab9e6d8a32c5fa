/// <summary>
/// GetGameMode returns a mode's resource name, or the id as text when ResourceManager finds none.
/// </summary>
public static class Constant
{
	public const string CHEST_TRIGGER_NAME = "Chest";

	public static string GetGameMode(int mode)
	{
		ResourceGameMode gameMode = ResourceManager.get().GetGameModeById(mode);
		return gameMode != null ? gameMode.modeName : mode.ToString();
	}
}
