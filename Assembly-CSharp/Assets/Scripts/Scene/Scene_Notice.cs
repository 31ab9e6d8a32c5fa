/*
 * Runs the notice screen shown after login. Awake builds a swipeable row of text and image notice
 * cells from the login result. It may also show an ad panel for an app-install event, and it shows
 * an attendance panel with check marks for consecutive login days. Drags, arrow buttons and MoveTo
 * all end in HandleIndexChanged, which keeps the page indicator and arrows in step with
 * _currentIndex. Image notices are cached on disk per index, and a stored sequence number decides
 * whether to download them again. OnBack closes the event panel first, then the ad panel, then
 * leaves through the main notice panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sylefen;
using System.IO;

public class Scene_Notice : Scene_Base {


	/// <summary>
	/// Hidden while the ad panel is up. OnCloseReward, and OnEventConfirm when no ad is open, show
	/// it again.
	/// </summary>
	[SerializeField] private GameObject _newNoticePanel;

	[SerializeField] private Panel_Indicator _indicatorPanel;
	[SerializeField] private GameObject _leftArrow;
	[SerializeField] private GameObject _rightArrow;


	[SerializeField] private GameObject _noticePrefab;
	[SerializeField] private UIScrollView _scrollView;
	[SerializeField] private UIGrid _grid;
	[SerializeField] private UICenterOnChild _centeredScrollView;

	private List<NoticeCell> _noticeCells = new List<NoticeCell>();
	/// <summary>
	/// Index of the centred cell, kept between 0 and _noticeCells.Count - 1 by MoveLeft and
	/// MoveRight and updated by the drag callback.
	/// </summary>
	private int _currentIndex;

	public UIPanel adPanel;
	public UITexture adTexture;
	public UILabel noticeADButtonLabel;

	public UIPanel eventPanel;
	public GameObject checkMarkPrefab;
	public GameObject[] marks;
	public UITexture eventSprite;

	public UITexture noticeTexture;

	public override void Awake() {
		// Returns before base.Awake, so none of the screen setup runs when the init scene has to
		// load first.
		if(!GameManager.Get().isSceneInitLoaded) {
			UnityEngine.SceneManagement.SceneManager.LoadScene("SCENE_INIT");
			return;
		}

		base.Awake();

		AndroidManager.ShowBannerAd(false);

		PlayBGM(GameData.Get().themeBGM);

		LoginResult loginResult = GameManager.Get().loginResult;
		if(loginResult.noticeEvent != null) {
			// OnSkipReward writes this value as the current time plus one day. The default of 0
			// lets the ad show the first time.
			double eventShownTime = PlayerPrefs.GetFloat("eventReceiveTime", 0.0f);
			double currentRealtime = Utility.getTime();

			// The ad shows only when the snooze time has passed and the promoted app is not
			// installed yet.
			if(eventShownTime < currentRealtime && !AndroidManager.isAppInstalled(loginResult.noticeEvent.packageID)) {
				_newNoticePanel.SetActive(false);
				Utility.SetActive(adPanel, true);

				noticeADButtonLabel.text = loginResult.noticeEvent.buttonLabel;

				StartCoroutine(prepareADTexture(loginResult.noticeEvent));
			}

			// Runs whether or not the ad was shown, because the reward is claimed once the app is
			// installed.
			checkNoticeEventReward();
		}

		_indicatorPanel.MakeIndicator(loginResult.notices.Count);

		InitScrollView(loginResult.notices);

		Utility.SetActive(eventPanel, true);
		refreshAttendancePanel();

		GameManager.Get().skipNotice = true;
	}

	public void refreshAttendancePanel() {
		LoginResult loginResult = GameManager.Get().loginResult;

		if(ResourceManager.@get().attendances.ContainsKey(GameManager.Get().CurrentAttendance)) {

			ResourceAttendance resourceAttendance = ResourceManager.Get().attendances[GameManager.Get().CurrentAttendance];

			eventSprite.mainTexture = Utility.LoadResource(string.Format(Localizer.LocalizingPath() + "Event/{0}", resourceAttendance.spriteInfo.spriteName), typeof(Texture2D), true) as Texture2D;
			if(eventSprite.mainTexture != null) {
				eventSprite.width = (int)resourceAttendance.spriteInfo.size.x;
				eventSprite.height = (int)resourceAttendance.spriteInfo.size.y;
				eventSprite.transform.localPosition = resourceAttendance.spriteInfo.localPos;
			}


			// Number of marks to show. For example, dayContinued 9 with loop 7 gives 2 marks,
			// while dayContinued 14 gives 0, which is replaced by 7 so a finished cycle shows
			// every mark.
			float loop = loginResult.dayContinued % resourceAttendance.loop;

			if(loginResult.dayContinued % resourceAttendance.loop == 0) {
				loop = resourceAttendance.loop;
			}

			for(int i = 0; i < loop; i++) {
				// Stops placing marks once there are more days than check positions defined.
				if(i > resourceAttendance.checkPositions.Count - 1)
					break;

				GameObject mark = Instantiate(checkMarkPrefab);
				// Local position and scale are set after parenting so each mark sits at its
				// configured spot on the panel.
				mark.transform.SetParent(eventPanel.transform);
				mark.transform.localPosition = resourceAttendance.checkPositions[i];
				mark.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				mark.SetActive(true);
			}
		}
		else {
			eventSprite.mainTexture = Utility.LoadResource(Localizer.LocalizingPath() + "Event/loginEvent", typeof(Texture2D), true) as Texture2D;

			Utility.SetActive(eventPanel, true);

			// Fallback layout: turns on the first dayContinued of the pre-placed marks, capped at
			// the array length.
			for(int i = 0; i < marks.Length; i++) {
				if(i >= loginResult.dayContinued)
					break;

				marks[i].SetActive(true);
			}
		}
	}

	private void InitScrollView(List<TNotice> notices) {
		// The template stays inactive so it never shows as a page; each clone is activated on its
		// own.
		_noticePrefab.SetActive(false); //원본은 꺼두기.
		for(int i = 0; i < notices.Count; ++i) {
			GameObject go = NGUITools.AddChild(_grid.gameObject, _noticePrefab);
			go.SetActive(true);
			((Object)go).name = i.ToString();
			NoticeCell cell = go.GetComponent<NoticeCell>();
			_noticeCells.Add(cell);
			TNotice notice = notices[i];
			if(notice.noticeType == (int)TNotice.Type.TEXT) {
				cell.InitText(i, notice.text, notice.linkUrl);
			} else if(notice.noticeType == (int)TNotice.Type.IMAGE) {
				cell.InitImage(i, notice.linkUrl);
				StartCoroutine(prepareNoticeTexture(notice, i, cell));
			}
		}

		// After a drag, snaps to the nearest cell and takes its index as the current one.
		_scrollView.onDragFinished = () => {
			_centeredScrollView.Recenter();
			if(_centeredScrollView.centeredObject != null) {
				NoticeCell cell = _centeredScrollView.centeredObject.GetComponent<NoticeCell>();
				_currentIndex = cell.index;
				HandleIndexChanged(cell.index);
			}
		};
		// Starts on the first page, so the left arrow is hidden; with one notice the right arrow
		// is hidden too.
		HandleIndexChanged(0);
	}

	public void MoveLeft() {
		if(_currentIndex == 0)
			return;
		_currentIndex--;
		MoveTo(_currentIndex);
	}

	public void MoveRight() {
		if(_currentIndex == _noticeCells.Count - 1)
			return;
		_currentIndex++;
		MoveTo(_currentIndex);
	}

	void MoveTo (int idx) {
		_centeredScrollView.CenterOn ((_noticeCells [idx]).transform);
		HandleIndexChanged (idx);
	}

	void HandleIndexChanged(int idx) {
		_indicatorPanel.Set(idx);
		_leftArrow.SetActive(idx != 0);
		_rightArrow.SetActive(idx != _noticeCells.Count - 1);
	}

	IEnumerator prepareADTexture(TNoticeEvent noticeEvent) {
		// Downloads the ad image and assigns it once the request finishes.
		WWW www = new WWW(noticeEvent.imageURL);

		yield return www;

		adTexture.mainTexture = www.texture;

		www.Dispose();
	}


	IEnumerator prepareNoticeTexture(TNotice notice, int index, NoticeCell cell) {
		// The cache file and a PlayerPrefs key share the name notice|index. The key stores the
		// imageSeq of the saved file.
		string path = AssetBundleManager.@get().persistentDataPath + string.Format("/notice|{0}", index);

		// -1 stands for no cached sequence, so any real imageSeq counts as a mismatch.
		int archivedNoticeSeq = PlayerPrefs.HasKey(string.Format("notice|{0}", index)) ? PlayerPrefs.GetInt(string.Format("notice|{0}", index)) : -1;

		// A different sequence means the cached file is stale, so the key and the file are removed
		// to force a fresh download.
		if(archivedNoticeSeq != notice.imageSeq) {
			if(PlayerPrefs.HasKey(string.Format("notice|{0}", index)))
				PlayerPrefs.DeleteKey(string.Format("notice|{0}", index)); //시퀀스 체크 후 파일이 있으면 지우고 새로 받기.

			if(File.Exists(path)) {
				File.Delete(path);
			}

			Utility.Log("load remote image and save local image, index: " + index + ", seq: " + notice.imageSeq);
		}

		string url = notice.imageUrl;

		bool isExist = File.Exists(path);

		if(isExist) {
			// With a cached file, the request is built from the local path through this format
			// string instead of the remote URL.
			url = string.Format("LOCAL_URL_FORMAT{0}", path);
			Utility.Log("load local image, index: " + index + ", seq: " + notice.imageSeq);
		}

		WWW www = new WWW(url);

		yield return www;

		cell.SetImage(www.texture);
		// The loaded image can change the cell's size, so the grid is laid out again.
		_grid.repositionNow = true;

		// Only a fresh download with no error is saved. The sequence is written after the file, so
		// the next run reuses it.
		if(!isExist && string.IsNullOrEmpty(www.error)) {
			Utility.SaveImage(path, www.bytes);

			PlayerPrefs.SetInt(string.Format("notice|{0}", index), notice.imageSeq);
		}

		www.Dispose();
	}

	public void OnContinue() {
		UnityEngine.SceneManagement.SceneManager.UnloadScene("Notice");

		TutorialCheck();


		AndroidManager.ShowIOSLineAD(true);
		AndroidManager.ShowBannerAd(true);
	}

	public void OnCustom() {
		LoginResult loginResult = GameManager.Get().loginResult;

		Application.OpenURL(loginResult.customButtonURL);
	}
	
	public override void handleEvent(GameEvent e) {
		base.handleEvent(e);

		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if(myPlayer != null) {
			myPlayer.handleEvent(e);
		}
	}
	
	public override void OnBack() {
		// A true result means the base class already handled the back press.
		if(OnBackBase())
			return;

		if(Utility.IsActive(eventPanel)) {
			OnEventConfirm();
			return;
		}

		if(Utility.IsActive(adPanel)) {
			OnCloseReward();
			return;
		}

		if(Utility.IsActive(_newNoticePanel)) {
			OnContinue();
			return;
		}

		// Asks for confirmation. Only result 1 clears the game state and closes the connection.
		GameManager.Get().showCustomAlert("게임을 종료하시겠습니까?", string.Empty, delegate(Panel_Alert alert, int result) {
			if(result == 1) {
				GameManager.Get().clear();

				ClientManager.Close();
			}
		}, Panel_Alert.ButtonType.NONE, null, null, false);
	}

	private void checkNoticeEventReward() {
		TNoticeEvent noticeEvent = GameManager.Get().loginResult.noticeEvent;

		// Joins only when the app is installed and this event id was not joined before, so the
		// request is not sent twice.
		if(AndroidManager.isAppInstalled(noticeEvent.packageID) && !GameManager.Get().IsEventJoined(noticeEvent.id)) {
			Packet packet = new Packet();
			packet.type = Packet.Type.JOIN_EVENT;

			JoinEvent joinEvent = new JoinEvent();
			joinEvent.name = noticeEvent.id;
			joinEvent.deviceID = AndroidManager.GenerateDeviceUniqueIdentifier(false);
			Utility.AppendValue(packet, joinEvent);
			ClientManager.SendPacket(packet, true);
		}
	}

	public void OnGetReward() {
		LoginResult loginResult = GameManager.Get().loginResult;
		Application.OpenURL(loginResult.noticeEvent.linkURL);
	}

	public void OnSkipReward() {
		OnCloseReward();

		// 86400 seconds is one day, so the ad stays hidden until that time passes.
		double addTime = Utility.getTime() + 86400;

		PlayerPrefs.SetFloat("eventReceiveTime", (float)addTime);
		PlayerPrefs.Save();
	}

	public void OnCloseReward() {
		Utility.SetActive(adPanel, false);
		_newNoticePanel.SetActive(true);
	}

	public void OnEventConfirm() {
		Utility.SetActive(eventPanel, false);

		// If the ad panel is still open, the main panel waits until OnCloseReward shows it.
		if(!Utility.IsActive(adPanel))
			_newNoticePanel.SetActive(true);
	}

	public void onClickNoticeImage() {
		LoginResult loginResult = GameManager.Get().loginResult;
		if(!string.IsNullOrEmpty(loginResult.noticeImageLink)) {
			Application.OpenURL(loginResult.noticeImageLink);
		}
	}

	public override void doTest() {
		// Sends a JOIN_EVENT packet built from fixed values instead of the login result.
		Packet packet = new Packet();
		packet.type = Packet.Type.JOIN_EVENT;

		JoinEvent joinEvent = new JoinEvent ();
		joinEvent.name = "특별 이벤트";
		joinEvent.deviceID = "TEST_DEVICE_ID";
		Utility.AppendValue(packet, joinEvent);
		ClientManager.SendPacket(packet, true);
	}
	
	private void TutorialCheck() {
		// Shows the tutorial for the current scene when TutorialManager reports one is due.
		if(TutorialManager.Get().HaveToShowTutorial(GameManager.Get().currentScene)) {
			TutorialManager.Get().ShowTutorial(GameManager.Get().currentScene);
		}
	}
}
