using UnityEngine;
using sylefen;
using UnityEngine.UI;
using System;

/// <summary>
/// 토픽바 구성
/// - 돌아가기
/// - 현재 위치한 씬의 이름
/// - 소유한 미네랄과 가스의 양을 표시하며, 클릭하는 경우 구입 팝업.
/// - 가스의 경우 무료 충전을 표시.
/// </summary>
public class Topbar : MonoBehaviour
{
	private static Topbar _singleton;

	[SerializeField]
	private UnityEngine.UI.Text _sceneName;

	[SerializeField]
	private UnityEngine.UI.Text _mineral;

	[SerializeField]
	private UnityEngine.UI.Text _gas;

	[SerializeField]
	private UnityEngine.UI.Image _logo;

	// 로고/씬 제목 토글.
	[SerializeField]
	private bool _enableLogo;

	public static Topbar Get()
	{
		return _singleton;
	}

	void Awake()
	{
		// The most recent Awake wins; Get returns null before Awake and after destroy.
		_singleton = this;
	}

	void OnDestroy()
	{
		_singleton = null;
	}

	void Start()
	{
		RefreshTitle ();
		RefreshMoney ();
	}

	/// <summary>
	/// 씬의 제목을 출력한다.
	/// (보통 씬 매니저에 의해 라벨이 세팅됨)
	/// </summary>
	public void SetSceneName(string sceneName)
	{
		// Showing a scene name always switches off the logo, overriding the inspector setting.
		_enableLogo = false;
		_sceneName.text = sceneName;

		RefreshTitle ();
	}

	/// <summary>
	/// 씬 타이틀을 활성화/비활성화한다.
	/// 실제 라벨에 제목을 쓰려면 SetSceneName을 사용하면 된다.
	/// (보통 씬 매니저에 의해 할성/비활성시킴)
	/// </summary>
	public void RefreshTitle()
	{
		// Logo and scene name are never shown together.
		Utility.SetActive (_logo, _enableLogo);
		Utility.SetActive (_sceneName, !_enableLogo);
	}

	/// <summary>
	/// 광물과 가스 재화를 갱신하면서 출력한다.
	/// </summary>
	public void RefreshMoney()
	{
		// Values are read once per call; callers must call this again after a balance changes.
		// Mineral shows gameMoney, gas shows cashMoney.
		_mineral.text = GameManager.Get ().myPlayer.tplayer.@private.gameMoney.ToString ();
		_gas.text = GameManager.Get ().myPlayer.tplayer.@private.cashMoney.ToString ();
	}

	/// <summary>
	/// 세팅에 들어간다.
	/// </summary>
	public void OnClickSetting()
	{
		AwesomeSceneManager.Get ().Load ("Setting");
	}

	/// <summary>
	/// 보유 가스 버튼 클릭
	/// </summary>
	public void OnClickCashCharge()
	{		
		// 구입 팝업을 오픈한다.
		PopupManager.Get ().OpenFromPrefab<Popup_Gas>(PopupManager.Type.Popup_Gas, true, false);
	}

	/// <summary>
	/// 보유 광물 버튼 클릭
	/// </summary>
	public void OnClickMineralCharge()
	{
		// 구입 팝업을 오픈한다.
		PopupManager.Get ().OpenFromPrefab<Popup_Mineral>(PopupManager.Type.Popup_Mineral, true, false);
	}

	/// <summary>
	/// 무료 가스 획득 버튼 클릭
	/// </summary>
	public void OnClickFreeGas()
	{
		// 오퍼월 팝업을 오픈한다.
		PopupManager.Get().OpenFromPrefab<Popup_OfferWall> (PopupManager.Type.Popup_OfferWall, true, false);
	}

	/// <summary>
	/// 돌아가기
	/// </summary>
	public void OnClickBackBtn()
	{
		// Back handling is left to whichever scene is current.
		GameManager.Get ().currentScene.OnBack ();
	}

}
