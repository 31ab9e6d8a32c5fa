/// <summary>
/// Holds the ROOM_MODE enum, whose SURVIVAL member takes its number from Constants.Mode.DEFENSE2.
/// </summary>
public static class Configuration
{
	public enum ROOM_MODE
	{
		SURVIVAL = Constants.Mode.DEFENSE2,
	}
}
