/// <summary>
/// Scene name constants; the language entry names the title scene.
/// </summary>
public static class BundleNameSceneName
{
	public const string LOGO = "Logo";
	public const string LANGUAGE = "Title";
}
