/*
 * Back handling for the game info popup: while it is open, back goes to the lobby's info-cancel
 * handler.
 */
using UnityEngine;
using sylefen;
using ProtoBuf;

public class GameInfoPanel : PopupPanel
{
    public override bool OnBack()
    {
        if (!isOpen)
            return true;

        Scene_Lobby.Get().OnClickInfoCancel();
        return false;
    }
}
