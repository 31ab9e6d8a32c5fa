/// <summary>
/// Looks up localized text by numeric id, using the id's decimal string as the key.
/// </summary>
public static class StrDictionary
{
	public static string str(int id)
	{
		return Localizer.Get().Localize(id.ToString());
	}
}
