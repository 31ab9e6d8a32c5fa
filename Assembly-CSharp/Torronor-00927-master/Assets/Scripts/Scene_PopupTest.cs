/*
 * Runs a timed popup test. Start sets up the localizer, then a coroutine waits half a second,
 * opens the prefab popup, and starts a second coroutine that shows the loading popup and closes it
 * two seconds later. OnOpenPopup separately shows a one-button popup with localized text and opens
 * the serialized non-prefab popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

///------------------------------------------------------------------------------------------------
///팝업 유형 테스트
///------------------------------------------------------------------------------------------------
public class Scene_PopupTest : Scene_Base
{
    //===============================================================
    ///팝업 변수들
    //===============================================================
    [SerializeField] Popup_NonPrefabTest _popupNonPrefabTest;

    //===============================================================
    ///오브젝트들 초기화
    //===============================================================
    void Start()
    {
        // Runs before the coroutine starts, so it happens before any popup opens.
        Localizer.Get().Initialize();

        StartCoroutine(PopupTest());
    }

    //===============================================================
    ///팝업 테스트 - 코루틴으로 체계적으로 팝업을 테스트 합니다.
    //===============================================================
    IEnumerator PopupTest()
    {
        yield return new WaitForSeconds(0.5f);
        // Opens about 0.5 seconds after Start. LoadingTest then begins at once and does not wait
        // for this popup to close.
        Singleton<PopupManager>.Get().OpenFromPrefab<Popup_PrefabTest>(PopupManager.Type.Popup_PrefabTest, true, false);

        //필요하면 스스로 제작한 다른 테스트들을 추가하여 팝업 테스트는 완료됩니다.
        StartCoroutine(LoadingTest());
    }

    //===============================================================
    ///팝업 열기
    //===============================================================
    public void OnOpenPopup()
    {
        Popup_OneBtn.Show(Localizer.Get().GetText((int)Localizer.Text.Text_00032));
        // Runs right after the one-button popup is shown, so both popups are opened in the same
        // call.
        _popupNonPrefabTest.Open(true);
    }

    //===============================================================
    ///팝업메니저에 등록한 로딩팝업 테스트
    //===============================================================
    IEnumerator LoadingTest()
    {
        Popup_Loading.Show();
        yield return new WaitForSeconds(2f);
        // Closes the loading popup through the manager about 2.5 seconds after Start.
        Singleton<PopupManager>.Get().CloseLoading();
    }
}
