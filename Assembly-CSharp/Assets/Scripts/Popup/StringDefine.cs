/// <summary>
/// Two string constants: a wait text and the system alert's prefab path.
/// </summary>
public static class StringDefine
{
	public const string WAIT = "Wait";
	public const string SYSTEM_ALERT = "Prefab/panel_alert";
}
