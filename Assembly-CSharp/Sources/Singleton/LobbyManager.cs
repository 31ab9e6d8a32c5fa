/// <summary>
/// Holds only the shop prefab name "ShopManager" as a constant.
/// </summary>
public static class LobbyManager
{
	public const string SHOP_PREFAB_NAME = "ShopManager";
}
