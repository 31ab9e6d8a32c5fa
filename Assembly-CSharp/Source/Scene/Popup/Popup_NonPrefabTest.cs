/*
 * A popup built without a prefab. On open it shows a one-button alert and its text; on close it
 * shows a two-button alert and hides the text.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using TapjoyUnity;

public class Popup_NonPrefabTest : PopupBase {

  public Text text;

  public override void OnPopupOpen() {
    base.OnPopupOpen();
    Popup_OneBtn.Show("드디어 작동한다.", () => {
      Utility.Log("완전 쌩으로 만든 팝업도 이제 띄울 수 있따!");
    });
    Utility.SetActive(text, true);
  }

  public override void OnPopupClose() {
    base.OnPopupClose();
    Popup_TwoBtn.Show("ㅇㅇ가짜", () => {
      Utility.Log("ㅇㅇ가짜입니다요");
    }, () => {
      Utility.Log("ㅇㄴㅇㅇ너 저장안함");
    });
    Utility.SetActive(text, false);
  }
}
