/// <summary>
/// String constants for the lobby: two atlas paths, names for button states, cell backgrounds and
/// gift icons, two UI message keys and three prefab paths. UI_TOP_TITLE_BEST_FRIEND holds a prefab
/// path under Prefab, while the two confession prefabs sit under Prefabs.
/// </summary>
public static class ConstLobby
{
	public const string NEW_UI_ATLAS = "Atlases/NewUIAtlas";
	public const string COUPLE_SYSTEM_UI_ATLAS = "Atlases/CoupleSystemAtlas";

	public const string BTN_NORMAL_YELLOW = "btn_yellow_normal";
	public const string BTN_HOVER_BLUE = "btn_blue_hover";
	public const string BTN_PRESSED_YELLOW = "btn_yellow_pressed";
	public const string CELL_ICON_BG_YELLOW = "cell_icon_bg_yellow";
	public const string CELL_BG_LINE = "cell_bg_line";
	public const string ICON_GIFT = "icon_gift";
	public const string ICON_GIFT_REQUEST = "icon_gift_request";

	public const string UI_MSG_POST_PROCESSING = "UI_MSG_POST_PROCESSING";
	public const string UI_MSG_ALREADY_COUPLE = "UI_MSG_ALREADY_COUPLE";

	public const string PREFAB_PANEL_CONFESSION = "Prefabs/Panel_Confession";
	public const string PREFAB_PANEL_CONFESSION_UI = "Prefabs/Panel_Confession_UI";
	public const string UI_TOP_TITLE_BEST_FRIEND = "Prefab/panel_alert";
}
