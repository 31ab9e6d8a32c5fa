/// <summary>
/// Three test server kinds with explicit values 0, 1 and 2.
/// </summary>
public enum TestServerType
{
	TST_COMMON = 0,
	TST_GM = 1,
	TST_LOGIN = 2
}
