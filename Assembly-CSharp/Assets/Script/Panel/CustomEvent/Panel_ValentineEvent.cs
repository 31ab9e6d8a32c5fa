/*
 * Shows a popup that fills a slider from the stored mineral count and turns on a check mark for
 * each recorded success. Each time Show runs, it also sends a custom-event packet to the server.
 * OnClose and the back action hide the panel again.
 */
using sylefen;
using UnityEngine;

public class Panel_ValentineEvent : PopupPanel
{
    private int eventSuccessNumber;
    private int valentineMineral;
    
    [SerializeField]
    private UISlider _slider;
    [SerializeField]
    private GameObject checkMarkPrefab;
    
    public GameObject[] marks;
    
    public Panel_ValentineEvent(){}
    
    public void Show()
    {
        // Refresh reads the current GameManager values before the panel becomes visible, so it
        // never shows stale counts.
        this.Refresh();
        this.getRewards();
        Utility.SetActive(this, true);
    }
    
    public void Refresh()
    {
        this.eventSuccessNumber = GameManager.Get().valentineEventSuccessNumber;
        // A negative stored value is clamped to zero, so the slider never starts below empty.
        this.valentineMineral =
            GameManager.Get().valentineMineral < 0 ? 
                0 : GameManager.Get().valentineMineral;                  
        this.updateSlider();
        this.updateMark();
    }
    
    public void OnClose()
    {
        Utility.SetActive(this, false);
    }

    public override bool OnBack()
    {
        // Returns false when the panel is not open, so a back press it cannot act on is reported
        // as unhandled.
        if (!this.isOpen)
        {
            return false;
        }
        this.OnClose();
        return true;
    }
    
    private void updateSlider()
    {
        // Gives the fraction of 3000, so 1500 yields 0.5; values above 3000 yield more than 1.
        this._slider.value = valentineMineral / 3000f;
    }

    
    private void updateMark()
    {
        for (int i = 0; i < this.marks.Length; ++i)
        {
            // Mark i is active only when i is below the success count, so with 2 successes and 5
            // marks, marks 0 and 1 show.
            Panel_ValentineEvent.SetMarkActive(this.marks[i], i < this.eventSuccessNumber);
       }
        
    }
    
    private void getRewards()
    {
        CustomLobbyEvent myAccountProfitEvent = default (CustomLobbyEvent);
        Packet packet = Panel_ValentineEvent.CreatePacket();
        Panel_ValentineEvent.SetPacketType(packet, Packet.Type.CS_CUSTOM_EVENT);
        myAccountProfitEvent = Panel_ValentineEvent.CreateLobbyEvent();
        // The event type is set to 1 before the event is appended to the packet and sent.
        Panel_ValentineEvent.SetEventType(myAccountProfitEvent, 1);
        Utility.AppendValue(packet, myAccountProfitEvent);
        ClientManager.SendPacket(packet, true);
    }

    internal static void SetMarkActive(GameObject a, bool b)
    {
        a.SetActive(b);
       
    }

    internal static Packet CreatePacket()
    {
        return new Packet();
   }

    internal static void SetPacketType(Packet a, Packet.Type b)
    {
        a.type = b;

    }

    internal static CustomLobbyEvent CreateLobbyEvent()
    {
        return new CustomLobbyEvent();
    }

    internal static void SetEventType(CustomLobbyEvent a, int b)
    {
        a.type = b;

    }
}
