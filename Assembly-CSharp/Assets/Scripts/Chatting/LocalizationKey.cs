/// <summary>
/// Chat string keys; every constant here holds exactly its own name as its value, so renaming a
/// constant changes the key unless the value is kept.
/// </summary>
public static class LocalizationKey
{
	public const string CHATTING_ROOM = "CHATTING_ROOM";
	public const string CHATTING_TEAM = "CHATTING_TEAM";
	public const string CHATTING_CLAN = "CHATTING_CLAN";
	public const string CHATTING_MEGAPHONE = "CHATTING_MEGAPHONE";
	public const string ROOM_1 = "ROOM_1";
	public const string TEAM = "TEAM";
	public const string CLAN = "CLAN";
	public const string WORLD = "WORLD";
	public const string MACRO_SLOT = "MACRO_SLOT";
	public const string MACRO = "MACRO";
}
