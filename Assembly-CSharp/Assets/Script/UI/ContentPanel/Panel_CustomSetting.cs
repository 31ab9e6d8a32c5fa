/// <summary>
/// When the popup is open, a back press hides the game scene's custom setting panel and is reported
/// as handled.
/// </summary>
public class Panel_CustomSetting : PopupPanel
{
	public override bool OnBack()
	{
		if (!isOpen)
		{
			return false;
		}
		Scene_Game.Get().customSettingPanel.SetActive(false);
		return true;
	}
}
