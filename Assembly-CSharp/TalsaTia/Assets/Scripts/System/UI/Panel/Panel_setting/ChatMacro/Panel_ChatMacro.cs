using UnityEngine;


/// <summary>
/// 채팅 매크로를 설정하는 패널
/// </summary>
public class Panel_ChatMacro : PopupPanel
{
    /// <summary>
    /// Back is only handled while open; closing goes through the settings scene.
    /// </summary>
    public override bool OnBack()
    {
        if (isOpen == false)
            return false;

        Scene_Setting.Get().OnCloseChatMacro();
        return true;
    }
}
