/*
 * Password entry popup: Init clears the input, the configure button sends the typed text to the
 * server, and close only hides the panel.
 */
using System;
using UnityEngine;
using sylefen;

public class Panel_AnniversaryPassword : MonoBehaviour
{
    public UIInput password;

    public void Init()
    {
        password.label.text = "enter_password";
        password.value = string.Empty;
    }

    public void OnClickConfigure()
    {
        Packet packet = new Packet();
        packet.type = Packet.Type.REQUEST_ANNIVERSARY_PASSWORD;
        InputCoupon input = new InputCoupon();
        // The password travels in the couponID field of an InputCoupon message; an empty input is
        // sent as it is.
        input.couponID = password.value;
        Utility.AppendValue(packet, input);
        ClientManager.SendPacket(packet, true);
    }
    public void OnClickInfo()
    {
        Application.OpenURL("anniversary_info_url");
    }
    public void OnClose()
    {
        Utility.SetActive(this, false);
    }
}
