/*
 * Listens for server packets while open and handles buy-item results for minerals. On success it
 * records the mineral charge event, stores the returned player, plays a sound, confirms, and
 * refreshes the top bar and every cell. On failure it shows the server's message.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using Global;
using sylefen;

public class Popup_Mineral : PopupBase, EventListener {

  const string BUY_ITEM_RESULT = "AlertBuyItem";
  const string MINERAL_EVENT_FORMAT = "mineral_event_{0}";

  [SerializeField]
  MineralCell[] cells;

  public override void OnPopupOpen() {
    // Registration here is paired with removal on close, so packets are handled only while the
    // popup is open.
    ClientManager.Get().AddListener(this);
  }

  public override void OnPopupClose() {
    ClientManager.Get().RemoveListener(this);
  }

  public void handleEvent(GameEvent e) {
    if (e.type == GameEventType.SOCKET_GOT_PACKET) {
      var p = e.args[0] as Packet;
      if (p.type != Packet.Type.UDP_BUY_ITEM_RESULT)
        return;
      // The loading popup closes for any buy-item result, even one that turns out not to be a
      // mineral.
      Singleton<PopupManager>.Get().CloseLoading();
      var result = Utility.GetExtensible<BuyItemResult>(p);

      if (!Constants.ItemID.IsMineral(result.itemID))
        return;

      if (LMPacketResult.isSuccess(result.status)) {
        var eventName = string.Format(MINERAL_EVENT_FORMAT, result.itemID);
        // The event is recorded only while mineralChargeEvent is on, and never twice; item 5 gives
        // "mineral_event_5".
        if (GameManager.Get().loginResult.mineralChargeEvent && !GameManager.Get().IsEventJoined(eventName)) {
          GameManager.Get().loginResult.joinedEvents.Add(eventName);
        }

        GameManager.Get().myPlayer.tplayer = result.player;
        AudioController.Play("item");
        Popup_OneBtn.Show(LocalizerUtility.Localized(BUY_ITEM_RESULT));

        var currentScene = GameManager.Get().currentScene;
        if (currentScene != null)
          currentScene.RefreshTopbar();

        for (int i=0; i<cells.Length; i++) {
          var cell = cells[i];
          cell.Refresh();
        }
      } else {
        Popup_OneBtn.Show(result.message);
      }
    }
  }
}
