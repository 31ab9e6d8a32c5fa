/// <summary>
/// Player preference key names, two taken from Constants.Key and two literal strings.
/// </summary>
public static class PrefsKey
{
	public const string NATION = Constants.Key.NATION;
	public const string LANGUAGE = Constants.Key.LANGUAGE;
	public const string NATION_SELECTED_BY_USER = "NATION_SELECTED_BY_USER";
	public const string ingameMacroSlot = "ingameMacroSlot";
}
