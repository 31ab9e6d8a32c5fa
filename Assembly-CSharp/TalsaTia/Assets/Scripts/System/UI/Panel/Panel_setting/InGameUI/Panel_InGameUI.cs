using UnityEngine;

/// <summary>
/// 설정창에서 인게임UI 창을 관리합니다.
/// </summary>
public class Panel_InGameUI : PopupPanel
{
    /// <summary>
    /// Back is only handled while open; closing goes through the settings scene.
    /// </summary>
    public override bool OnBack()
    {
        if (isOpen == false)
        {
            return false;
        }

        Scene_Setting.Get().OnClickInGamePanelClose();
        return true;
    }
}
