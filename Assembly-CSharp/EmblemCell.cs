/*
 * Row for one emblem that stores its ID and sends an EQUIP_EMBLEM packet for it when its equip
 * button is clicked; SetUsing switches between showing the in-use marker and showing the equip
 * button.
 */
using System;
using sylefen;
using UnityEngine;

public class EmblemCell : MonoBehaviour
{
    private int _emblemID;

    public UISprite emblemSprite;
    public UILabel emblemName;
    public UILabel createdAt;
    public GameObject usingNow;
    public GameObject equipButton;

    /// <summary>
    /// Every row starts in the not-in-use state.
    /// </summary>
    public void Init(int emblemID)
    {
        _emblemID = emblemID;

        SetUsing(false);
    }

    public void SetUsing(bool value)
    {
        NGUITools.SetActive(usingNow.gameObject, value);
        equipButton.SetActive(!value);
    }

    public void OnClickEquip()
    {
        Packet.Type response = Packet.Type.EQUIP_EMBLEM;
        EquipEmblem equip = new EquipEmblem ();
        equip.emblemID = _emblemID;
        equip.unequip = false;
        ClientManager.SendPacket (response, equip);

    }
}
