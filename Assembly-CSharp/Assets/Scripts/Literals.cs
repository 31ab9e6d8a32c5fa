/// <summary>
/// Two audio name constants, one for buttons and one for the lab.
/// </summary>
public static class Literals
{
	public const string AUD_BUTTON = "UI_Click_1";
	public const string AUD_LAB = "BGM_LAB";
}
