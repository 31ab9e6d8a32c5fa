/*
 * Logs a message on open and on close, and shows its text on open.
 */
using UnityEngine;
using UnityEngine.UI;

public class Popup_PrefabTest : PopupBase {

  public Text text;

  public override void OnPopupOpen() {
    base.OnPopupOpen();
    Utility.Log("프리팹 팝업 이상 없음!!");
    Utility.SetActive(text, true);
  }

  public override void OnPopupClose() {
    base.OnPopupClose();
    Utility.Log("프리팹 팝업 finishiing");
  }
}
