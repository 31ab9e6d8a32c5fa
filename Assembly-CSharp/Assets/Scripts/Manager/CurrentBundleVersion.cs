/// <summary>
/// Holds the bundle version string as a compile-time constant.
/// </summary>
public static class CurrentBundleVersion
{
	public const string version = "2.2.2";
}
